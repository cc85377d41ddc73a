/*
 * Computes a two-stage sampling estimate for one variable of a project. For each contained
 * sub-project (a unit), it totals the chosen variable on every form and records that unit's mean.
 * From these it derives the grand mean, the between-unit and within-unit variances and a corrected
 * standard error. The error is scaled by a Student t value, and the limits are divided by the
 * project's size. Results are rounded to three decimals in a report object; any exception shows an
 * error form and returns null.
 */
using System;
using System.Linq;
using System.Collections;
using SIFCA_DAL;

namespace SIFCA.Helper
{
    public static class ProcessProjectStage
    {
        
        /// <summary>
        /// variable must equal one of four exact strings; any other value leaves every form total
        /// at zero.
        /// </summary>
        public static REPORTEPOYECTOPORETAPAS ProcessStage(PROYECTO p, string variable)
        {
            decimal[] temp;
            decimal prom;
            decimal varm;
            decimal varx;
            decimal err;
            decimal tscore;
            int muestra;
            int mI;
            int mJ;
            try
            {
                var ret = new REPORTEPOYECTOPORETAPAS();
                int unidades;
                decimal Px;
                prom = 0.0M;
                Px = 0.0M;
                varm = 0.0M;
                varx = 0.0M;
                err = 0.0M;
                tscore = 0.00M;
                mI = 0;
                var bl = new SIFCA_BLL.ProjectBL(Program.ContextData);

                muestra = (int)p.NUMEROPARCELAS;
                unidades = p.PROYECTOSPORETAPA.Count;

                Px = p.NUMEROPARCELASAMUESTREAR;

                ArrayList temps = new ArrayList();
                var means = new ArrayList();
                int unitcount = 0;
                int tamanoPF = 0;
                foreach (PROYECTOSPORETAPA op in p.PROYECTOSPORETAPA)
                {
                    PROYECTO tp = bl.GetProject(op.NROPROYCONTENIDO);
                    decimal tmpund = 0.0M;
                    decimal prsum = 0.00M;
                    tamanoPF = 0;
                    // mI is overwritten for each unit, so after the loop it holds the last unit's
                    // form count; later divisions and the loop bound tamanoPF assume every unit
                    // has that many forms.
                    mI = tp.FORMULARIO.Count;
                    temp = new decimal[mI];

                    foreach (FORMULARIO formulario in tp.FORMULARIO)
                    {
                        tmpund = 0.0M;
                        if (variable == "Densidad")
                        {
                            tmpund = formulario.LINEAINVENTARIO.Count();
                        }
                        else if (variable == "Volumen comercial")
                        {
                            foreach (LINEAINVENTARIO l in formulario.LINEAINVENTARIO)
                            {
                                tmpund += l.VOLCOM;
                            }
                        }
                        else if (variable == "Volumen total")
                        {
                            foreach (LINEAINVENTARIO l in formulario.LINEAINVENTARIO)
                            {
                                tmpund += l.VOLTOT;
                            }
                        }
                        else if (variable == "Area basal")
                        {
                            foreach (LINEAINVENTARIO l in formulario.LINEAINVENTARIO)
                            {
                                tmpund += l.AREABASAL;
                            }
                        }
                        temp[tamanoPF] = (tmpund);
                        prsum += (tmpund);

                        prom += tmpund;
                        ++tamanoPF;
                    }
                    temps.Add(temp);
                    // A unit with no forms divides by zero here, which lands in the catch.
                    means.Add(prsum / tp.FORMULARIO.Count());
                    

                    ++unitcount;
                }
                // Grand mean per form is the sum of all form totals over units times forms, e.g. 2
                // units of 3 forms totalling 60 gives 10.
                prom /= (unidades * mI);
                
                for (int unit = 0; unit < unitcount; ++unit)
                {
                    varm += (((decimal)means[unit] - prom) * ((decimal)means[unit] - prom));
                }
                // Between-unit variance uses unidades - 1 degrees of freedom, so a project with a
                // single unit throws here.
                varm /= (unidades - 1);

                for (int unit = 0; unit < unitcount; ++unit)
                {
                    temp = (decimal[])temps[unit];
                    for (mJ = 0; mJ < tamanoPF; ++mJ)
                    {
                        varx += ((temp[mJ] - (decimal)means[unit]) * (temp[mJ] - (decimal)means[unit]));
                    }
                }
                // Within-unit variance pools squared deviations of forms from their own unit mean
                // over unidades*(mI-1) degrees of freedom; one form per unit divides by zero.
                varx /= (unidades * (mI - 1));

                // Each variance term is weighted by a finite-population correction: one minus the
                // sampled fraction of units (unidades/muestra) and of forms (unidades*mI over
                // muestra*Px).
                err = (1 - (decimal)unidades / muestra) * (varm / unidades) + (1 - (unidades * mI) / (muestra * Px)) * (varx / (unidades * mI));

                // The square root goes through double by formatting and reparsing the decimal; a
                // negative err yields NaN, whose cast back to decimal throws.
                err = (decimal)Math.Sqrt(double.Parse(err + ""));

                tscore = err;

                SIFCA_BLL.TStudentBL tsbo = new SIFCA_BLL.TStudentBL(Program.ContextData);

                // Confidence in percent becomes a significance level, e.g. 95 gives 0.05, looked
                // up with unidades - 1 degrees of freedom.
                var tstud = tsbo.GetTStudent((1 - (p.CONFIANZA / 100)), unidades - 1);
                tscore *= tstud.VALOR;

                decimal ferr;
                decimal rlower;
                decimal rupper;

                err = tscore;

                // Relative error as a percentage of the mean; a zero mean throws.
                ferr = tscore / prom * 100;

                rlower = prom - tscore;
                // Limits are scaled per unit of project size by dividing by TAMANO, then rounded.
                rlower = decimal.Round(rlower / p.TAMANO, 3);

                rupper = prom + tscore;
                rupper = decimal.Round(rupper / p.TAMANO, 3);

                ret.variable = variable;
                ret.errorAbs = decimal.Round(err, 3);
                ret.errorRel = decimal.Round(ferr,3);
                ret.limiteInf = rlower;
                ret.limiteSup = rupper;
                ret.promedio = decimal.Round(prom,3);

                return ret;

            }
            catch(Exception e)
            {
                // Callers receive null on any failure and must check for it.
                var errorForm = new Error_Form(e.Message);
                errorForm.Show();
                return null;
            }
        }
    }
}

/*
 * Opens the project report form from the main menu and reads back the rows bound to its report.
 * Visor chooses the project through Abrir and a menu entry. Filas reads a DataGridView named after
 * a dataset from the viewer's form, returning one object array per row with its cells in column
 * order. The tests cover the per-stage report, the stratum report used for a stratified project, a
 * form built directly from given rows, the project-only menu entry, and the error shown when no
 * project is open.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using SIFCA.Reportes;
using SIFCA_DAL;
using Xunit;

namespace SIFCA.Tests
{
    public class ProyectoPorEtapasTests
    {
        static ReportViewer Visor(string proyecto, string menu = "Proyecto por etapas")
        {
            var pantalla = Pantallas.Pantalla<ProyectoPorEtapasReporte_Form>(Pantallas.Abrir(proyecto), menu);
            return Pantallas.Control<ReportViewer>(pantalla, "verReporteRPVW");
        }

        static object[][] Filas(ReportViewer visor, string dataSet)
        {
            return Pantallas.Control<DataGridView>(visor.FindForm(), dataSet).Rows.Cast<DataGridViewRow>()
                .Select(f => f.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()).ToArray();
        }

        [Fact]
        public void CalculaUnaFilaPorVariable()
        {
            var visor = Visor("Etapas");

            Assert.Equal("SIFCA.Reportes.ResultReportProjectStage.rdlc", visor.LocalReport.ReportEmbeddedResource);
            var filas = Filas(visor, "RESULTADOPROYECTOPORETAPADATASET");
            Assert.Equal(new[] { "Densidad", "Volumen comercial", "Volumen total", "Area basal" }, filas.Select(f => f[0]));
            // The first two cells are the variable name and its promedio, as
            // MuestraLasFilasQueRecibe shows; the rest are compared in column order as decimals.
            Assert.Equal(new object[] { "Densidad", 3M, 2.957M, 98.565M, 0.086M, 11.914M }, filas[0]);
            Assert.Equal(new object[] { "Area basal", 1.333M, 0.921M, 69.091M, 0.824M, 4.509M }, filas[3]);
            var proyecto = Filas(visor, "PROYECTODATASET").Single();
            Assert.Equal(new object[] { "Chiriquí", "Etapas" }, proyecto.Take(2));
            Assert.Empty(Pantallas.Errores());
            // Skip(3) leaves the project row's third cell unchecked.
            Assert.Equal(new object[] { "Muestreo en dos etapas", "Plan de manejo forestal", 0.5M }, proyecto.Skip(3).Take(3));
        }

        [Fact]
        public void UnProyectoConEstratosTomaElReporteDeEstratos()
        {
            var visor = Visor("Estratificado");

            // The same menu entry loads a different embedded report when the project has strata.
            Assert.Equal("SIFCA.Reportes.StratumReport.rdlc", visor.LocalReport.ReportEmbeddedResource);
            Assert.Equal(4, Filas(visor, "RESULTADOPROYECTOPORETAPADATASET").Length);
            Assert.Equal("Estratificado", Filas(visor, "PROYECTODATASET").Single()[1]);
            Assert.Equal(1, Filas(visor, "ESTRATODATASET").Single()[0]);
            Assert.Empty(Pantallas.Errores());
        }

        [Fact]
        public void MuestraLasFilasQueRecibe()
        {
            // Abrir(null) still runs so that earlier windows are disposed and no project stays in
            // the cache before the form is built by hand.
            Pantallas.Abrir(null);
            var pantalla = new ProyectoPorEtapasReporte_Form(
                new List<REPORTEPOYECTOPORETAPAS> { new REPORTEPOYECTOPORETAPAS { variable = "Densidad", promedio = 3M } }, new List<string>());
            pantalla.Show();

            Assert.Equal(new object[] { "Densidad", 3M }, Filas(Pantallas.Control<ReportViewer>(pantalla, "verReporteRPVW"), "RESULTADOPROYECTOPORETAPADATASET").Single().Take(2));
        }

        [Fact]
        public void DatosDelProyectoMuestraSoloElProyecto()
        {
            var visor = Visor("Etapas", "Datos del proyecto");

            Assert.Empty(Filas(visor, "RESULTADOPROYECTOPORETAPADATASET"));
            Assert.Equal("Etapas", Filas(visor, "PROYECTODATASET").Single()[1]);
        }

        [Fact]
        public void SinProyectoAbiertoMuestraElError()
        {
            // Opens the report screen without choosing a project; the screen must answer with at
            // least one Error_Form.
            Visor(null);

            Assert.NotEmpty(Pantallas.Errores());
        }
    }
}

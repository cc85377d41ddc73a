using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NCalc;

namespace SIFCA.Helper
{
    /// <summary>Evaluates a stored formula with the values of its variables.</summary>
    public class Evaluador_Expressiones
    {
        /// <summary>Whether the last expression evaluated to a number.</summary>
        public bool resultado;

        /// <summary>
        /// The value of the expression with <paramref name="valores"/> as its parameters; null, with
        /// the reason shown in Error_Form, when it cannot be evaluated to a number.
        /// </summary>
        public double? EvaluarExpresion(string expresion, Dictionary<string, double> valores, Form parent)
        {
            try
            {
                var expression = new Expression(expresion);
                foreach (var valor in valores)
                    expression.Parameters[valor.Key] = valor.Value;
                var evaluado = expression.Evaluate();
                double numero = evaluado is bool || evaluado is string || evaluado == null ? double.NaN : Convert.ToDouble(evaluado);
                if (double.IsNaN(numero) || double.IsInfinity(numero))
                    throw new FormatException("La expresión no da un número: " + expresion);
                resultado = true;
                return numero;
            }
            catch (Exception e)
            {
                resultado = false;
                var frmError = new Error_Form(e.Message);
                frmError.MdiParent = parent;
                frmError.Show();
                return null;
            }
        }
    }
}

/*
 * Opens the Graficadora screen from a main window with no project chosen and drives it through its
 * buttons. Clicking graficarBtn evaluates the selected formula into one new graph on the
 * InteractiveGraphViewer. An expression that cannot be evaluated adds no graph and opens one error
 * window, and resetearBtn removes every graph. Each test starts from Pantalla, which first
 * disposes the windows that earlier tests left open.
 */
using System.Linq;
using System.Windows.Forms;
using SharpGraphLib;
using SIFCA_DAL;
using Xunit;

namespace SIFCA.Tests
{
    public class GraficadoraTests
    {
        static Graficadora_Form Pantalla()
        {
            return Pantallas.Pantalla<Graficadora_Form>(Pantallas.Abrir(null), "Graficadora");
        }

        [Fact]
        public void GraficarEvaluaLaFormulaEnCadaPunto()
        {
            var pantalla = Pantalla();
            Pantallas.Control<ComboBox>(pantalla, "fORMULAComboBox").SelectedIndex = 1;

            Pantallas.Control<Button>(pantalla, "graficarBtn").PerformClick();

            var grafica = Pantallas.Control<InteractiveGraphViewer>(pantalla, "Grafica").Graphs.Single();
            Assert.Equal("Pow(H, 2) / 4", grafica.Hint);
            // Forty X values spaced 0.5 apart from -10: i = 0 gives -10 and i = 39 gives 9.5, so X
            // = 10 itself is never plotted.
            Assert.Equal(Enumerable.Range(0, 40).Select(i => -10 + i * 0.5), grafica.Points.Select(p => p.X));
            // Each Y must equal X squared over 4 to 9 decimal places; at X = -10 that is 25.
            Assert.All(grafica.Points, p => Assert.Equal(p.X * p.X / 4, p.Y, 9));
            Assert.Equal(GraphViewer.DisplayedGraph.PointMarkingStyle.Cross, grafica.DefaultPointMarkingStyle);
            Assert.Empty(Pantallas.Errores());
        }

        [Fact]
        public void UnaExpresionQueNoSeEvaluaNoAgregaGrafica()
        {
            var pantalla = Pantalla();
            var combo = Pantallas.Control<ComboBox>(pantalla, "fORMULAComboBox");
            ((FORMULA)combo.SelectedItem).EXPRESION = "DAP + ";

            Pantallas.Control<Button>(pantalla, "graficarBtn").PerformClick();

            Assert.Empty(Pantallas.Control<InteractiveGraphViewer>(pantalla, "Grafica").Graphs);
            Assert.Single(Pantallas.Errores());
        }

        [Fact]
        public void ResetearQuitaLasGraficas()
        {
            var pantalla = Pantalla();
            Pantallas.Control<Button>(pantalla, "graficarBtn").PerformClick();
            // Two clicks with the same formula give two separate graphs; the second does not
            // replace the first.
            Pantallas.Control<Button>(pantalla, "graficarBtn").PerformClick();
            var visor = Pantallas.Control<InteractiveGraphViewer>(pantalla, "Grafica");
            Assert.Equal(2, visor.Graphs.Count);

            Pantallas.Control<Button>(pantalla, "resetearBtn").PerformClick();

            Assert.Empty(visor.Graphs);
        }
    }
}

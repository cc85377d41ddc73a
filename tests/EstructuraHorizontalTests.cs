/*
 * xUnit tests for EstructuraHorizontal_Form. Reporte gets the main window from Pantallas for
 * "Bosque Norte" and asks it for the "Estructura horizontal" screen. It then sets opcionCheck and
 * clicks button1. The tests read the DtgDatos grid as text, the comma-separated file written by
 * exportar, and the errors that Pantallas reports.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SIFCA.Tests
{
    public class EstructuraHorizontalTests
    {
        /// <summary>
        /// Casts each cell's Value to string, so every cell must hold text or null; any other type
        /// throws InvalidCastException and fails the test.
        /// </summary>
        static string[][] Filas(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>()
                .Select(f => f.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray();
        }

        static EstructuraHorizontal_Form Reporte(bool todos)
        {
            var principal = Pantallas.Abrir("Bosque Norte");
            var pantalla = Pantallas.Pantalla<EstructuraHorizontal_Form>(principal, "Estructura horizontal");
            // The option is set before button1 is clicked, which is the order the tests depend on.
            Pantallas.Control<CheckBox>(pantalla, "opcionCheck").Checked = todos;
            Pantallas.Control<Button>(pantalla, "button1").PerformClick();
            return pantalla;
        }

        [Fact]
        public void VerReporteListaLasEspeciesConArbolesYLosTotales()
        {
            var pantalla = Reporte(false);

            // Expected figures, traced: abundance 3 and 1 of 4 trees gives 75 and 25; frequency 2
            // and 1 of 3 gives 66.667 and 33.333; dominance 1.75 and 0.25 of 2.00 gives 87.5 and
            // 12.5.
            Assert.Equal(new[]
            {
                new[] { "Cedro - Cedrela odorata", "No Tolerante", "Maderable", "3", "75", "2", "66.667", "1.75", "87.5" },
                new[] { "Guarumo - Cecropia  peltata", "Tolerante", "No maderable", "1", "25", "1", "33.333", "0.25", "12.5" },
                new[] { "", "", "TOTALES", "4", "100", "3", "100", "2.00", "100" },
            }, Filas(Pantallas.Control<DataGridView>(pantalla, "DtgDatos")));
            Assert.True(Pantallas.Control<Button>(pantalla, "exportarBtn").Enabled);
            Assert.Empty(Pantallas.Errores());
        }

        [Fact]
        public void TodosAgregaLaEspecieSinArboles()
        {
            var filas = Filas(Pantallas.Control<DataGridView>(Reporte(true), "DtgDatos"));

            // Caoba has no trees, so every count and percentage is 0 and its dominance shows as
            // 0.00.
            Assert.Equal(new[] { "Caoba - Swietenia macrophylla", "No Tolerante", "Maderable", "0", "0", "0", "0", "0.00", "0" }, filas[0]);
            // Expects common-name order with the totals row last; that row's empty first cell
            // splits to "".
            Assert.Equal(new[] { "Caoba", "Cedro", "Guarumo", "" }, filas.Select(f => f[0].Split(' ')[0]));
        }

        [Fact]
        public void ExportarEscribeLaTablaSeparadaPorComas()
        {
            var pantalla = Reporte(false);
            // GetTempFileName creates a new empty file that serves as exportar's target.
            var archivo = Path.GetTempFileName();

            pantalla.exportar(archivo);

            var lineas = File.ReadAllLines(archivo);
            Assert.Equal("Especie,Grupo ecológico,Valor comercial,Abundancia,Abundancia Relativa (%),Frecuencia,Frecuencia Relativa (%),Dominancia (m2),Dominancia Relativa (%)", lineas[0]);
            // Index 2 because index 0 holds the header and index 1 holds Cedro.
            Assert.Equal("Guarumo - Cecropia  peltata,Tolerante,No maderable,1,25,1,33.333,0.25,12.5", lineas[2]);
            // The totals row starts with two empty cells, hence the leading two commas.
            Assert.Equal(",,TOTALES,4,100,3,100,2.00,100", lineas[3]);
        }

        [Fact]
        public void SinProyectoAbiertoMuestraElError()
        {
            // With null, no project is opened before the report screen is requested.
            var principal = Pantallas.Abrir(null);

            Pantallas.Pantalla<EstructuraHorizontal_Form>(principal, "Estructura horizontal");

            // Exactly one error is expected, so the missing project must not give a second error
            // form.
            Assert.Single(Pantallas.Errores());
        }
    }
}

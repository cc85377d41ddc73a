/*
 * Checks what choosing a project from the main menu leaves in Program.Cache under "project": its
 * species, their commercial groups, and its inventory forms and lines. Also checks that the
 * business-layer lookups return null for keys missing from the test data.
 */
using System.Linq;
using SIFCA_DAL;
using Xunit;

namespace SIFCA.Tests
{
    public class PrincipalTests
    {
        [Fact]
        public void ElegirUnProyectoLoDejaCompletoEnLaCache()
        {
            Pantallas.Abrir("Bosque Norte");

            var proyecto = (PROYECTO)Program.Cache.Get("project");
            Assert.Equal("Bosque Norte", proyecto.DESCRIPCION);
            Assert.Equal(new[] { "Caoba", "Cedro", "Guarumo" }, proyecto.ESPECIE.Select(e => e.NOMCOMUN));
            Assert.Equal(new[] { "Maderable", "Maderable", "No maderable" }, proyecto.ESPECIE.Select(e => e.GRUPOCOMERCIAL.DESCRIPGRUPO));
            Assert.Equal(new[] { 3, 1 }, proyecto.FORMULARIO.Select(f => f.LINEAINVENTARIO.Count));
            // Sums AREABASAL over the inventory lines of both forms that belong to the second
            // species, whichever form holds them.
            Assert.Equal(1.75M, proyecto.FORMULARIO.SelectMany(f => f.LINEAINVENTARIO).Where(l => l.CODESP == proyecto.ESPECIE.ElementAt(1).CODESP).Sum(l => l.AREABASAL));
            Assert.Equal("Parcela Sur", new SIFCA_BLL.ProjectBL(Program.ContextData).GetProject(proyecto.PROYECTOSPORETAPA.Single().NROPROYCONTENIDO).DESCRIPCION);
            Assert.Empty(Pantallas.Errores());
        }

        [Fact]
        public void LoQueNoEstaEnLaBaseDaNull()
        {
            // A freshly generated Guid and an unknown pair of t-Student values both give null
            // rather than an exception.
            Assert.Null(new SIFCA_BLL.ProjectBL(Program.ContextData).GetProject(System.Guid.NewGuid()));
            Assert.Null(new SIFCA_BLL.TStudentBL(Program.ContextData).GetTStudent(0.05M, 31));
            Assert.Equal(4.303M, new SIFCA_BLL.TStudentBL(Program.ContextData).GetTStudent(0.05M, 2).VALOR);
        }
    }
}

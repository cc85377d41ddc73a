/*
 * Reads projects. GetProjects returns bare project rows ordered by DESCRIPCION, with their
 * collections left as the entities' empty lists. GetProject runs one query per table over a single
 * open connection and stitches the rows together in memory: commercial groups through a dictionary
 * keyed by GRUPOCOM, and inventory lines through a lookup keyed by NROFORMULARIO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using SIFCA_DAL;

namespace SIFCA_BLL
{
    public class ProjectBL : BaseBL
    {
        public ProjectBL(SIFCAContext context) : base(context) { }

        public List<PROYECTO> GetProjects()
        {
            return QueryAll<PROYECTO>("SELECT * FROM PROYECTO ORDER BY DESCRIPCION");
        }

        /// <summary>
        /// The project with its species (each with its commercial group), its forms with their
        /// lines, its stages and its strata; null for an unknown id.
        /// </summary>
        public PROYECTO GetProject(Guid id)
        {
            using (var db = context.OpenConnection())
            {
                var project = db.QuerySingleOrDefault<PROYECTO>("SELECT * FROM PROYECTO WHERE NROPROY = @id", new { id });
                if (project == null)
                    return null;

                // Loads every commercial group, not only those used by this project's species;
                // ToDictionary throws if two rows share a GRUPOCOM.
                var grupos = db.Query<GRUPOCOMERCIAL>("SELECT * FROM GRUPOCOMERCIAL").ToDictionary(g => g.GRUPOCOM);
                project.ESPECIE = db.Query<ESPECIE>(
                    "SELECT e.* FROM ESPECIE e JOIN PROYECTO_ESPECIE pe ON pe.CODESP = e.CODESP WHERE pe.NROPROY = @id ORDER BY e.NOMCOMUN",
                    new { id }).ToList();
                // The indexer below throws KeyNotFoundException when a species names a group that
                // has no row, and ArgumentNullException when its GRUPOCOM is null.
                foreach (var especie in project.ESPECIE)
                    especie.GRUPOCOMERCIAL = grupos[especie.GRUPOCOM];

                var lineas = db.Query<LINEAINVENTARIO>(
                    "SELECT l.* FROM LINEAINVENTARIO l JOIN FORMULARIO f ON f.NROFORMULARIO = l.NROFORMULARIO WHERE f.NROPROY = @id ORDER BY l.NROLINEA",
                    new { id }).ToLookup(l => l.NROFORMULARIO);
                project.FORMULARIO = db.Query<FORMULARIO>("SELECT * FROM FORMULARIO WHERE NROPROY = @id ORDER BY NROFORMULARIO", new { id }).ToList();
                // A form with no lines gets an empty list, because a lookup gives an empty
                // sequence for a missing key; each form's lines keep their NROLINEA order.
                foreach (var formulario in project.FORMULARIO)
                    formulario.LINEAINVENTARIO = lineas[formulario.NROFORMULARIO].ToList();

                project.PROYECTOSPORETAPA = db.Query<PROYECTOSPORETAPA>("SELECT * FROM PROYECTOSPORETAPA WHERE NROPROY = @id", new { id }).ToList();
                project.LISTADODEESTRATOS = db.Query<LISTADODEESTRATOS>("SELECT * FROM LISTADODEESTRATOS WHERE NROPROY = @id", new { id }).ToList();
                return project;
            }
        }
    }
}

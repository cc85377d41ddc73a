/*
 * Row classes for the query classes. Their scalar properties are columns. The collections on
 * PROYECTO and FORMULARIO, and ESPECIE.GRUPOCOMERCIAL, are not columns: only ProjectBL.GetProject
 * fills them, after its queries. The collections start as empty lists, so a project from
 * GetProjects has empty collections rather than null ones. Rows link by key values:
 * ESPECIE.GRUPOCOM to GRUPOCOMERCIAL, LINEAINVENTARIO.NROFORMULARIO to FORMULARIO, and
 * LINEAINVENTARIO.CODESP to ESPECIE.
 */
using System;
using System.Collections.Generic;

namespace SIFCA_DAL
{
    // One class per table of db/schema.sql; Dapper maps the columns by name.

    public class PROYECTO
    {
        public Guid NROPROY { get; set; }
        public string LUGAR { get; set; }
        public string DESCRIPCION { get; set; }
        public DateTime FECHA { get; set; }
        /// <summary>
        /// Holds the value that TypeSampleDesignBl.GetTypeSampleDesign looks up in
        /// TIPODISENOMUESTRAL.
        /// </summary>
        public string NOMTIPODISEMUEST { get; set; }
        /// <summary>
        /// Holds the value that ObjectiveInventoryBL.GetObjectiveInventory looks up in
        /// OBJETIVOINVENTARIO.
        /// </summary>
        public string NOMBRETIPOINV { get; set; }
        public decimal NUMEROPARCELAS { get; set; }
        public decimal NUMEROPARCELASAMUESTREAR { get; set; }
        public decimal TAMANO { get; set; }
        public decimal SUPTOT { get; set; }
        public decimal SUPMUE { get; set; }
        public decimal INTMUE { get; set; }
        public decimal CONFIANZA { get; set; }
        public ICollection<ESPECIE> ESPECIE { get; set; } = new List<ESPECIE>();
        public ICollection<FORMULARIO> FORMULARIO { get; set; } = new List<FORMULARIO>();
        public ICollection<PROYECTOSPORETAPA> PROYECTOSPORETAPA { get; set; } = new List<PROYECTOSPORETAPA>();
        public ICollection<LISTADODEESTRATOS> LISTADODEESTRATOS { get; set; } = new List<LISTADODEESTRATOS>();
    }

    public class ESPECIE
    {
        public Guid CODESP { get; set; }
        public string NOMCOMUN { get; set; }
        public string NOMCIENTIFICO { get; set; }
        public string GRUPOECOLOGICO { get; set; }
        public string GRUPOCOM { get; set; }
        /// <summary>
        /// Has no default value and stays null unless GetProject sets it from the GRUPOCOM key
        /// above.
        /// </summary>
        public GRUPOCOMERCIAL GRUPOCOMERCIAL { get; set; }
    }

    public class GRUPOCOMERCIAL
    {
        public string GRUPOCOM { get; set; }
        public string DESCRIPGRUPO { get; set; }
    }

    public class FORMULARIO
    {
        public int NROFORMULARIO { get; set; }
        public Guid NROPROY { get; set; }
        public ICollection<LINEAINVENTARIO> LINEAINVENTARIO { get; set; } = new List<LINEAINVENTARIO>();
    }

    public class LINEAINVENTARIO
    {
        /// <summary>
        /// GetProject groups lines by this key to attach each line to its FORMULARIO.
        /// </summary>
        public int NROFORMULARIO { get; set; }
        public Guid CODESP { get; set; }
        public decimal AREABASAL { get; set; }
        public decimal VOLCOM { get; set; }
        public decimal VOLTOT { get; set; }
    }

    public class PROYECTOSPORETAPA
    {
        public Guid NROPROY { get; set; }
        /// <summary>
        /// GetProject copies these rows as they are and loads no project for this second id.
        /// </summary>
        public Guid NROPROYCONTENIDO { get; set; }
    }

    public class LISTADODEESTRATOS
    {
        public Guid NROPROY { get; set; }
        public int CODEST { get; set; }
    }

    public class FORMULA
    {
        public int NROFORMULA { get; set; }
        public string EXPRESION { get; set; }
    }

    public class TIPODISENOMUESTRAL
    {
        public string NOMTIPODISEMUEST { get; set; }
        public string DESCRIPTIPODISEMUEST { get; set; }
    }

    public class OBJETIVOINVENTARIO
    {
        public string NOMBRETIPOINV { get; set; }
        public string DESCRIPOBJETINV { get; set; }
    }

    public class TSTUDENT
    {
        public decimal ALPHA { get; set; }
        /// <summary>
        /// TStudentBL.GetTStudent matches this column exactly against its degrees argument.
        /// </summary>
        public decimal GL { get; set; }
        public decimal VALOR { get; set; }
    }

    /// <summary>A row of the stage report; it has no table.</summary>
    public class REPORTEPOYECTOPORETAPAS
    {
        public string variable { get; set; }
        public decimal promedio { get; set; }
        public decimal errorAbs { get; set; }
        public decimal errorRel { get; set; }
        public decimal limiteInf { get; set; }
        public decimal limiteSup { get; set; }
    }
}

/*
 * Shows a stage-by-stage result report for the project held in Program.Cache under "project".
 * Either constructor builds a separate PROYECTO for display, replacing the sample design and
 * inventory objective codes with their descriptions and rounding the numeric fields to three
 * decimals, then binds it to PROYECTOBS. The list-taking constructor also binds the stage rows,
 * computing one row per option when the list arrives empty, and records whether the project has
 * strata. The Load handler then resets the viewer, rebinds the data sources and picks the
 * stratified or plain report layout from that flag, so the flag must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SIFCA_BLL;
using SIFCA_DAL;
using Microsoft.Reporting.WinForms;

namespace SIFCA.Reportes
{
    /// <summary>
    /// Represents a form displaying a report for project stages.
    /// </summary>
    public partial class ProyectoPorEtapasReporte_Form : Form
    {
        TStudentBL tStudentTable;
        StratumBL stratums;
        /// <summary>
        /// Display copy of the cached project; the Load handler reads its strata list when building
        /// the stratified report.
        /// </summary>
        PROYECTO project;
        /// <summary>
        /// Set only by the list-taking constructor, and true only when it finds at least one
        /// stratum; the parameterless constructor leaves it false, so that form shows the plain
        /// layout.
        /// </summary>
        bool estratificado;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProyectoPorEtapasReporte_Form"/> class with data and options.
        /// </summary>
        /// <param name="datos">List of project stage data.</param>
        /// <param name="opciones">List of stage options.</param>
        public ProyectoPorEtapasReporte_Form(List<REPORTEPOYECTOPORETAPAS> datos, List<string> opciones)
        {
            InitializeComponent();
            try
            {
                tStudentTable = new TStudentBL(Program.ContextData);
                stratums = new StratumBL(Program.ContextData);
                project = new PROYECTO();
                // The cache lookup may return null when no project is loaded; then PROYECTOBS
                // keeps its design-time type source and the report shows no project fields.
                var proy = (PROYECTO)Program.Cache.Get("project", null);
                if (proy != null)
                {

                    TypeSampleDesignBl typeSampleDesignBl = new TypeSampleDesignBl(Program.ContextData);
                    ObjectiveInventoryBL objectiveInventoryBL = new ObjectiveInventoryBL(Program.ContextData);
                    // These lookups turn the stored codes into readable descriptions for the
                    // report header.
                    project.NOMTIPODISEMUEST = typeSampleDesignBl.GetTypeSampleDesign(proy.NOMTIPODISEMUEST).DESCRIPTIPODISEMUEST;
                    project.NOMBRETIPOINV = objectiveInventoryBL.GetObjectiveInventory(proy.NOMBRETIPOINV).DESCRIPOBJETINV;
                    // Rounding to three decimals, for example 12.34567 to 12.346, shortens the
                    // numbers shown in the report.
                    project.INTMUE = Math.Round(proy.INTMUE, 3);
                    project.TAMANO = Math.Round(proy.TAMANO, 3);
                    project.DESCRIPCION = proy.DESCRIPCION;
                    project.LUGAR = proy.LUGAR;
                    project.FECHA = proy.FECHA;
                    project.SUPMUE = Math.Round(proy.SUPMUE, 3);
                    project.SUPTOT = Math.Round(proy.SUPTOT, 3);
                    project.CONFIANZA = Math.Round(proy.CONFIANZA, 3);
                    // An empty strata list counts as unstratified, which makes Load choose
                    // ResultReportProjectStage.rdlc over StratumReport.rdlc.
                    this.estratificado = proy.LISTADODEESTRATOS.Count != 0;
                    project.LISTADODEESTRATOS = proy.LISTADODEESTRATOS;
                    PROYECTOBS.DataSource = project;
                }

                // When the caller passes no precomputed rows, each option string yields one stage
                // row; the rows are appended to the caller's own list object.
                if (datos.Count == 0)
                {
                    foreach (var opt in opciones)
                    {
                        datos.Add(Helper.ProcessProjectStage.ProcessStage(proy, opt));
                    }
                }
                REPORTEPOYECTOPORETAPASBS.DataSource = datos;

            }
            catch (Exception error)
            {
                // Any failure above is shown in an error form instead of propagating, so
                // construction still completes with whatever bindings were set before the
                // exception.
                var errorForm = new Error_Form(error.Message)
                {
                    MdiParent = this.MdiParent
                };
                errorForm.Show();
            }


        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProyectoPorEtapasReporte_Form"/> class.
        /// </summary>
        public ProyectoPorEtapasReporte_Form()
        {
            InitializeComponent();
            tStudentTable = new TStudentBL(Program.ContextData);
            stratums = new StratumBL(Program.ContextData);
            project = new PROYECTO();
            // Same setup as the list-taking constructor but without stage rows, strata or error
            // handling; an exception here reaches the caller.
            var proy = (PROYECTO)Program.Cache.Get("project", null);
            if (proy != null)
            {

                TypeSampleDesignBl typeSampleDesignBl = new TypeSampleDesignBl(Program.ContextData);
                ObjectiveInventoryBL objectiveInventoryBL = new ObjectiveInventoryBL(Program.ContextData);
                project.NOMTIPODISEMUEST = typeSampleDesignBl.GetTypeSampleDesign(proy.NOMTIPODISEMUEST).DESCRIPTIPODISEMUEST;
                project.NOMBRETIPOINV = objectiveInventoryBL.GetObjectiveInventory(proy.NOMBRETIPOINV).DESCRIPOBJETINV;
                project.INTMUE = Math.Round(proy.INTMUE, 3);
                project.TAMANO = Math.Round(proy.TAMANO, 3);
                project.DESCRIPCION = proy.DESCRIPCION;
                project.LUGAR = proy.LUGAR;
                project.FECHA = proy.FECHA;
                project.SUPMUE = Math.Round(proy.SUPMUE, 3);
                project.SUPTOT = Math.Round(proy.SUPTOT, 3);
                project.CONFIANZA = Math.Round(proy.CONFIANZA, 3);
                PROYECTOBS.DataSource = project;
            }
        }
        /// <summary>
        /// Handles the Load event of the ProyectoPorEtapasReporte_Form control.
        /// Sets up the report viewer with data sources and refreshes it.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void ProyectoPorEtapasReporte_Form_Load(object sender, EventArgs e)
        {
            // Reset discards the LocalReport configured by the designer, which is why every data
            // source and the report resource are set again below.
            verReporteRPVW.Reset();
            ReportDataSource rds = new ReportDataSource();
            ReportDataSource rdsProyecto = new ReportDataSource();
            ReportDataSource rdsStratum = new ReportDataSource();
            // These dataset names must match the dataset names declared inside the .rdlc files.
            rds.Name = "RESULTADOPROYECTOPORETAPADATASET";
            rds.Value = REPORTEPOYECTOPORETAPASBS;
            rdsProyecto.Name = "PROYECTODATASET";
            rdsProyecto.Value = PROYECTOBS;
            rdsStratum.Name = "ESTRATODATASET";
            rdsStratum.Value = project.LISTADODEESTRATOS;
            this.verReporteRPVW.LocalReport.DataSources.Add(rds);
            this.verReporteRPVW.LocalReport.DataSources.Add(rdsProyecto);
            
                if (!estratificado)
                {
                    this.verReporteRPVW.LocalReport.ReportEmbeddedResource = "SIFCA.Reportes.ResultReportProjectStage.rdlc";
                    
                }
                else
                {

                // The strata dataset is added only for the stratified layout, which reads it.
                this.verReporteRPVW.LocalReport.DataSources.Add(rdsStratum);
                this.verReporteRPVW.LocalReport.ReportEmbeddedResource = "SIFCA.Reportes.StratumReport.rdlc";

                }
            
            // Renders the report with the data sources and layout chosen above.
            this.verReporteRPVW.RefreshReport();
        }

    }
}

namespace SIFCA.Reportes
{
    partial class ProyectoPorEtapasReporte_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.PROYECTOBS = new System.Windows.Forms.BindingSource(this.components);
            this.REPORTEPOYECTOPORETAPASBS = new System.Windows.Forms.BindingSource(this.components);
            this.verReporteRPVW = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.PROYECTOBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.REPORTEPOYECTOPORETAPASBS)).BeginInit();
            this.SuspendLayout();
            // 
            // PROYECTOBS
            // 
            this.PROYECTOBS.DataSource = typeof(SIFCA_DAL.PROYECTO);
            // 
            // REPORTEPOYECTOPORETAPASBS
            // 
            this.REPORTEPOYECTOPORETAPASBS.DataSource = typeof(SIFCA_DAL.REPORTEPOYECTOPORETAPAS);
            // 
            // verReporteRPVW
            // 
            this.verReporteRPVW.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "PROYECTODATASET";
            reportDataSource1.Value = this.PROYECTOBS;
            reportDataSource2.Name = "RESULTADOPROYECTOPORETAPADATASET";
            reportDataSource2.Value = this.REPORTEPOYECTOPORETAPASBS;
            this.verReporteRPVW.LocalReport.DataSources.Add(reportDataSource1);
            this.verReporteRPVW.LocalReport.DataSources.Add(reportDataSource2);
            this.verReporteRPVW.LocalReport.ReportEmbeddedResource = "SIFCA.Reportes.ResultReportProjectStage.rdlc";
            this.verReporteRPVW.Location = new System.Drawing.Point(0, 0);
            this.verReporteRPVW.Name = "verReporteRPVW";
            this.verReporteRPVW.Size = new System.Drawing.Size(844, 363);
            this.verReporteRPVW.TabIndex = 0;
            // 
            // ProyectoPorEtapasReporte_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 363);
            this.Controls.Add(this.verReporteRPVW);
            this.Name = "ProyectoPorEtapasReporte_Form";
            this.Text = "ProyectoPorEtapasReporte_Form";
            this.Load += new System.EventHandler(this.ProyectoPorEtapasReporte_Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PROYECTOBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.REPORTEPOYECTOPORETAPASBS)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource PROYECTOBS;
        private System.Windows.Forms.BindingSource REPORTEPOYECTOPORETAPASBS;
        private Microsoft.Reporting.WinForms.ReportViewer verReporteRPVW;
    }
}

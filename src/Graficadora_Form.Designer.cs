namespace SIFCA
{
    partial class Graficadora_Form
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            SharpGraphLib.ScaledViewerBase.GridSettings gridSettings1 = new SharpGraphLib.ScaledViewerBase.GridSettings();
            SharpGraphLib.ScaledViewerBase.GridSettings gridSettings2 = new SharpGraphLib.ScaledViewerBase.GridSettings();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Graficadora_Form));
            this.graphViewer = new SharpGraphLib.InteractiveGraphViewer();
            this.graphColorProvider = new SharpGraphLib.GraphColorProvider(this.components);
            this.cancelarBtn = new System.Windows.Forms.Button();
            this.graficarBtn = new System.Windows.Forms.Button();
            this.comienzoNUD = new System.Windows.Forms.NumericUpDown();
            this.finNUD = new System.Windows.Forms.NumericUpDown();
            this.incrementoNUD = new System.Windows.Forms.NumericUpDown();
            this.mostrarUbicacionMouseCbx = new System.Windows.Forms.CheckBox();
            this.obtenerpuntoReferenciaCercanoCbx = new System.Windows.Forms.CheckBox();
            this.mostrarDetalleCbx = new System.Windows.Forms.CheckBox();
            this.mostrarLeyendaCbx = new System.Windows.Forms.CheckBox();
            this.ubicarPuntosCbx = new System.Windows.Forms.CheckBox();
            this.resetearBtn = new System.Windows.Forms.Button();
            this.fORMULAComboBox = new System.Windows.Forms.ComboBox();
            this.formulaBS = new System.Windows.Forms.BindingSource(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.comienzoNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.finNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.incrementoNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formulaBS)).BeginInit();
            this.SuspendLayout();
            // 
            // graphViewer
            // 
            this.graphViewer.AdditionalPadding = new System.Windows.Forms.Padding(0);
            this.graphViewer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.graphViewer.CenterX = true;
            this.graphViewer.CenterY = true;
            this.graphViewer.EmbeddedLegend = false;
            this.graphViewer.ForceCustomBounds = false;
            this.graphViewer.Legend = null;
            this.graphViewer.Location = new System.Drawing.Point(3, 26);
            this.graphViewer.Name = "graphViewer";
            this.graphViewer.Size = new System.Drawing.Size(695, 355);
            this.graphViewer.TabIndex = 2;
            gridSettings1.ProportionalToTransformedScale = true;
            gridSettings1.ShowGridLines = true;
            gridSettings1.ShowLabels = true;
            gridSettings1.TransformLabelValues = true;
            this.graphViewer.XGrid = gridSettings1;
            gridSettings2.ProportionalToTransformedScale = true;
            gridSettings2.ShowGridLines = true;
            gridSettings2.ShowLabels = true;
            gridSettings2.TransformLabelValues = true;
            this.graphViewer.YGrid = gridSettings2;
            this.graphViewer.MouseMove += new SharpGraphLib.GraphMouseEventHandler(this.graphViewer_MouseMove);
            this.graphViewer.MouseUp += new SharpGraphLib.GraphMouseEventHandler(this.graphViewer_MouseUp);
            this.graphViewer.MouseLeave += new System.EventHandler(this.graphViewer_MouseLeave);
            // 
            // cancelarBtn
            // 
            this.cancelarBtn.Location = new System.Drawing.Point(628, 490);
            this.cancelarBtn.Name = "cancelarBtn";
            this.cancelarBtn.Size = new System.Drawing.Size(70, 23);
            this.cancelarBtn.TabIndex = 26;
            this.cancelarBtn.Text = "Cancelar";
            this.cancelarBtn.UseVisualStyleBackColor = true;
            this.cancelarBtn.Click += new System.EventHandler(this.cancelarBtn_Click);
            // 
            // graficarBtn
            // 
            this.graficarBtn.Location = new System.Drawing.Point(476, 490);
            this.graficarBtn.Name = "graficarBtn";
            this.graficarBtn.Size = new System.Drawing.Size(70, 23);
            this.graficarBtn.TabIndex = 29;
            this.graficarBtn.Text = "Graficar";
            this.graficarBtn.UseVisualStyleBackColor = true;
            this.graficarBtn.Click += new System.EventHandler(this.graficarBtn_Click);
            // 
            // comienzoNUD
            // 
            this.comienzoNUD.Location = new System.Drawing.Point(12, 468);
            this.comienzoNUD.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.comienzoNUD.Name = "comienzoNUD";
            this.comienzoNUD.Size = new System.Drawing.Size(80, 20);
            this.comienzoNUD.TabIndex = 30;
            this.comienzoNUD.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // finNUD
            // 
            this.finNUD.Location = new System.Drawing.Point(111, 468);
            this.finNUD.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.finNUD.Name = "finNUD";
            this.finNUD.Size = new System.Drawing.Size(74, 20);
            this.finNUD.TabIndex = 31;
            this.finNUD.Value = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            // 
            // incrementoNUD
            // 
            this.incrementoNUD.DecimalPlaces = 2;
            this.incrementoNUD.Location = new System.Drawing.Point(111, 498);
            this.incrementoNUD.Name = "incrementoNUD";
            this.incrementoNUD.Size = new System.Drawing.Size(74, 20);
            this.incrementoNUD.TabIndex = 32;
            this.incrementoNUD.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // mostrarUbicacionMouseCbx
            // 
            this.mostrarUbicacionMouseCbx.AutoSize = true;
            this.mostrarUbicacionMouseCbx.Checked = true;
            this.mostrarUbicacionMouseCbx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mostrarUbicacionMouseCbx.Location = new System.Drawing.Point(206, 405);
            this.mostrarUbicacionMouseCbx.Name = "mostrarUbicacionMouseCbx";
            this.mostrarUbicacionMouseCbx.Size = new System.Drawing.Size(123, 30);
            this.mostrarUbicacionMouseCbx.TabIndex = 33;
            this.mostrarUbicacionMouseCbx.Text = "Mostrar la\r\nubicacion del mouse";
            this.mostrarUbicacionMouseCbx.UseVisualStyleBackColor = true;
            // 
            // obtenerpuntoReferenciaCercanoCbx
            // 
            this.obtenerpuntoReferenciaCercanoCbx.AutoSize = true;
            this.obtenerpuntoReferenciaCercanoCbx.Location = new System.Drawing.Point(204, 441);
            this.obtenerpuntoReferenciaCercanoCbx.Name = "obtenerpuntoReferenciaCercanoCbx";
            this.obtenerpuntoReferenciaCercanoCbx.Size = new System.Drawing.Size(130, 30);
            this.obtenerpuntoReferenciaCercanoCbx.TabIndex = 34;
            this.obtenerpuntoReferenciaCercanoCbx.Text = "Mostrar punto \r\nde referencia cercano";
            this.obtenerpuntoReferenciaCercanoCbx.UseVisualStyleBackColor = true;
            // 
            // mostrarDetalleCbx
            // 
            this.mostrarDetalleCbx.AutoSize = true;
            this.mostrarDetalleCbx.Location = new System.Drawing.Point(344, 446);
            this.mostrarDetalleCbx.Name = "mostrarDetalleCbx";
            this.mostrarDetalleCbx.Size = new System.Drawing.Size(95, 17);
            this.mostrarDetalleCbx.TabIndex = 35;
            this.mostrarDetalleCbx.Text = "Mostrar detalle";
            this.mostrarDetalleCbx.UseVisualStyleBackColor = true;
            // 
            // mostrarLeyendaCbx
            // 
            this.mostrarLeyendaCbx.AutoSize = true;
            this.mostrarLeyendaCbx.Location = new System.Drawing.Point(343, 413);
            this.mostrarLeyendaCbx.Name = "mostrarLeyendaCbx";
            this.mostrarLeyendaCbx.Size = new System.Drawing.Size(101, 17);
            this.mostrarLeyendaCbx.TabIndex = 37;
            this.mostrarLeyendaCbx.Text = "Mostrar leyenda";
            this.mostrarLeyendaCbx.UseVisualStyleBackColor = true;
            this.mostrarLeyendaCbx.CheckedChanged += new System.EventHandler(this.mostrarLeyendaCbx_CheckedChanged);
            // 
            // ubicarPuntosCbx
            // 
            this.ubicarPuntosCbx.AutoSize = true;
            this.ubicarPuntosCbx.Checked = true;
            this.ubicarPuntosCbx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ubicarPuntosCbx.Location = new System.Drawing.Point(464, 413);
            this.ubicarPuntosCbx.Name = "ubicarPuntosCbx";
            this.ubicarPuntosCbx.Size = new System.Drawing.Size(151, 17);
            this.ubicarPuntosCbx.TabIndex = 39;
            this.ubicarPuntosCbx.Text = "Ubicar puntos de refrencia";
            this.ubicarPuntosCbx.UseVisualStyleBackColor = true;
            // 
            // resetearBtn
            // 
            this.resetearBtn.Location = new System.Drawing.Point(552, 490);
            this.resetearBtn.Name = "resetearBtn";
            this.resetearBtn.Size = new System.Drawing.Size(70, 23);
            this.resetearBtn.TabIndex = 40;
            this.resetearBtn.Text = "Resetear";
            this.resetearBtn.UseVisualStyleBackColor = true;
            this.resetearBtn.Click += new System.EventHandler(this.resetearBtn_Click);
            // 
            // fORMULAComboBox
            // 
            this.fORMULAComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.fORMULAComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.fORMULAComboBox.DataSource = this.formulaBS;
            this.fORMULAComboBox.DisplayMember = "EXPRESION";
            this.fORMULAComboBox.FormattingEnabled = true;
            this.fORMULAComboBox.Location = new System.Drawing.Point(12, 418);
            this.fORMULAComboBox.Name = "fORMULAComboBox";
            this.fORMULAComboBox.Size = new System.Drawing.Size(173, 21);
            this.fORMULAComboBox.TabIndex = 43;
            this.fORMULAComboBox.ValueMember = "EXPRESION";
            // 
            // formulaBS
            // 
            this.formulaBS.DataSource = typeof(SIFCA_DAL.FORMULA);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 398);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 13);
            this.label5.TabIndex = 42;
            this.label5.Text = "Selecionar formula";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 448);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 44;
            this.label1.Text = "Comenzar y terminar";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 501);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 45;
            this.label2.Text = "Incrementos de";
            // 
            // Graficadora_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 523);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fORMULAComboBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.resetearBtn);
            this.Controls.Add(this.ubicarPuntosCbx);
            this.Controls.Add(this.mostrarLeyendaCbx);
            this.Controls.Add(this.mostrarDetalleCbx);
            this.Controls.Add(this.obtenerpuntoReferenciaCercanoCbx);
            this.Controls.Add(this.mostrarUbicacionMouseCbx);
            this.Controls.Add(this.incrementoNUD);
            this.Controls.Add(this.finNUD);
            this.Controls.Add(this.comienzoNUD);
            this.Controls.Add(this.graficarBtn);
            this.Controls.Add(this.cancelarBtn);
            this.Controls.Add(this.graphViewer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Graficadora_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Graficadora ";
            ((System.ComponentModel.ISupportInitialize)(this.comienzoNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.finNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.incrementoNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formulaBS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SharpGraphLib.InteractiveGraphViewer.Tracker mouseLocationTracker;

        private SharpGraphLib.InteractiveGraphViewer.FloatingHint hint;

        private SharpGraphLib.GraphViewer.DisplayedGraph.DisplayedPoint m_HighlightedPoint;
        private SIFCA_BLL.FormulateBL formulate;
        private SharpGraphLib.InteractiveGraphViewer graphViewer;
        private SharpGraphLib.GraphColorProvider graphColorProvider;
        private System.Windows.Forms.Button cancelarBtn;
        private System.Windows.Forms.Button graficarBtn;
        private System.Windows.Forms.NumericUpDown comienzoNUD;
        private System.Windows.Forms.NumericUpDown finNUD;
        private System.Windows.Forms.NumericUpDown incrementoNUD;
        private System.Windows.Forms.CheckBox mostrarUbicacionMouseCbx;
        private System.Windows.Forms.CheckBox obtenerpuntoReferenciaCercanoCbx;
        private System.Windows.Forms.CheckBox mostrarDetalleCbx;
        private System.Windows.Forms.CheckBox mostrarLeyendaCbx;
        private System.Windows.Forms.CheckBox ubicarPuntosCbx;
        private System.Windows.Forms.Button resetearBtn;
        private System.Windows.Forms.ComboBox fORMULAComboBox;
        private System.Windows.Forms.BindingSource formulaBS;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

    }
}

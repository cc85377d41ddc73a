/*
 * Builds a horizontal-structure table for the open project, with one row per species and a totals
 * row, and can save it as CSV. The constructor loads the project. reporteGeneral then runs two
 * passes over project.ESPECIE. The first pass calls conteoAbundancia and conteoFrecuencia, which
 * scan every inventory line of every form, and stores the results in three arrays by position. The
 * second pass turns those arrays into grid rows. Export stays disabled until a report has been
 * built, so the "Ver reporte" button must be clicked before exportar has anything to write.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SIFCA_BLL;
using SIFCA_DAL;

#endregion

namespace SIFCA
{
    public class EstructuraHorizontal_Form : Form
    {

        private Button button1;
        private ErrorProvider controladorErrores;
        /// <summary>
        /// Reloaded through ProjectBL using the number of the project stored in the cache, and kept
        /// for the form's lifetime; every report run and count reads species and forms from it.
        /// </summary>
        private PROYECTO project;
        private Panel panel1;
        private DataGridView DtgDatos;
        private ProgressBar progressBar;
        private Button exportarBtn;
        private CheckBox opcionCheck;
        private Label label4;
        /// <summary>
        /// Scratch reference reused for each column that reporteGeneral builds; after a run it
        /// holds only the last column added.
        /// </summary>
        private DataGridViewTextBoxColumn Column1;
        private IContainer components = null;

        public EstructuraHorizontal_Form()
        {
            try
            {
                // Controls must exist before anything else runs, including the error form path
                // below.
                InitializeComponent();

                var pBl = new ProjectBL(Program.ContextData);
                this.project = pBl.GetProject(((PROYECTO)Program.Cache.Get("project")).NROPROY);

                // A null project only raises a warning; the form still opens.
                if (project == null)
                    MessageBox.Show("Debe abrir un proyecto para ver los reportes.", "Operacion invalida", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception e)
            {
                // Any failure while loading, such as a missing cache entry, is shown in the error
                // form with the exception message, and construction continues.
                var frmError = new Error_Form(e.Message);
                frmError.MdiParent = this.MdiParent;
                frmError.Show();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid is read-only and users cannot add or delete rows, the progress
        /// bar starts hidden, and the export button starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(EstructuraHorizontal_Form));
            this.button1 = new Button();
            this.controladorErrores = new ErrorProvider(this.components);
            this.panel1 = new Panel();
            this.progressBar = new ProgressBar();
            this.DtgDatos = new DataGridView();
            this.exportarBtn = new Button();
            this.opcionCheck = new CheckBox();
            this.label4 = new Label();
            ((ISupportInitialize)this.controladorErrores).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.DtgDatos).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new Point(718, 4);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 35);
            this.button1.TabIndex = 3;
            this.button1.Text = "Ver reporte";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // controladorErrores
            // 
            this.controladorErrores.ContainerControl = this;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.progressBar);
            this.panel1.Controls.Add(this.DtgDatos);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(952, 417);
            this.panel1.TabIndex = 7;
            // 
            // progressBar
            // 
            this.progressBar.Dock = DockStyle.Bottom;
            this.progressBar.Location = new Point(0, 394);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(952, 23);
            this.progressBar.TabIndex = 1;
            this.progressBar.Visible = false;
            // 
            // DtgDatos
            // 
            this.DtgDatos.AllowUserToAddRows = false;
            this.DtgDatos.AllowUserToDeleteRows = false;
            this.DtgDatos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.DtgDatos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DtgDatos.Dock = DockStyle.Fill;
            this.DtgDatos.Location = new Point(0, 0);
            this.DtgDatos.Name = "DtgDatos";
            this.DtgDatos.ReadOnly = true;
            this.DtgDatos.Size = new Size(952, 417);
            this.DtgDatos.TabIndex = 0;
            // 
            // exportarBtn
            // 
            this.exportarBtn.Enabled = false;
            this.exportarBtn.Image = (Image)resources.GetObject("exportarBtn.Image");
            this.exportarBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.exportarBtn.Location = new Point(799, 4);
            this.exportarBtn.Name = "exportarBtn";
            this.exportarBtn.Size = new Size(141, 35);
            this.exportarBtn.TabIndex = 10;
            this.exportarBtn.Text = "Exportar a Excel";
            this.exportarBtn.TextAlign = ContentAlignment.MiddleRight;
            this.exportarBtn.UseVisualStyleBackColor = true;
            this.exportarBtn.Click += new EventHandler(this.exportarBtn_Click);
            // 
            // opcionCheck
            // 
            this.opcionCheck.AutoSize = true;
            this.opcionCheck.Location = new Point(689, 15);
            this.opcionCheck.Name = "opcionCheck";
            this.opcionCheck.Size = new Size(15, 14);
            this.opcionCheck.TabIndex = 12;
            this.opcionCheck.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(638, 15);
            this.label4.Name = "label4";
            this.label4.Size = new Size(40, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Todos:";
            // 
            // EstructuraHorizontal_Form
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(952, 462);
            this.Controls.Add(this.opcionCheck);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.exportarBtn);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EstructuraHorizontal_Form";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Clases diamétricas";
            ((ISupportInitialize)this.controladorErrores).EndInit();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.DtgDatos).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
       
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // reporteGeneral catches its own exceptions, so this handler only sees what
                // escapes that method.
                this.reporteGeneral();
            }
            catch (Exception ex)
            {
                var frmError = new Error_Form(ex.Message);
                frmError.MdiParent = this.MdiParent;
                frmError.Show();
            }
        }

        void reporteGeneral()
        {
            try
            {
                // Dropping the column count to zero also clears the earlier rows, so each run
                // starts from an empty grid.
                this.DtgDatos.ColumnCount = 0;

                // Nine columns in a fixed order; every row string built below must list its cells
                // in this same order. Sorting is disabled so the totals row stays last.
                this.Column1 = new DataGridViewTextBoxColumn();
                this.Column1.HeaderText = @"Especie";
                this.Column1.Name = "ColNombre";
                this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.DtgDatos.Columns.Add(Column1);

                this.Column1 = new DataGridViewTextBoxColumn();
                this.Column1.HeaderText = @"Grupo ecológico";
                this.Column1.Name = "ColGrupoEcologico";
                this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.DtgDatos.Columns.Add(Column1);

                this.Column1 = new DataGridViewTextBoxColumn();
                this.Column1.HeaderText = @"Valor comercial";
                this.Column1.Name = "ColValCom";
                this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.DtgDatos.Columns.Add(Column1);

                this.Column1 = new DataGridViewTextBoxColumn();
                this.Column1.HeaderText = @"Abundancia";
                this.Column1.Name = "ColAbundancia";
                this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.DtgDatos.Columns.Add(Column1);

                this.Column1 = new DataGridViewTextBoxColumn();
                this.Column1.HeaderText = @"Abundancia Relativa (%)";
                this.Column1.Name = "ColAbunRel";
                this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.DtgDatos.Columns.Add(Column1);

                this.Column1 = new DataGridViewTextBoxColumn();
                this.Column1.HeaderText = @"Frecuencia";
                this.Column1.Name = "ColFrec";
                this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.DtgDatos.Columns.Add(Column1);

                this.Column1 = new DataGridViewTextBoxColumn();
                this.Column1.HeaderText = @"Frecuencia Relativa (%)";
                this.Column1.Name = "ColFrecRel";
                this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.DtgDatos.Columns.Add(Column1);

                this.Column1 = new DataGridViewTextBoxColumn();
                this.Column1.HeaderText = @"Dominancia (m2)";
                this.Column1.Name = "ColDom";
                this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.DtgDatos.Columns.Add(Column1);

                this.Column1 = new DataGridViewTextBoxColumn();
                this.Column1.HeaderText = @"Dominancia Relativa (%)";
                this.Column1.Name = "ColDomRel";
                this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.DtgDatos.Columns.Add(Column1);

                // The three arrays are indexed by position in project.ESPECIE. Both loops
                // enumerate the same collection, so index cont refers to the same species in each
                // pass.
                var lon = this.project.ESPECIE.Count;
                Decimal[] cAbound = new Decimal[lon];
                Decimal[] cFrecu = new Decimal[lon];
                Decimal[] dom = new Decimal[lon];

                // The bar advances once per species, so it ends exactly at Maximum.
                this.progressBar.Value = 0;
                this.progressBar.Minimum = 0;
                this.progressBar.Maximum = project.ESPECIE.Count;
                this.progressBar.Visible = true;

                int cont = 0;

                foreach (var sp in project.ESPECIE)
                {
                    // The result comes back as "count|basal area" and is parsed into separate
                    // values, for example "3|0.17" gives 3 and 0.17.
                    string[] conteos = this.conteoAbundancia(sp).Split('|');

                    cAbound[cont] = int.Parse(conteos[0]);
                    dom[cont] = Decimal.Parse(conteos[1]);
                    // Frequency is the number of forms in which the species occurs at least once.
                    cFrecu[cont] = this.conteoFrecuencia(sp);
                    cont++;

                   
                    this.progressBar.Value += 1;
                }


                cont = 0;

                // Relative values are percentages rounded to three places: 25 trees out of 200 gives
                // 12.5. If any sum is zero, the division throws, the rows added so far stay, and
                // the error form is shown.
                foreach (var sp in project.ESPECIE)
                {
                    if(this.opcionCheck.Checked)
                    {
                        string totalColumna = "";
                        string grupo = "";

                        // Codes other than NT and TL leave the ecological group cell empty.
                        if (sp.GRUPOECOLOGICO == "NT")
                            grupo = "No Tolerante";
                        if (sp.GRUPOECOLOGICO == "TL")
                            grupo = "Tolerante";

                        // Commas in the names are replaced by spaces so that a name stays one
                        // field in the CSV export; "|" separates cells until the Split below.
                        totalColumna =sp.NOMCOMUN.Replace(',', ' ') + " - " + sp.NOMCIENTIFICO.Replace(',',' ') + "|" + grupo + "|" + sp.GRUPOCOMERCIAL.DESCRIPGRUPO + "|";
                        totalColumna += cAbound[cont] + "|" +Decimal.Round(100 * cAbound[cont] / cAbound.Sum(),3) + "|";
                        totalColumna += cFrecu[cont] + "|" + Decimal.Round(100 * cFrecu[cont] / cFrecu.Sum(),3) + "|";
                        // Dominance is shown rounded to three places, for example 0.12345 becomes
                        // 0.123.
                        totalColumna += Decimal.Round(dom[cont],3) + "|" + Decimal.Round(100 * dom[cont] / dom.Sum(), 3) + "|";

                        // TrimEnd removes only the final separator, so Split yields exactly nine
                        // cells. An empty group still produces an empty cell.
                        this.DtgDatos.Rows.Add(totalColumna.TrimEnd('|').Split('|'));
                    }
                    else
                    {
                        if (cAbound[cont] > 0)
                        {
                            string totalColumna = "";
                            string grupo = "";

                            if (sp.GRUPOECOLOGICO == "NT")
                                grupo = "No Tolerante";
                            if (sp.GRUPOECOLOGICO == "TL")
                                grupo = "Tolerante";

                            // A new GroupBL is created and queried for each listed species.
                            var gpBl = new GroupBL(Program.ContextData);
                            var group = gpBl.GetGroup(sp.GRUPOCOM);

                            totalColumna = sp.NOMCOMUN.Replace(',', ' ') + " - " + sp.NOMCIENTIFICO.Replace(',', ' ') + "|" + grupo + "|" + group.DESCRIPGRUPO + "|";
                            totalColumna += cAbound[cont] + "|" + Decimal.Round(100 * cAbound[cont] / cAbound.Sum(), 3) + "|";
                            totalColumna += cFrecu[cont] + "|" + Decimal.Round(100 * cFrecu[cont] / cFrecu.Sum(), 3) + "|";
                            totalColumna += Decimal.Round(dom[cont], 3) + "|" + Decimal.Round(100 * dom[cont] / dom.Sum(), 3) + "|";

                            this.DtgDatos.Rows.Add(totalColumna.TrimEnd('|').Split('|'));
                        }
                    }
                    this.DtgDatos.Refresh();
                    cont++;
                }

                // The two leading empty cells put "TOTALES" under the commercial value column.
                // Each relative total is the sum divided by itself, so it is 100 whenever the sum is
                // non-zero.
                string totales = "||TOTALES|";
                totales += cAbound.Sum() + "|" + Decimal.Round(100 * cAbound.Sum() / cAbound.Sum(), 3) + "|";
                totales += cFrecu.Sum() + "|" + Decimal.Round(100 * cFrecu.Sum() / cFrecu.Sum(), 3) + "|";
                totales += Decimal.Round(dom.Sum(), 3) + "|" + Decimal.Round(100 * dom.Sum() / dom.Sum(), 3) + "|";

                this.DtgDatos.Rows.Add(totales.TrimEnd('|').Split('|'));
                this.DtgDatos.Refresh();
                // Export becomes available only after a run reaches this point. If the run fails,
                // the button keeps its previous state.
                this.exportarBtn.Enabled = true;
                this.progressBar.Visible = false;

            }
            catch (Exception e)
            {
                var frmError = new Error_Form(e.Message);
                frmError.MdiParent = this.MdiParent;
                frmError.Show();
            }
        }

        /// <summary>
        /// Counts the inventory lines for the species across all forms and adds up their basal
        /// areas. For example, lines with 0.05, 0.10 and 0.02 give "3|0.17". A species with no
        /// lines gives a count of 0 and an area of zero.
        /// </summary>
        private string conteoAbundancia(ESPECIE sp)
        {
            var conteo = 0;
            var areabasal = 0.00M;

            foreach (var formulario in project.FORMULARIO)
            {
                foreach (var l in formulario.LINEAINVENTARIO)
                {
                    if (l.CODESP == sp.CODESP)
                    {
                        conteo++;
                        areabasal += l.AREABASAL;
                    }
                }
            }

            return conteo + "|" + areabasal;
        }

        /// <summary>
        /// The break stops at the first matching line in each form, so a form adds at most one. For
        /// example, a species that appears twice in one form and once in another gives 2.
        /// </summary>
        private int conteoFrecuencia(ESPECIE sp)
        {
            int contador = 0;

            foreach (var formulario in project.FORMULARIO)
            {
                foreach (var l in formulario.LINEAINVENTARIO)
                {
                    if (l.CODESP == sp.CODESP)
                    {
                        contador++;
                        break;
                    }
                }
            }

            return contador;
        }


        private void exportarBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Suggests EstructuraHorizontal.csv and offers only .csv files; cancelling the
                // dialog writes nothing.
                var dialogo = new SaveFileDialog { Filter = "Archivo CSV (*.csv)|*.csv", FileName = "EstructuraHorizontal.csv" };
                if (dialogo.ShowDialog(this) == DialogResult.OK)
                    this.exportar(dialogo.FileName);
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this error form gets no MdiParent, so it opens as its
                // own window.
                var frmError = new Error_Form(ex.Message);
                frmError.Show();
            }
        }

        /// <summary>
        /// Writes the grid's header and rows comma-separated, which Excel opens.
        /// </summary>
        internal void exportar(string archivo)
        {
            // The first line is the column headers; each grid row follows, including the totals
            // row. Values are joined without quoting, and a null cell becomes an empty field.
            var lineas = new List<string> { string.Join(",", this.DtgDatos.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)) };
            foreach (DataGridViewRow fila in this.DtgDatos.Rows)
                lineas.Add(string.Join(",", fila.Cells.Cast<DataGridViewCell>().Select(c => c.Value)));
            // Encoding.UTF8 writes a byte-order mark, which lets spreadsheet programs read
            // accented headers such as "Grupo ecológico" correctly. An existing file is
            // overwritten.
            File.WriteAllLines(archivo, lineas, Encoding.UTF8);
        }

       

    }
}

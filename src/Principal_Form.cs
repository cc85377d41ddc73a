/*
 * Main window, built in code. On Load it adds one Proyectos item per project, with the project's
 * NROPROY in the item's Tag. A click on that item loads the whole project through
 * ProjectBL.GetProject and stores it in the cache. Report items build their screen only when
 * clicked, through abrir. Every handler catches its exceptions and passes them to mostrarError.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SIFCA_BLL;
using SIFCA_DAL;
using SIFCA.Reportes;

namespace SIFCA
{
    /// <summary>
    /// The main window: lists the projects in its menu, opens the chosen one into
    /// Program.Cache under "project", and opens the screens as MDI children.
    /// </summary>
    public class Principal_Form : Form
    {
        private MenuStrip menu;
        private ToolStripMenuItem proyectosMenu;
        private ToolStripMenuItem reportesMenu;
        private StatusStrip estado;
        private ToolStripStatusLabel proyectoLbl;

        public Principal_Form()
        {
            this.menu = new MenuStrip { Name = "menu" };
            this.proyectosMenu = new ToolStripMenuItem("Proyectos") { Name = "proyectosMenu" };
            this.reportesMenu = new ToolStripMenuItem("Reportes") { Name = "reportesMenu" };
            this.menu.Items.Add(this.proyectosMenu);
            this.menu.Items.Add(this.reportesMenu);
            // Each report item passes a factory, so the form is constructed inside abrir's try
            // block; a constructor that throws shows an Error_Form instead of escaping the
            // handler.
            this.reportesMenu.DropDownItems.Add("Estructura horizontal", null, (sender, e) => this.abrir(() => new EstructuraHorizontal_Form()));
            this.reportesMenu.DropDownItems.Add("Graficadora", null, (sender, e) => this.abrir(() => new Graficadora_Form()));
            // The stage report starts with no rows and these four variable names.
            this.reportesMenu.DropDownItems.Add("Proyecto por etapas", null, (sender, e) => this.abrir(() => new ProyectoPorEtapasReporte_Form(
                new List<REPORTEPOYECTOPORETAPAS>(), new List<string> { "Densidad", "Volumen comercial", "Volumen total", "Area basal" })));
            this.reportesMenu.DropDownItems.Add("Datos del proyecto", null, (sender, e) => this.abrir(() => new ProyectoPorEtapasReporte_Form()));
            this.estado = new StatusStrip { Name = "estado" };
            this.proyectoLbl = new ToolStripStatusLabel("Ningún proyecto abierto") { Name = "proyectoLbl" };
            this.estado.Items.Add(this.proyectoLbl);
            this.Controls.Add(this.estado);
            this.Controls.Add(this.menu);
            this.MainMenuStrip = this.menu;
            // Required before abrir and mostrarError set MdiParent to this form; WinForms throws
            // ArgumentException when the parent is not an MDI container.
            this.IsMdiContainer = true;
            this.ClientSize = new Size(1200, 720);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SIFCA";
            // Reading projects on Load rather than in the constructor lets a database failure
            // appear as an MDI child of a window that already exists.
            this.Load += new EventHandler(this.Principal_Form_Load);
        }

        private void Principal_Form_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (var proyecto in new ProjectBL(Program.ContextData).GetProjects())
                {
                    // The Guid is boxed into Tag, and proyectoItem_Click unboxes it with a cast.
                    var item = new ToolStripMenuItem(proyecto.DESCRIPCION) { Tag = proyecto.NROPROY };
                    item.Click += new EventHandler(this.proyectoItem_Click);
                    this.proyectosMenu.DropDownItems.Add(item);
                }
            }
            catch (Exception ex)
            {
                this.mostrarError(ex);
            }
        }

        private void proyectoItem_Click(object sender, EventArgs e)
        {
            try
            {
                var item = (ToolStripMenuItem)sender;
                // GetProject gives null for an id with no row. MemoryCache.Set then throws
                // ArgumentNullException, so the previous project stays cached and the status label
                // keeps its text.
                PROYECTO proyecto = new ProjectBL(Program.ContextData).GetProject((Guid)item.Tag);
                // The entry has no time-based expiry; opening another project replaces it under
                // the same key.
                Program.Cache.Set("project", proyecto, DateTimeOffset.MaxValue);
                this.proyectoLbl.Text = "Proyecto abierto: " + proyecto.DESCRIPCION;
            }
            catch (Exception ex)
            {
                this.mostrarError(ex);
            }
        }

        private void abrir(Func<Form> crear)
        {
            try
            {
                var pantalla = crear();
                // MdiParent is set before Show, so the screen opens inside this window.
                pantalla.MdiParent = this;
                pantalla.Show();
            }
            catch (Exception ex)
            {
                this.mostrarError(ex);
            }
        }

        /// <summary>
        /// Shows only the exception's message, not its type or stack.
        /// </summary>
        private void mostrarError(Exception ex)
        {
            var frmError = new Error_Form(ex.Message);
            frmError.MdiParent = this;
            frmError.Show();
        }
    }
}

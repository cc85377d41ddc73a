using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SIFCA.Tests
{
    /// <summary>Drives the program as a user does: the main window, its menus and the screens.</summary>
    static class Pantallas
    {
        /// <summary>Closes what earlier tests left open, shows the main window and chooses the project.</summary>
        public static Principal_Form Abrir(string proyecto)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Program.Cache.Remove("project");
            var principal = new Principal_Form();
            principal.Show();
            if (proyecto != null)
                Item(principal, proyecto).PerformClick();
            return principal;
        }

        public static ToolStripItem Item(Principal_Form principal, string texto)
        {
            return principal.MainMenuStrip.Items.Cast<ToolStripMenuItem>()
                .SelectMany(menu => menu.DropDownItems.Cast<ToolStripItem>())
                .First(item => item.Text == texto);
        }

        /// <summary>Chooses a screen's menu entry and returns the screen that it opened.</summary>
        public static T Pantalla<T>(Principal_Form principal, string menu) where T : Form
        {
            Item(principal, menu).PerformClick();
            return principal.MdiChildren.OfType<T>().Last();
        }

        public static T Control<T>(Form form, string nombre) where T : Control
        {
            return (T)form.Controls.Find(nombre, true).Single();
        }

        public static string[] Errores()
        {
            return Application.OpenForms.OfType<Error_Form>().Select(f => f.Controls["mensajeLbl"].Text).ToArray();
        }
    }
}

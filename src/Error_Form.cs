/*
 * Builds a small error window in code: a label that fills the window with the message centred, and
 * a bottom button whose Click closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SIFCA
{
    /// <summary>Shows an error message and closes with its one button.</summary>
    public class Error_Form : Form
    {
        public Error_Form(string message)
        {
            var mensajeLbl = new Label
            {
                Name = "mensajeLbl",
                Text = message,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter
            };
            var aceptarBtn = new Button { Name = "aceptarBtn", Text = "Aceptar", Dock = DockStyle.Bottom };
            aceptarBtn.Click += (sender, e) => this.Close();
            // The label is added first, so it sits at index 0, which docking lays out last; it
            // therefore takes only the space above the button.
            this.Controls.Add(mensajeLbl);
            this.Controls.Add(aceptarBtn);
            this.ClientSize = new Size(360, 140);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Error";
        }
    }
}

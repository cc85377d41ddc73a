// A plain stand-in for the ReportViewer control of Microsoft.Reporting.WinForms, a report
// renderer. It lays out no report: for each DataSet that the .rdlc declares it shows the name
// and a read-only grid with one column per Field. Only the members that the program uses are here.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class LocalReport
    {
        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();

        /// <summary>The name of the .rdlc among the program's embedded resources.</summary>
        public string ReportEmbeddedResource { get; set; }
    }

    public class ReportViewer : UserControl
    {
        public LocalReport LocalReport { get; private set; } = new LocalReport();

        public void Reset()
        {
            LocalReport = new LocalReport();
            Controls.Clear();
        }

        /// <summary>
        /// Builds its grids and red error labels at once on the calling thread, so they exist as
        /// soon as this returns. ReportViewer instead processes the report in the background and
        /// raises RenderingComplete when it is done.
        /// </summary>
        public void RefreshReport()
        {
            Controls.Clear();
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            Controls.Add(panel);
            var definition = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
                .Select(a => a.GetManifestResourceStream(LocalReport.ReportEmbeddedResource ?? ""))
                .FirstOrDefault(s => s != null);
            if (definition == null)
            {
                panel.Controls.Add(Error("The report definition for report '" + LocalReport.ReportEmbeddedResource + "' has not been specified."));
                return;
            }
            var report = XDocument.Load(definition);
            foreach (var dataSet in report.Descendants().Where(e => e.Name.LocalName == "DataSet"))
            {
                var name = (string)dataSet.Attribute("Name");
                panel.Controls.Add(new Label { Text = name, AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
                var source = LocalReport.DataSources.FirstOrDefault(d => d.Name == name);
                if (source == null)
                {
                    panel.Controls.Add(Error("A data source instance has not been supplied for the data source '" + name + "'."));
                    continue;
                }
                panel.Controls.Add(Grid(name, dataSet, source.Value));
            }
        }

        static Label Error(string text)
        {
            return new Label { Name = "error", Text = text, AutoSize = true, ForeColor = Color.Red };
        }

        DataGridView Grid(string name, XElement dataSet, object value)
        {
            var fields = dataSet.Descendants().Where(e => e.Name.LocalName == "Field")
                .Select(f => f.Elements().First(e => e.Name.LocalName == "DataField").Value).ToList();
            var grid = new DataGridView
            {
                Name = name,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
                Width = Math.Max(200, ClientSize.Width - 30)
            };
            foreach (var field in fields)
                grid.Columns.Add(field, field);
            var items = value is IEnumerable && !(value is string) ? ((IEnumerable)value).Cast<object>() : new[] { value };
            foreach (var item in items)
                grid.Rows.Add(fields.Select(f => item == null ? null : TypeDescriptor.GetProperties(item)[f]?.GetValue(item)).ToArray());
            grid.Height = grid.ColumnHeadersHeight + grid.Rows.Count * grid.RowTemplate.Height + 4;
            return grid;
        }
    }
}

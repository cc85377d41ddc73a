/*
 * Plots a formula chosen from a bound list over a range of x values and lets the user explore the
 * resulting curves with the mouse. The constructor loads the formulas and creates the tracker and
 * floating hint that the mouse handlers later show and hide. graficarBtn_Click evaluates the
 * selected expression at each x, writing the same x into every variable, and adds the points as a
 * new graph with its own color. MouseMove and MouseLeave share m_HighlightedPoint, so each can
 * clear the marker left by the previous move before a new point is highlighted. MouseMove
 * stretches the viewer's preview rectangle, and MouseUp applies it as the new bounds.
 */
using System;
using System.Windows.Forms;
using SharpGraphLib;

namespace SIFCA
{
    public partial class Graficadora_Form : Form
    {
        public Graficadora_Form()
        {
            InitializeComponent();
            formulate = new SIFCA_BLL.FormulateBL(Program.ContextData);
            // Replaces the design-time type with the loaded formulas; graficarBtn_Click reads the
            // selected item from formulaBS.Current.
            formulaBS.DataSource = formulate.GetFormulates();
            // inicializar
            graphViewer.AdditionalPadding = new System.Windows.Forms.Padding(0);
            graphViewer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                        | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            graphViewer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            graphViewer.DefaultXFormat = "{0:f2}";
            graphViewer.DefaultYFormat = "{0:f2}";
            graphViewer.EmbeddedLegend = false;
            graphViewer.ForceCustomBounds = false;
            graphViewer.Location = new System.Drawing.Point(12, 12);
            graphViewer.Name = "Grafica";
            graphViewer.Size = new System.Drawing.Size(710, 371);
            graphViewer.TabIndex = 1;

            // Tracker and hint are created after InitializeComponent because graphViewer must
            // already exist.
            mouseLocationTracker = this.graphViewer.CreateTracker(System.Drawing.Color.Lime);
            this.hint = this.graphViewer.CreateFloatingHint();
            
        }

        private void cancelarBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void graficarBtn_Click(object sender, EventArgs e)
        {
            Graph graph = new Graph();
            System.Collections.Generic.Dictionary<string, double> variables = new System.Collections.Generic.Dictionary<string, double>();
            variables.Add("H", 0);
            variables.Add("FF", 0);
            variables.Add("AB", 0);
            variables.Add("DAP", 0);
            variables.Add("CAP", 0);
            SIFCA.Helper.Evaluador_Expressiones calculadora = new Helper.Evaluador_Expressiones(); 
            SIFCA_DAL.FORMULA formula = (SIFCA_DAL.FORMULA)formulaBS.Current;
            // A zero or negative step would leave x unchanged or moving away from the bound, so
            // the loop below would never end.
            if (this.incrementoNUD.Value <= 0) return;
            // x runs from finNUD up to, but not including, comienzoNUD. With the designer defaults
            // of -10, 10 and 0.5, it visits -10, -9.5, …, 9.5, which is 40 points. If finNUD is
            // not below comienzoNUD, no points are produced.
            for (double x = (double)this.finNUD.Value; x < (double)this.comienzoNUD.Value; x+=(double)this.incrementoNUD.Value)
            {
                variables["H"] = x;
                variables["FF"] = x;
                variables["AB"] = x;
                variables["DAP"] = x;
                variables["CAP"] = x;
                var resultado = calculadora.EvaluarExpresion(formula.EXPRESION, variables, ParentForm);
                // When evaluation fails, the loop stops, but the points gathered before the
                // failure are still plotted.
                if (calculadora.resultado)
                {
                    graph.AddPoint(x, resultado.Value);
                }
                else { break; }
            }
            // An empty graph is not added, so no color is allocated for it.
            if (graph.PointCount == 0) return;

            var graphColor = graphColorProvider.AllocateColor();


            var target = this.graphViewer.AddGraph(graph, graphColor, 3, formula.EXPRESION);

            // Cross markers apply only to graphs added while the box is checked.
            if (this.ubicarPuntosCbx.Checked) 
                target.DefaultPointMarkingStyle = SharpGraphLib.GraphViewer.DisplayedGraph.PointMarkingStyle.Cross;
        }

        private void resetearBtn_Click(object sender, EventArgs e)
        {
            this.graphViewer.ResetGraphs();
        }
        private void mostrarLeyendaCbx_CheckedChanged(object sender, EventArgs e)
        {
            this.graphViewer.EmbeddedLegend = this.mostrarLeyendaCbx.Checked;
        }

        private void graphViewer_MouseLeave(object sender, EventArgs e)
        {
            this.mouseLocationTracker.Hidden = true;
            // Clears the last highlight so that no marker stays on screen once the pointer has
            // left the viewer.
            if (this.m_HighlightedPoint != null)
                this.m_HighlightedPoint.MarkerStyle = SharpGraphLib.GraphViewer.DisplayedGraph.PointMarkingStyle.None;
            this.hint.Hidden = true;
        }

        private void graphViewer_MouseMove(InteractiveGraphViewer sender, GraphMouseEventArgs e)
        {
            if (this.mostrarUbicacionMouseCbx.Checked)
            {
                mouseLocationTracker.X = e.DataX;
                mouseLocationTracker.Y = e.DataY;
                mouseLocationTracker.Hidden = false;
            }
            else
            {
                mouseLocationTracker.Hidden = true;
            }

            
            hint.Hidden = true;

            // Every move first clears the previous highlight, so at most one point is marked at a
            // time.
            if (this.m_HighlightedPoint != null)
                this.m_HighlightedPoint.MarkerStyle = SharpGraphLib.GraphViewer.DisplayedGraph.PointMarkingStyle.None;
            int dist;
            if (this.obtenerpuntoReferenciaCercanoCbx.Checked)
            {
                var nearestPoint = graphViewer.FindNearestGraphPoint(e.DataX, e.DataY, false, out dist);

                // Only reference points within this distance are snapped to and marked. Beyond it,
                // the detail option shows the interpolated position in a yellow hint instead.
                const int SNAP_TO_MAX_DISTANCE = 400;

                if (nearestPoint != null && dist <= SNAP_TO_MAX_DISTANCE)
                {
                    this.m_HighlightedPoint = nearestPoint.NearestReferencePoint;
                    nearestPoint.NearestReferencePoint.MarkerStyle = SharpGraphLib.GraphViewer.DisplayedGraph.PointMarkingStyle.PlusSign;

                    if (this.mostrarDetalleCbx.Checked && nearestPoint != null)
                    {
                        hint.FillColor = System.Drawing.Color.FromArgb(200, System.Drawing.Color.LightGreen);
                        hint.Show(e, string.Format("{2}\nCerca a X = {0:f2}\nCerca a Y = {1:f2}", this.m_HighlightedPoint.X, this.m_HighlightedPoint.Y, nearestPoint.Graph.Hint));
                    }
                }
                else if (this.mostrarDetalleCbx.Checked && nearestPoint != null)
                {
                    hint.FillColor = System.Drawing.Color.FromArgb(200, System.Drawing.Color.LightYellow);
                    hint.Show(e, string.Format("{2}\nX = {0:f2}\nY (Interpolado)={1:f2}", nearestPoint.X, nearestPoint.Y, nearestPoint.Graph.Hint));
                }
            }


            // While the rectangle is visible, each move drags its second corner to the pointer.
            if (graphViewer.PreviewRectangle.Visible)
            {
                graphViewer.PreviewRectangle.X2 = e.DataX;
                graphViewer.PreviewRectangle.Y2 = e.DataY;
            }

        }

        private void graphViewer_MouseUp(InteractiveGraphViewer sender, GraphMouseEventArgs e)
        {
            // Releasing the left button over a visible rectangle sets the bounds to its extents.
            // Any other release clears ForceCustomBounds instead.
            if (e.Button == System.Windows.Forms.MouseButtons.Left && graphViewer.PreviewRectangle.Visible)
            {
                    this.graphViewer.ForceNewBounds(graphViewer.PreviewRectangle.MinX, graphViewer.PreviewRectangle.MaxX,
                    graphViewer.PreviewRectangle.MinY, graphViewer.PreviewRectangle.MaxY);

            }
            else
                this.graphViewer.ForceCustomBounds = false;

            // The rectangle is hidden on every release, which ends the drag either way.
            graphViewer.PreviewRectangle.Visible = false;
        }
    }
}

// Stands in for SharpGraphLib's graphs and GraphViewer: curves drawn as lines in their colours,
// marks at their points and a legend. Only the members that the program uses are here.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SharpGraphLib
{
    /// <summary>The points of one curve, in data units.</summary>
    public class Graph
    {
        internal readonly List<(double X, double Y)> Points = new List<(double X, double Y)>();

        public void AddPoint(double x, double y)
        {
            Points.Add((x, y));
        }

        public int PointCount
        {
            get { return Points.Count; }
        }
    }

    /// <summary>Gives the colours of a fixed palette in turn.</summary>
    public class GraphColorProvider : Component
    {
        static readonly Color[] palette = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal, Color.Brown, Color.Magenta };
        int next;

        public GraphColorProvider() { }

        public GraphColorProvider(IContainer container)
        {
            container.Add(this);
        }

        public Color AllocateColor()
        {
            return palette[next++ % palette.Length];
        }
    }

    public class GraphViewer : ScaledViewerBase
    {
        public class DisplayedGraph
        {
            public enum PointMarkingStyle { None, Cross, PlusSign }

            public class DisplayedPoint
            {
                public double X { get; set; }
                public double Y { get; set; }
                public PointMarkingStyle MarkerStyle { get; set; }
            }

            public List<DisplayedPoint> Points { get; } = new List<DisplayedPoint>();
            public Color Color { get; set; }
            public int Width { get; set; }
            public string Hint { get; set; }
            public PointMarkingStyle DefaultPointMarkingStyle { get; set; }
        }

        bool embeddedLegend;

        /// <summary>The graphs shown, in the order added.</summary>
        public List<DisplayedGraph> Graphs { get; } = new List<DisplayedGraph>();

        public Control Legend { get; set; }

        public bool EmbeddedLegend
        {
            get { return embeddedLegend; }
            set { embeddedLegend = value; Invalidate(); }
        }

        public DisplayedGraph AddGraph(Graph graph, Color color, int width, string hint)
        {
            var shown = new DisplayedGraph { Color = color, Width = width, Hint = hint };
            shown.Points.AddRange(graph.Points.Select(p => new DisplayedGraph.DisplayedPoint { X = p.X, Y = p.Y }));
            Graphs.Add(shown);
            Invalidate();
            return shown;
        }

        public void ResetGraphs()
        {
            Graphs.Clear();
            Invalidate();
        }

        protected override void GetDataBounds(out double minX, out double maxX, out double minY, out double maxY)
        {
            var points = Graphs.SelectMany(g => g.Points).ToList();
            if (points.Count == 0)
            {
                base.GetDataBounds(out minX, out maxX, out minY, out maxY);
                return;
            }
            minX = points.Min(p => p.X); maxX = points.Max(p => p.X);
            minY = points.Min(p => p.Y); maxY = points.Max(p => p.Y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.SetClip(PlotArea);
            foreach (var graph in Graphs)
            {
                var screen = graph.Points.Select(p => DataToScreen(p.X, p.Y)).ToArray();
                using (var pen = new Pen(graph.Color, graph.Width))
                {
                    if (screen.Length > 1)
                        g.DrawLines(pen, screen);
                    for (int i = 0; i < screen.Length; i++)
                    {
                        var style = graph.Points[i].MarkerStyle != DisplayedGraph.PointMarkingStyle.None ? graph.Points[i].MarkerStyle : graph.DefaultPointMarkingStyle;
                        DrawMarker(g, pen.Color, screen[i], style);
                    }
                }
            }
            g.ResetClip();
            if (embeddedLegend)
                DrawLegend(g);
        }

        static void DrawMarker(Graphics g, Color color, PointF p, DisplayedGraph.PointMarkingStyle style)
        {
            using (var pen = new Pen(style == DisplayedGraph.PointMarkingStyle.PlusSign ? Color.Black : color, 2))
            {
                if (style == DisplayedGraph.PointMarkingStyle.Cross)
                {
                    g.DrawLine(pen, p.X - 4, p.Y - 4, p.X + 4, p.Y + 4);
                    g.DrawLine(pen, p.X - 4, p.Y + 4, p.X + 4, p.Y - 4);
                }
                else if (style == DisplayedGraph.PointMarkingStyle.PlusSign)
                {
                    g.DrawLine(pen, p.X - 6, p.Y, p.X + 6, p.Y);
                    g.DrawLine(pen, p.X, p.Y - 6, p.X, p.Y + 6);
                }
            }
        }

        void DrawLegend(Graphics g)
        {
            if (Graphs.Count == 0)
                return;
            var plot = PlotArea;
            int width = Graphs.Max(graph => (int)g.MeasureString(graph.Hint ?? "", Font).Width) + 30;
            var box = new Rectangle(plot.Right - width - 5, plot.Top + 5, width, Graphs.Count * 18 + 6);
            g.FillRectangle(Brushes.White, box);
            g.DrawRectangle(Pens.Black, box);
            for (int i = 0; i < Graphs.Count; i++)
            {
                int y = box.Top + 5 + i * 18;
                using (var brush = new SolidBrush(Graphs[i].Color))
                    g.FillRectangle(brush, box.Left + 5, y + 3, 14, 8);
                g.DrawString(Graphs[i].Hint, Font, Brushes.Black, box.Left + 24, y);
            }
        }
    }
}

// Stands in for SharpGraphLib's InteractiveGraphViewer: mouse events in data units, a tracker,
// a floating hint, a zoom rectangle and the nearest graph point. Only the members that the
// program uses are here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SharpGraphLib
{
    /// <summary>
    /// Each mouse event's pixel position is converted to data units by ScreenToData, and the viewer
    /// raises its own MouseMove and MouseUp events with those values. A left press records its data
    /// point. A move while the left button is held and PreviewRectangle is hidden sets the
    /// rectangle from that point to the mouse and makes it visible. OnPaint draws the shown
    /// trackers as lines across the plot area, then the dashed rectangle, then each shown hint 12
    /// pixels right of and below its mouse position. FindNearestGraphPoint picks the graph whose
    /// interpolated y at x lies vertically closest to the mouse, then scans that graph's points for
    /// the least squared pixel distance.
    /// </summary>
    public delegate void GraphMouseEventHandler(InteractiveGraphViewer sender, GraphMouseEventArgs e);

    /// <summary>A mouse event with the mouse position in data units.</summary>
    public class GraphMouseEventArgs : MouseEventArgs
    {
        public GraphMouseEventArgs(MouseEventArgs e, double dataX, double dataY)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            DataX = dataX;
            DataY = dataY;
        }

        public double DataX { get; }
        public double DataY { get; }
    }

    public class InteractiveGraphViewer : GraphViewer
    {
        /// <summary>A crosshair at X, Y, drawn unless Hidden.</summary>
        public class Tracker
        {
            public double X { get; set; }
            public double Y { get; set; }
            public bool Hidden { get; set; } = true;
            public Color Color { get; set; }
        }

        /// <summary>A box of text by the mouse, drawn unless Hidden.</summary>
        public class FloatingHint
        {
            readonly Control owner;
            internal Point Location;
            internal string Text;

            internal FloatingHint(Control owner)
            {
                this.owner = owner;
            }

            public Color FillColor { get; set; } = Color.LightYellow;
            public bool Hidden { get; set; } = true;

            public void Show(GraphMouseEventArgs e, string text)
            {
                Location = e.Location;
                Text = text;
                Hidden = false;
                owner.Invalidate();
            }
        }

        /// <summary>The rectangle of a left drag, from X1, Y1 to X2, Y2 in data units.</summary>
        public class SelectionRectangle
        {
            public bool Visible { get; set; }
            public double X1 { get; set; }
            public double Y1 { get; set; }
            public double X2 { get; set; }
            public double Y2 { get; set; }
            public double MinX { get { return Math.Min(X1, X2); } }
            public double MaxX { get { return Math.Max(X1, X2); } }
            public double MinY { get { return Math.Min(Y1, Y2); } }
            public double MaxY { get { return Math.Max(Y1, Y2); } }
        }

        /// <summary>The point on a graph at a given x, and its data point nearest the mouse.</summary>
        public class NearestPointInfo
        {
            public double X { get; set; }
            public double Y { get; set; }
            public DisplayedGraph.DisplayedPoint NearestReferencePoint { get; set; }
            public DisplayedGraph Graph { get; set; }
        }

        readonly List<Tracker> trackers = new List<Tracker>();
        readonly List<FloatingHint> hints = new List<FloatingHint>();
        bool leftPressed;
        double pressX, pressY;

        public SelectionRectangle PreviewRectangle { get; } = new SelectionRectangle();

        public new event GraphMouseEventHandler MouseMove;
        public new event GraphMouseEventHandler MouseUp;

        public Tracker CreateTracker(Color color)
        {
            var tracker = new Tracker { Color = color };
            trackers.Add(tracker);
            return tracker;
        }

        public FloatingHint CreateFloatingHint()
        {
            var hint = new FloatingHint(this);
            hints.Add(hint);
            return hint;
        }

        GraphMouseEventArgs ToData(MouseEventArgs e)
        {
            double x, y;
            ScreenToData(e.Location, out x, out y);
            return new GraphMouseEventArgs(e, x, y);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var data = ToData(e);
            leftPressed = e.Button == MouseButtons.Left;
            pressX = data.DataX;
            pressY = data.DataY;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var data = ToData(e);
            if (leftPressed && !PreviewRectangle.Visible)
            {
                PreviewRectangle.X1 = pressX;
                PreviewRectangle.Y1 = pressY;
                PreviewRectangle.X2 = data.DataX;
                PreviewRectangle.Y2 = data.DataY;
                PreviewRectangle.Visible = true;
            }
            MouseMove?.Invoke(this, data);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            leftPressed = false;
            MouseUp?.Invoke(this, ToData(e));
            Invalidate();
        }

        /// <summary>
        /// For the graph nearest the mouse at x: the point on it at x, interpolated, and its data
        /// point nearest the mouse, dist being the squared distance in pixels to that point; null
        /// with no graph. The program passes false for the third argument, which has no use here.
        /// </summary>
        public NearestPointInfo FindNearestGraphPoint(double x, double y, bool unused, out int dist)
        {
            UpdateView();
            NearestPointInfo nearest = null;
            double nearestGap = double.MaxValue;
            var mouse = DataToScreen(x, y);
            foreach (var graph in Graphs)
            {
                if (graph.Points.Count == 0)
                    continue;
                var onGraph = new NearestPointInfo { X = x, Y = InterpolateAt(graph.Points, x), Graph = graph };
                double gap = Math.Abs(DataToScreen(x, onGraph.Y).Y - mouse.Y);
                if (gap < nearestGap)
                {
                    nearestGap = gap;
                    nearest = onGraph;
                }
            }
            dist = int.MaxValue;
            if (nearest == null)
                return null;
            foreach (var point in nearest.Graph.Points)
            {
                var p = DataToScreen(point.X, point.Y);
                double d = (p.X - mouse.X) * (p.X - mouse.X) + (p.Y - mouse.Y) * (p.Y - mouse.Y);
                if (d < dist)
                {
                    dist = (int)Math.Min(d, int.MaxValue - 1);
                    nearest.NearestReferencePoint = point;
                }
            }
            return nearest;
        }

        /// <summary>The y of the graph at x, linear between its points and level past its ends.</summary>
        static double InterpolateAt(List<DisplayedGraph.DisplayedPoint> points, double x)
        {
            if (x <= points[0].X)
                return points[0].Y;
            for (int i = 1; i < points.Count; i++)
                if (x <= points[i].X)
                    return points[i - 1].Y + (points[i].Y - points[i - 1].Y) * (x - points[i - 1].X) / (points[i].X - points[i - 1].X);
            return points[points.Count - 1].Y;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var plot = PlotArea;
            foreach (var tracker in trackers)
            {
                if (tracker.Hidden)
                    continue;
                var p = DataToScreen(tracker.X, tracker.Y);
                using (var pen = new Pen(tracker.Color))
                {
                    g.DrawLine(pen, plot.Left, p.Y, plot.Right, p.Y);
                    g.DrawLine(pen, p.X, plot.Top, p.X, plot.Bottom);
                }
            }
            if (PreviewRectangle.Visible)
            {
                var a = DataToScreen(PreviewRectangle.MinX, PreviewRectangle.MaxY);
                var b = DataToScreen(PreviewRectangle.MaxX, PreviewRectangle.MinY);
                using (var pen = new Pen(Color.Black) { DashStyle = DashStyle.Dash })
                    g.DrawRectangle(pen, a.X, a.Y, b.X - a.X, b.Y - a.Y);
            }
            foreach (var hint in hints)
            {
                if (hint.Hidden)
                    continue;
                var size = g.MeasureString(hint.Text, Font);
                var box = new RectangleF(hint.Location.X + 12, hint.Location.Y + 12, size.Width + 6, size.Height + 6);
                using (var brush = new SolidBrush(hint.FillColor))
                    g.FillRectangle(brush, box);
                g.DrawRectangle(Pens.Black, box.X, box.Y, box.Width, box.Height);
                g.DrawString(hint.Text, Font, Brushes.Black, box.X + 3, box.Y + 3);
            }
        }
    }
}

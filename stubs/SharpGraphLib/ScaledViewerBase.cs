// Stands in for SharpGraphLib's ScaledViewerBase: a control that maps data units to pixels and
// draws the grid and its labels. Only the members that the program uses are here.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SharpGraphLib
{
    public class ScaledViewerBase : UserControl
    {
        public class GridSettings
        {
            public bool ProportionalToTransformedScale { get; set; }
            public bool ShowGridLines { get; set; } = true;
            public bool ShowLabels { get; set; } = true;
            public bool TransformLabelValues { get; set; }
        }

        bool forceCustomBounds;
        double customMinX, customMaxX, customMinY, customMaxY;

        /// <summary>The data bounds of the view, set on each paint.</summary>
        protected double MinX = 0, MaxX = 1, MinY = 0, MaxY = 1;

        public ScaledViewerBase()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public Padding AdditionalPadding { get; set; }
        public bool CenterX { get; set; }
        public bool CenterY { get; set; }
        public GridSettings XGrid { get; set; } = new GridSettings();
        public GridSettings YGrid { get; set; } = new GridSettings();
        public string DefaultXFormat { get; set; } = "{0}";
        public string DefaultYFormat { get; set; } = "{0}";

        /// <summary>While true the view shows the bounds given to ForceNewBounds; else it fits the data.</summary>
        public bool ForceCustomBounds
        {
            get { return forceCustomBounds; }
            set { forceCustomBounds = value; Invalidate(); }
        }

        public void ForceNewBounds(double minX, double maxX, double minY, double maxY)
        {
            customMinX = minX; customMaxX = maxX; customMinY = minY; customMaxY = maxY;
            ForceCustomBounds = true;
        }

        /// <summary>The bounds that fit all the data; the base has no data.</summary>
        protected virtual void GetDataBounds(out double minX, out double maxX, out double minY, out double maxY)
        {
            minX = 0; maxX = 1; minY = 0; maxY = 1;
        }

        protected Rectangle PlotArea
        {
            get
            {
                var p = AdditionalPadding;
                return Rectangle.FromLTRB(ClientRectangle.Left + 60 + p.Left, ClientRectangle.Top + 10 + p.Top,
                    ClientRectangle.Right - 10 - p.Right, ClientRectangle.Bottom - 25 - p.Bottom);
            }
        }

        protected void UpdateView()
        {
            if (forceCustomBounds)
            {
                MinX = customMinX; MaxX = customMaxX; MinY = customMinY; MaxY = customMaxY;
            }
            else
                GetDataBounds(out MinX, out MaxX, out MinY, out MaxY);
            if (MaxX <= MinX) { MinX -= 1; MaxX = MinX + 2; }
            if (MaxY <= MinY) { MinY -= 1; MaxY = MinY + 2; }
        }

        public PointF DataToScreen(double x, double y)
        {
            var plot = PlotArea;
            return new PointF((float)(plot.Left + (x - MinX) / (MaxX - MinX) * plot.Width),
                (float)(plot.Bottom - (y - MinY) / (MaxY - MinY) * plot.Height));
        }

        public void ScreenToData(Point point, out double x, out double y)
        {
            UpdateView();
            var plot = PlotArea;
            x = MinX + (point.X - plot.Left) * (MaxX - MinX) / plot.Width;
            y = MinY + (plot.Bottom - point.Y) * (MaxY - MinY) / plot.Height;
        }

        /// <summary>A step of 1, 2 or 5 times a power of ten that gives about eight grid lines.</summary>
        static double GridStep(double range)
        {
            double step = Math.Pow(10, Math.Floor(Math.Log10(range / 8)));
            foreach (var factor in new[] { 1, 2, 5, 10 })
                if (range / (step * factor) <= 10)
                    return step * factor;
            return step * 10;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            UpdateView();
            var plot = PlotArea;
            var g = e.Graphics;
            using (var gridPen = new Pen(Color.Gainsboro))
            {
                double stepX = GridStep(MaxX - MinX);
                for (double x = Math.Ceiling(MinX / stepX) * stepX; x <= MaxX; x += stepX)
                {
                    float px = DataToScreen(x, MinY).X;
                    if (XGrid.ShowGridLines) g.DrawLine(gridPen, px, plot.Top, px, plot.Bottom);
                    if (XGrid.ShowLabels) g.DrawString(string.Format(DefaultXFormat, x), Font, Brushes.Black, px - 15, plot.Bottom + 5);
                }
                double stepY = GridStep(MaxY - MinY);
                for (double y = Math.Ceiling(MinY / stepY) * stepY; y <= MaxY; y += stepY)
                {
                    float py = DataToScreen(MinX, y).Y;
                    if (YGrid.ShowGridLines) g.DrawLine(gridPen, plot.Left, py, plot.Right, py);
                    if (YGrid.ShowLabels) g.DrawString(string.Format(DefaultYFormat, y), Font, Brushes.Black, plot.Left - 58, py - 7);
                }
            }
            g.DrawRectangle(Pens.Gray, plot);
        }
    }
}

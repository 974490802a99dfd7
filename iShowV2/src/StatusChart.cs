using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace iShow_V2
{
    /// <summary>
    /// The speed gauge: every Value set adds a point, and the points are drawn as a line over a grid,
    /// the newest on the right.
    /// </summary>
    public class StatusChart : Control
    {
        private List<int> points = new List<int>();
        private Color gridColor = Color.Blue;
        public const int GridStep = 10;

        public StatusChart()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        // Values run from 0 to 99; a point is kept for each step of the grid across the width.
        public int Value
        {
            get { return points.Count > 0 ? points[points.Count - 1] : 0; }
            set
            {
                points.Add(Math.Max(0, Math.Min(99, value)));
                while (points.Count > Width / GridStep + 1)
                    points.RemoveAt(0);
                Invalidate();
            }
        }

        public Color GridColor
        {
            get { return gridColor; }
            set { gridColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            using (Pen grid = new Pen(gridColor))
            {
                for (int x = Width - 1; x >= 0; x -= GridStep)
                    g.DrawLine(grid, x, 0, x, Height);
                for (int y = Height - 1; y >= 0; y -= GridStep)
                    g.DrawLine(grid, 0, y, Width, y);
            }
            if (points.Count < 2)
                return;
            PointF[] line = new PointF[points.Count];
            for (int i = 0; i < points.Count; i++)
                line[i] = new PointF(Width - 1 - (points.Count - 1 - i) * GridStep, (Height - 1) * (1 - points[i] / 99f));
            using (Pen pen = new Pen(ForeColor, 2))
                g.DrawLines(pen, line);
        }
    }
}

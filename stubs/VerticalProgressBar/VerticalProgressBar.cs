// Stand-in for the third-party VerticalProgressBar control that YearlyClosing uses: a small working
// replacement with only the members the program sets. It fills from the bottom up.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VerticalProgressBar
{
    public enum BorderStyles { Classic }

    public enum Styles { Classic }

    public class VerticalProgressBar : Control
    {
        private int minimum = 0;
        private int maximum = 100;
        private int value = 0;
        private Color color = Color.SlateGray;

        public VerticalProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public BorderStyles BorderStyle { get; set; }

        public Styles Style { get; set; }

        public int Step { get; set; }

        public Color Color
        {
            get { return color; }
            set { color = value; Invalidate(); }
        }

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; Invalidate(); }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; Invalidate(); }
        }

        public int Value
        {
            get { return value; }
            set
            {
                this.value = Math.Max(minimum, Math.Min(maximum, value));
                Invalidate();
                Update();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            int span = maximum - minimum;
            int h = span <= 0 ? 0 : (int)((long)(r.Height - 2) * (value - minimum) / span);
            using (Brush b = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(b, 1, r.Height - 1 - h, r.Width - 2, h);
            }
            ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.SunkenOuter);
        }
    }
}

// Stands in for the DotNetBar control library. Written for uTube Grab Manager only, it implements
// just the types and members the program's forms and designer code use.
// ProgressBarX: a bar for Value (0 to 100), or a moving block in Marquee mode, with its Text on
// top when TextVisible is set.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class ProgressBarX : Control
    {
        private static readonly Color BarColor = Color.FromArgb(120, 200, 120);
        private readonly Timer _timer = new Timer();
        private int _value;
        private int _marqueeOffset;
        private bool _textVisible;
        private eProgressItemType _progressType;

        public ProgressBarX()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            _timer.Interval = 50;
            _timer.Tick += Timer_Tick;
        }

        public int Value
        {
            get { return _value; }
            set
            {
                // Value accepts only 0 to 100 here, and anything else throws. DotNetBar's
                // ProgressBarX has Minimum and Maximum properties that set the range, and this
                // stub has neither.
                if (value < 0 || value > 100)
                {
                    throw new ArgumentOutOfRangeException("value", value, "Value must be between 0 and 100.");
                }
                _value = value;
                Invalidate();
            }
        }

        public bool TextVisible
        {
            get { return _textVisible; }
            set
            {
                _textVisible = value;
                Invalidate();
            }
        }

        public eProgressItemType ProgressType
        {
            get { return _progressType; }
            set
            {
                _progressType = value;
                _marqueeOffset = 0;
                _timer.Enabled = value == eProgressItemType.Marquee;
                Invalidate();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            _marqueeOffset = (_marqueeOffset + 5) % (Width + Width / 4 + 1);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle inner = Rectangle.Inflate(ClientRectangle, -2, -2);
            g.FillRectangle(SystemBrushes.Window, ClientRectangle);

            Rectangle bar;
            if (_progressType == eProgressItemType.Marquee)
            {
                int blockWidth = inner.Width / 4;
                bar = new Rectangle(inner.X + _marqueeOffset - blockWidth, inner.Y, blockWidth, inner.Height);
                bar.Intersect(inner);
            }
            else
            {
                bar = new Rectangle(inner.X, inner.Y, inner.Width * _value / 100, inner.Height);
            }
            using (SolidBrush brush = new SolidBrush(BarColor))
            {
                g.FillRectangle(brush, bar);
            }
            g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);

            if (_textVisible)
            {
                TextRenderer.DrawText(g, Text, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter
                    | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            }
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

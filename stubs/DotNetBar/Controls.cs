// Stands in for the DotNetBar control library. Written for uTube Grab Manager only, it implements
// just the types and members the program's forms and designer code use.
// Buttons, labels, text boxes, list views and combo boxes: the standard Windows Forms controls
// plus the designer settings the program sets on them.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonX : Button
    {
        private bool _pressed;

        public eButtonColor ColorTable { get; set; }

        // Drawn here because Mono's standard button leaves no room for the text on the 15 and 16
        // pixel high caption bars the program makes of ButtonX.
        protected override void OnPaint(PaintEventArgs e)
        {
            Color bottom = _pressed ? Color.FromArgb(250, 190, 110) : SystemColors.Control;
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, Color.White, bottom, 90))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            if (Image != null)
            {
                e.Graphics.DrawImage(Image, (Width - Image.Width) / 2, (Height - Image.Height) / 2, Image.Width, Image.Height);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _pressed = e.Button == MouseButtons.Left;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }
    }

    public class LabelX : Label
    {
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class ControlBorder
    {
        public string Class { get; set; }
    }

    public class TextBoxX : TextBox
    {
        public ControlBorder Border { get; } = new ControlBorder();
    }

    public class ListViewEx : ListView
    {
        public ControlBorder Border { get; } = new ControlBorder();
    }

    // The designer makes these combos owner drawn, so each entry's text is drawn here.
    public class ComboBoxEx : ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}

namespace DevComponents.Editors
{
    public class ComboItem
    {
        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}

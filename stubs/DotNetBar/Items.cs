// Stands in for the DotNetBar control library. Written for uTube Grab Manager only, it implements
// just the types and members the program's forms and designer code use.
// ContextMenuBar: a right-click on a control registered with SetContextMenuEx shows the
// ButtonItem's sub items as a popup menu.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BaseItem : Component
    {
        public BaseItem()
        {
            Enabled = true;
        }

        public event EventHandler Click;

        public string Name { get; set; }

        public string Text { get; set; }

        public Image Image { get; set; }

        public bool Enabled { get; set; }

        public bool BeginGroup { get; set; }

        public List<BaseItem> SubItems { get; } = new List<BaseItem>();

        internal void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ButtonItem : BaseItem
    {
        public event EventHandler PopupShowing;

        public bool AutoExpandOnClick { get; set; }

        public int ImagePaddingHorizontal { get; set; }

        internal void RaisePopupShowing()
        {
            PopupShowing?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ContextMenuBar : Control, ISupportInitialize
    {
        private readonly Dictionary<Control, ButtonItem> _menus = new Dictionary<Control, ButtonItem>();
        private readonly ContextMenuStrip _strip = new ContextMenuStrip();

        public ContextMenuBar()
        {
            // The bar itself is never seen; only the popup menus it opens are.
            Visible = false;
        }

        public List<BaseItem> Items { get; } = new List<BaseItem>();

        public eDockSide DockSide { get; set; }

        public bool Stretch { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public void SetContextMenuEx(Control control, ButtonItem item)
        {
            if (!_menus.ContainsKey(control))
            {
                control.MouseUp += Control_MouseUp;
            }
            _menus[control] = item;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            ButtonItem item;
            if (e.Button != MouseButtons.Right || !_menus.TryGetValue(control, out item))
            {
                return;
            }

            // PopupShowing comes first so that the Enabled and Text values set by its handler
            // are the ones shown.
            item.RaisePopupShowing();
            _strip.Items.Clear();
            foreach (BaseItem subItem in item.SubItems)
            {
                if (subItem.BeginGroup && _strip.Items.Count > 0)
                {
                    _strip.Items.Add(new ToolStripSeparator());
                }
                BaseItem target = subItem;
                ToolStripMenuItem menuItem = new ToolStripMenuItem(subItem.Text, subItem.Image);
                menuItem.Enabled = subItem.Enabled;
                menuItem.Click += delegate { target.RaiseClick(); };
                _strip.Items.Add(menuItem);
            }
            if (_strip.Items.Count > 0)
            {
                _strip.Show(control, e.Location);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _strip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

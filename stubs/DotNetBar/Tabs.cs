// Stands in for the DotNetBar control library. Written for uTube Grab Manager only, it implements
// just the types and members the program's forms and designer code use.
// TabControl: a strip of tab headers across the top; clicking a header shows the panel attached
// to that tab.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 26;
        private int _selectedTabIndex;
        private Font _selectedTabFont;

        public TabControl()
        {
            Tabs = new TabItemCollection(this);
            _selectedTabFont = new Font(Font, FontStyle.Bold);
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public TabItemCollection Tabs { get; }

        /// <summary>
        /// This flag is only stored and nothing here reads it. In DotNetBar, setting CanReorderTabs
        /// lets the user drag tab headers into a new order; this stub has no dragging at all.
        /// </summary>
        public bool CanReorderTabs { get; set; }

        /// <summary>
        /// This property is only stored. In DotNetBar, TabLayoutType chooses how the tab headers
        /// are laid out, but this stub always draws one strip of headers sized to their text.
        /// </summary>
        public eTabLayoutType TabLayoutType { get; set; }

        public Font SelectedTabFont
        {
            get { return _selectedTabFont; }
            set
            {
                _selectedTabFont = value;
                Invalidate();
            }
        }

        public int SelectedTabIndex
        {
            get { return _selectedTabIndex; }
            set
            {
                _selectedTabIndex = value;
                RefreshTabs();
            }
        }

        public TabItem SelectedTab
        {
            get
            {
                if (_selectedTabIndex >= 0 && _selectedTabIndex < Tabs.Count)
                {
                    return Tabs[_selectedTabIndex];
                }
                return null;
            }
            set { SelectedTabIndex = Tabs.IndexOf(value); }
        }

        // The panels dock inside the area below the header strip.
        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(0, HeaderHeight, Width, Math.Max(0, Height - HeaderHeight)); }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            RefreshTabs();
        }

        // Shows the selected tab's panel and hides the panels of the other tabs.
        internal void RefreshTabs()
        {
            for (int i = 0; i < Tabs.Count; i++)
            {
                Control panel = Tabs[i].AttachedControl;
                if (panel != null)
                {
                    panel.Visible = i == _selectedTabIndex;
                }
            }
            Invalidate();
        }

        // The designer resumes layout without performing it, so the panels are docked here once
        // the control is first shown.
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            RefreshTabs();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = 0; i < Tabs.Count && e.Button == MouseButtons.Left; i++)
            {
                if (GetHeaderBounds(i).Contains(e.Location))
                {
                    SelectedTabIndex = i;
                    Tabs[i].RaiseClick();
                    return;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.FillRectangle(SystemBrushes.Control, 0, 0, Width, HeaderHeight);
            g.DrawLine(SystemPens.ControlDark, 0, HeaderHeight - 1, Width, HeaderHeight - 1);
            for (int i = 0; i < Tabs.Count; i++)
            {
                bool selected = i == _selectedTabIndex;
                Rectangle bounds = GetHeaderBounds(i);
                if (selected)
                {
                    bounds.Height++;
                }
                g.FillRectangle(selected ? SystemBrushes.Window : SystemBrushes.ControlLight, bounds);
                g.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width, bounds.Height - 1);
                TextRenderer.DrawText(g, Tabs[i].Text, selected ? _selectedTabFont : Font, bounds,
                    Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }

        private Rectangle GetHeaderBounds(int index)
        {
            int x = 2;
            for (int i = 0; i < index; i++)
            {
                x += GetHeaderWidth(i);
            }
            return new Rectangle(x, 3, GetHeaderWidth(index), HeaderHeight - 3);
        }

        private int GetHeaderWidth(int index)
        {
            return TextRenderer.MeasureText(Tabs[index].Text ?? "", _selectedTabFont).Width + 24;
        }
    }

    public class TabItemCollection : Collection<TabItem>
    {
        private readonly TabControl _owner;

        internal TabItemCollection(TabControl owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, TabItem item)
        {
            base.InsertItem(index, item);
            item.Owner = _owner;
            _owner.RefreshTabs();
        }
    }

    public class TabItem : Component
    {
        private Control _attachedControl;
        private string _text;

        public TabItem(IContainer container)
        {
            container.Add(this);
        }

        public event EventHandler Click;

        public string Name { get; set; }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                if (Owner != null)
                {
                    Owner.Invalidate();
                }
            }
        }

        public Control AttachedControl
        {
            get { return _attachedControl; }
            set
            {
                _attachedControl = value;
                if (Owner != null)
                {
                    Owner.RefreshTabs();
                }
            }
        }

        internal TabControl Owner { get; set; }

        internal void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class TabControlPanel : Panel
    {
        private TabItem _tabItem;

        public TabControlPanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public PanelStyle Style { get; } = new PanelStyle();

        public TabItem TabItem
        {
            get { return _tabItem; }
            set
            {
                _tabItem = value;
                if (value != null && value.AttachedControl == null)
                {
                    value.AttachedControl = this;
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color top = Style.BackColor1.Color;
            Color bottom = Style.BackColor2.Color.IsEmpty ? top : Style.BackColor2.Color;
            if (top.IsEmpty || Width == 0 || Height == 0)
            {
                base.OnPaintBackground(e);
            }
            else
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, top, bottom, Style.GradientAngle))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }

            if (Style.Border == eBorderType.SingleLine && !Style.BorderColor.Color.IsEmpty)
            {
                using (Pen pen = new Pen(Style.BorderColor.Color))
                {
                    int right = Width - 1;
                    int bottomY = Height - 1;
                    if ((Style.BorderSide & eBorderSide.Left) != 0)
                    {
                        e.Graphics.DrawLine(pen, 0, 0, 0, bottomY);
                    }
                    if ((Style.BorderSide & eBorderSide.Right) != 0)
                    {
                        e.Graphics.DrawLine(pen, right, 0, right, bottomY);
                    }
                    if ((Style.BorderSide & eBorderSide.Bottom) != 0)
                    {
                        e.Graphics.DrawLine(pen, 0, bottomY, right, bottomY);
                    }
                }
            }
        }
    }

    public class PanelStyle
    {
        public StyleColor BackColor1 { get; } = new StyleColor();

        public StyleColor BackColor2 { get; } = new StyleColor();

        public StyleColor BorderColor { get; } = new StyleColor();

        public eBorderType Border { get; set; }

        public eBorderSide BorderSide { get; set; }

        public int GradientAngle { get; set; }
    }

    public class StyleColor
    {
        public Color Color { get; set; }
    }
}

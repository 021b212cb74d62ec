// Stand-in for the tab control of DevComponents DotNetBar (commercial WinForms library, no package):
// TabControl draws a strip with one header per visible TabItem; clicking a header selects it, and the
// selected TabItem's AttachedControl (a TabControlPanel) is shown below the strip, the others hidden.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eTabStripStyle { Office2007Document }

    public enum eTabLayoutType { FixedWithNavigationBox }

    public enum eBorderType { SingleLine }

    [Flags]
    public enum eBorderSide { Left = 1, Right = 2, Bottom = 4 }

    public class ColorValue
    {
        public Color Color { get; set; }
    }

    /// <summary>Look of a tab panel, as the designers set it.</summary>
    public class TabPanelStyle
    {
        /// <summary>
        /// These colours, borders and gradient angle are kept but never painted. A TabControlPanel
        /// here is a plain Panel, while DotNetBar's panel draws its background and borders from its
        /// Style.
        /// </summary>
        public ColorValue BackColor1 { get; } = new ColorValue();
        public ColorValue BackColor2 { get; } = new ColorValue();
        public ColorValue BorderColor { get; } = new ColorValue();
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int GradientAngle { get; set; }
    }

    /// <summary>One tab: its header text and the control shown while it is selected.</summary>
    public class TabItem : Component
    {
        private Control attachedControl;
        private string text = "";
        private bool visible = true;

        public TabItem(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        internal TabControl Dono { get; set; }

        public string Name { get; set; }

        public event EventHandler Click;

        public Control AttachedControl
        {
            get { return attachedControl; }
            set { attachedControl = value; Atualizar(); }
        }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Atualizar(); }
        }

        /// <summary>A hidden tab has no header; if it was selected, the first visible tab is selected.</summary>
        public bool Visible
        {
            get { return visible; }
            set { visible = value; Atualizar(); }
        }

        internal void OnClick(EventArgs e)
        {
            if (Click != null) Click(this, e);
        }

        private void Atualizar()
        {
            if (Dono != null) Dono.AtualizarAbas();
        }
    }

    public class TabControlPanel : Panel
    {
        public TabPanelStyle Style { get; } = new TabPanelStyle();

        /// <summary>The tab that shows this panel (the tab's AttachedControl points back here).</summary>
        public TabItem TabItem { get; set; }
    }

    public class TabControl : Control, ISupportInitialize
    {
        private const int AlturaMinimaAbas = 22;
        private int selectedTabIndex = -1;
        private Font selectedTabFont;

        public TabControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw |
                ControlStyles.OptimizedDoubleBuffer, true);
            Tabs = new TabsCollection(this);
        }

        public TabsCollection Tabs { get; private set; }

        /// <summary>
        /// Animate, CanReorderTabs, CloseButtonVisible, KeyboardNavigationEnabled, Style and
        /// TabLayoutType are only stored and never read. This stub always draws plain
        /// system-coloured headers with no close button, navigation box, keyboard navigation or
        /// drag reordering, unlike DotNetBar's TabControl, which applies these settings.
        /// </summary>
        public bool Animate { get; set; }
        public bool CanReorderTabs { get; set; }
        public bool CloseButtonVisible { get; set; }
        public bool KeyboardNavigationEnabled { get; set; }
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }

        public Font SelectedTabFont
        {
            get { return selectedTabFont ?? Font; }
            set { selectedTabFont = value; PerformLayout(); Invalidate(); }
        }

        /// <summary>Index in Tabs of the selected tab (may be set before the tabs are added).</summary>
        public int SelectedTabIndex
        {
            get { return selectedTabIndex; }
            set { selectedTabIndex = value; AtualizarAbas(); }
        }

        private int AlturaAbas
        {
            get { return Math.Max(AlturaMinimaAbas, Math.Max(Font.Height, SelectedTabFont.Height) + 8); }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                int h = AlturaAbas;
                return new Rectangle(0, h, Width, Math.Max(0, Height - h));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            AtualizarAbas();
        }

        /// <summary>Shows the selected tab's panel, hides the others and redraws the headers.</summary>
        internal void AtualizarAbas()
        {
            if (selectedTabIndex >= 0 && selectedTabIndex < Tabs.Count && !Tabs[selectedTabIndex].Visible)
            {
                int visivel = -1;
                for (int i = 0; i < Tabs.Count && visivel < 0; i++)
                    if (Tabs[i].Visible) visivel = i;
                if (visivel >= 0) selectedTabIndex = visivel;
            }
            for (int i = 0; i < Tabs.Count; i++)
            {
                Control painel = Tabs[i].AttachedControl;
                if (painel == null) continue;
                bool mostrar = i == selectedTabIndex && Tabs[i].Visible;
                painel.Visible = mostrar;
                if (mostrar) painel.BringToFront();
            }
            Invalidate();
        }

        private List<KeyValuePair<int, Rectangle>> Cabecalhos()
        {
            List<KeyValuePair<int, Rectangle>> cabecalhos = new List<KeyValuePair<int, Rectangle>>();
            int x = 2, h = AlturaAbas;
            for (int i = 0; i < Tabs.Count; i++)
            {
                if (!Tabs[i].Visible) continue;
                int largura = TextRenderer.MeasureText(Tabs[i].Text, SelectedTabFont).Width + 16;
                cabecalhos.Add(new KeyValuePair<int, Rectangle>(i, new Rectangle(x, 2, largura, h - 2)));
                x += largura + 1;
            }
            return cabecalhos;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            foreach (KeyValuePair<int, Rectangle> cabecalho in Cabecalhos())
            {
                bool selecionada = cabecalho.Key == selectedTabIndex;
                Rectangle r = cabecalho.Value;
                e.Graphics.FillRectangle(selecionada ? SystemBrushes.Window : SystemBrushes.Control, r);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height);
                TextRenderer.DrawText(e.Graphics, Tabs[cabecalho.Key].Text, selecionada ? SelectedTabFont : Font, r,
                    SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            foreach (KeyValuePair<int, Rectangle> cabecalho in Cabecalhos())
            {
                if (!cabecalho.Value.Contains(e.Location)) continue;
                SelectedTabIndex = cabecalho.Key;
                Tabs[cabecalho.Key].OnClick(EventArgs.Empty);
                return;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            PerformLayout();
        }

        public class TabsCollection : Collection<TabItem>
        {
            private readonly TabControl dono;

            internal TabsCollection(TabControl dono)
            {
                this.dono = dono;
            }

            protected override void InsertItem(int index, TabItem item)
            {
                base.InsertItem(index, item);
                item.Dono = dono;
                dono.AtualizarAbas();
            }
        }
    }
}

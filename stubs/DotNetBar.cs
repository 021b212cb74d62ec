// Stand-in for DevComponents DotNetBar (commercial WinForms library, no package):
// plain WinForms classes with the members the project's code and designers use.
// Styling properties and enums are kept as plain values that change nothing on screen.
// The tab control is in DotNetBarTab.cs, the editors (IntegerInput, DateTimeInput) in DotNetBarEditors.cs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eButtonColor { BlueWithBackground, OrangeWithBackground }

    public enum eDotNetBarStyle { Office2007, StyleManagerControlled, Windows7 }

    public enum eColorSchemePart
    {
        None, BarBackground, BarBackground2, BarDockedBorder, ItemBackground, ItemBackground2,
        PanelBackground, PanelBackground2, PanelBorder, PanelText
    }

    public enum eStyleBorderType { Solid }

    public enum eCornerType { Square, Rounded }

    public enum eStyleTextAlignment { Near, Center }

    public enum eStyleBackgroundImage { Tile }

    public enum eImagePosition { Bottom }

    public enum eMenuVisibility { VisibleAlways }

    public enum eProgressItemType { Standard, Marquee }

    public enum eAlertAnimation { TopToBottom }

    public enum eOrientation { Vertical }

    /// <summary>Look of an element (background, borders, corners, text placement), as the designers set it.</summary>
    public class ElementStyle
    {
        /// <summary>
        /// ElementStyle here only stores values, and of all its properties only TextAlignment is
        /// ever read (by GroupPanel's caption); DotNetBar paints its controls from these settings,
        /// so borders, corners, colors and padding set by the designers change nothing on screen in
        /// this stub.
        /// </summary>
        public string Class { get; set; } = "";
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public Color BackColor { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public Color BorderColor { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingBottom { get; set; }
    }

    public class Office2007Form : Form
    {
        /// <summary>
        /// The forms end their dialogs with Dispose(); Mono then leaves the owner disabled, so a modal form is closed first.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Modal)
                Close();
            base.Dispose(disposing);
        }
    }

    /// <summary>Label whose text may carry simple markup (&lt;b&gt;, &lt;font color="#rrggbb"&gt;).</summary>
    public class LabelX : Label
    {
        private static readonly Regex Marcacao = new Regex("<[^>]+>");
        private static readonly Regex Cor = new Regex("color=\"?(#[0-9A-Fa-f]{6})");
        private StringAlignment alinhamento = StringAlignment.Near;

        public LabelX()
        {
            TextAlign = ContentAlignment.MiddleLeft;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public eImagePosition ImagePosition { get; set; }

        /// <summary>Horizontal placement of the text (the text is centred vertically).</summary>
        public StringAlignment TextAlignment
        {
            get { return alinhamento; }
            set
            {
                alinhamento = value;
                TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter
                    : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }

        /// <summary>
        /// Unlike DotNetBar, which formats each marked span on its own, this stub strips every tag
        /// and draws the whole text in one style: all of it bold when "&lt;b&gt;" appears anywhere,
        /// and all of it in the first color found.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            string texto = Text ?? "";
            if (texto.IndexOf('<') < 0)
            {
                base.OnPaint(e);
                return;
            }
            if (Image != null)
                e.Graphics.DrawImage(Image, new Point((Width - Image.Width) / 2, Height - Image.Height));
            Match cor = Cor.Match(texto);
            Color corTexto = cor.Success ? ColorTranslator.FromHtml(cor.Groups[1].Value) : ForeColor;
            using (Font fonte = new Font(Font, texto.Contains("<b>") ? FontStyle.Bold : Font.Style))
            {
                TextFormatFlags formato = TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak |
                    (alinhamento == StringAlignment.Center ? TextFormatFlags.HorizontalCenter
                    : alinhamento == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
                TextRenderer.DrawText(e.Graphics, Marcacao.Replace(texto, ""), fonte, ClientRectangle, corTexto, formato);
            }
        }
    }

    public class ButtonX : Button
    {
        private ToolTip dica;
        private string tooltip;

        public eButtonColor ColorTable { get; set; }

        /// <summary>Text shown when the mouse rests on the button.</summary>
        public string Tooltip
        {
            get { return tooltip; }
            set
            {
                tooltip = value;
                if (dica == null) dica = new ToolTip();
                dica.SetToolTip(this, value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && dica != null) dica.Dispose();
            base.Dispose(disposing);
        }
    }

    public class ItemPanel : Panel
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool ContainerControlProcessDialogKey { get; set; }
        public eOrientation LayoutOrientation { get; set; }
        public string LicenseKey { get; set; }
    }

    public class ControlContainerItem : Component
    {
        public string Name { get; set; }
        public bool AllowItemResize { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
        public bool ThemeAware { get; set; }
    }

    /// <summary>Balloon help for controls: the text (with its caption as title) shows while the mouse rests on the control.</summary>
    public class BalloonTip : Component
    {
        private readonly ToolTip dica = new ToolTip();
        private readonly Dictionary<Control, string> legendas = new Dictionary<Control, string>();
        private bool autoClose = true;
        private int autoCloseTimeOut = 5;

        public BalloonTip()
        {
            dica.IsBalloon = true;
            dica.Popup += (s, e) =>
            {
                string legenda;
                dica.ToolTipTitle = e.AssociatedControl != null && legendas.TryGetValue(e.AssociatedControl, out legenda) && legenda != null ? legenda : "";
            };
            AjustarTempo();
        }

        /// <summary>
        /// AlertAnimation, DefaultBalloonWidth and ShowCloseButton are only stored here, unlike
        /// DotNetBar, where they shape the balloon; this stub shows a WinForms balloon ToolTip
        /// instead, with the caption as its title.
        /// </summary>
        public eAlertAnimation AlertAnimation { get; set; }
        public int DefaultBalloonWidth { get; set; }
        public bool ShowCloseButton { get; set; }

        public bool AutoClose
        {
            get { return autoClose; }
            set { autoClose = value; AjustarTempo(); }
        }

        /// <summary>Seconds the balloon stays up when AutoClose is set.</summary>
        public int AutoCloseTimeOut
        {
            get { return autoCloseTimeOut; }
            set { autoCloseTimeOut = value; AjustarTempo(); }
        }

        public bool ShowAlways
        {
            get { return dica.ShowAlways; }
            set { dica.ShowAlways = value; }
        }

        public void SetBalloonCaption(Control control, string caption)
        {
            legendas[control] = caption;
        }

        public void SetBalloonText(Control control, string text)
        {
            dica.SetToolTip(control, text);
        }

        private void AjustarTempo()
        {
            dica.AutoPopDelay = autoClose ? Math.Min(autoCloseTimeOut * 1000, 32767) : 32767;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) dica.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// ButtonItem and RibbonTabItem add nothing to a WinForms ToolStripMenuItem in this stub,
    /// unlike DotNetBar, where they are its own item types with their own look and behavior.
    /// </summary>
    public class ButtonItem : ToolStripMenuItem
    {
    }

    public class RibbonTabItem : ToolStripMenuItem
    {
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>Panel with its Text drawn as a caption bar on top; the child controls sit in the area below it.</summary>
    public class GroupPanel : Panel
    {
        private Panel conteudo;

        public GroupPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// CanvasColor, ColorSchemeStyle, StyleMouseDown and StyleMouseOver are only stored, and
        /// the caption and border are always drawn in system colors, unlike DotNetBar, which styles
        /// the group from these values.
        /// </summary>
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();

        private int AlturaLegenda
        {
            get { return string.IsNullOrEmpty(Text) ? 0 : Font.Height + 6; }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                int h = AlturaLegenda;
                return new Rectangle(r.X + 1, r.Y + h + 1, Math.Max(0, r.Width - 2), Math.Max(0, r.Height - h - 2));
            }
        }

        /// <summary>The inner panel that holds the controls added to the group.</summary>
        private Panel Conteudo
        {
            get
            {
                if (conteudo == null)
                {
                    conteudo = new Panel();
                    conteudo.BackColor = Color.Transparent;
                    ((Colecao)Controls).AdicionarConteudo(conteudo);
                }
                return conteudo;
            }
        }

        /// <summary>
        /// The designers add the controls before they size the group, so the inner panel takes its
        /// size only now, with the anchors of its controls measured again against that size.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (conteudo == null || conteudo.Dock == DockStyle.Fill) return;
            AnchorStyles[] ancoras = new AnchorStyles[conteudo.Controls.Count];
            for (int i = 0; i < ancoras.Length; i++)
            {
                ancoras[i] = conteudo.Controls[i].Anchor;
                conteudo.Controls[i].Anchor = AnchorStyles.Top | AnchorStyles.Left;
            }
            conteudo.Bounds = DisplayRectangle;
            for (int i = 0; i < ancoras.Length; i++)
                conteudo.Controls[i].Anchor = ancoras[i];
            conteudo.Dock = DockStyle.Fill;
        }

        protected override ControlCollection CreateControlsInstance()
        {
            return new Colecao(this);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            PerformLayout();
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            PerformLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int h = AlturaLegenda;
            using (Pen borda = new Pen(SystemColors.ControlDark))
                e.Graphics.DrawRectangle(borda, 0, 0, Width - 1, Height - 1);
            if (h == 0) return;
            Rectangle legenda = new Rectangle(1, 1, Width - 2, h);
            using (Brush fundo = new SolidBrush(SystemColors.GradientActiveCaption))
                e.Graphics.FillRectangle(fundo, legenda);
            TextFormatFlags formato = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis |
                (Style.TextAlignment == eStyleTextAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            TextRenderer.DrawText(e.Graphics, Text, Font, legenda, SystemColors.ControlText, formato);
        }

        /// <summary>Sends the controls added to the group into the inner panel below the caption.</summary>
        private class Colecao : ControlCollection
        {
            private readonly GroupPanel dono;

            public Colecao(GroupPanel dono) : base(dono)
            {
                this.dono = dono;
            }

            internal void AdicionarConteudo(Control conteudo)
            {
                base.Add(conteudo);
            }

            public override void Add(Control value)
            {
                dono.Conteudo.Controls.Add(value);
            }
        }
    }

    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }

    public class CheckBoxX : CheckBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public object CheckValue { get; set; }
    }

    /// <summary>Combo box that draws its own items when the designer sets an owner-draw mode.</summary>
    public class ComboBoxEx : ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        /// <summary>
        /// The framework's ComboBox reselects its item when DisplayMember changes, raising SelectedIndexChanged with
        /// the new text; Mono's does not, so it is raised here.
        /// </summary>
        protected override void OnDisplayMemberChanged(EventArgs e)
        {
            base.OnDisplayMemberChanged(e);
            if (DataSource != null && SelectedIndex >= 0)
                OnSelectedIndexChanged(EventArgs.Empty);
        }
    }

    public class DataGridViewX : DataGridView
    {
    }

    public class ProgressBarX : ProgressBar
    {
        private eProgressItemType tipo;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        /// <summary>
        /// Style hides ProgressBar.Style and is only stored; the bar's real WinForms style follows
        /// ProgressType alone.
        /// </summary>
        public new eDotNetBarStyle Style { get; set; }

        /// <summary>Standard shows Value between Minimum and Maximum; Marquee shows endless motion.</summary>
        public eProgressItemType ProgressType
        {
            get { return tipo; }
            set
            {
                tipo = value;
                base.Style = value == eProgressItemType.Marquee ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
            }
        }
    }
}

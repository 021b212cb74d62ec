using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PriraRix.Aplicacao
{
    /// <summary>
    /// Formulario de filtro do relatorio Pagamentos
    /// </summary>
    public class frmRelFiltroPagamentosPessoas : DevComponents.DotNetBar.Office2007Form
    {
        #region [ Designer ]

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ButtonX btoExibir;
        private DevComponents.DotNetBar.ButtonX btoFechar;
        private DevComponents.DotNetBar.Controls.GroupPanel gplFiltros;
        private Label lblData;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtInicio;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtFim;
        private Label label4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboNome;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private CheckBox chkAPagar;
        private Label lblPermissao;
        private CheckedListBox chklPermissaoAcesso;
        private CheckedListBox chklPerfilAcesso;
        private Label lblPerfilAcesso;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Releases the components container only on an explicit dispose; base.Dispose runs in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds three stacked panels: a title panel, a filters panel and a button panel at the
        /// bottom. It also wires the Click and SelectedIndexChanged handlers that the rest of the
        /// form relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btoExibir = new DevComponents.DotNetBar.ButtonX();
            this.btoFechar = new DevComponents.DotNetBar.ButtonX();
            this.gplFiltros = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkAPagar = new System.Windows.Forms.CheckBox();
            this.lblData = new System.Windows.Forms.Label();
            this.dtInicio = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dtFim = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.label4 = new System.Windows.Forms.Label();
            this.cboNome = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.chklPermissaoAcesso = new System.Windows.Forms.CheckedListBox();
            this.lblPermissao = new System.Windows.Forms.Label();
            this.chklPerfilAcesso = new System.Windows.Forms.CheckedListBox();
            this.lblPerfilAcesso = new System.Windows.Forms.Label();
            this.groupPanel1.SuspendLayout();
            this.gplFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtInicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFim)).BeginInit();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupPanel1.BackColor = System.Drawing.Color.DimGray;
            this.groupPanel1.CanvasColor = System.Drawing.Color.Transparent;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.btoExibir);
            this.groupPanel1.Controls.Add(this.btoFechar);
            this.groupPanel1.Location = new System.Drawing.Point(5, 306);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(386, 34);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.Class = "";
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.Class = "";
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.Class = "";
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 75;
            // 
            // btoExibir
            // 
            this.btoExibir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoExibir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btoExibir.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btoExibir.Location = new System.Drawing.Point(196, 3);
            this.btoExibir.Name = "btoExibir";
            this.btoExibir.Size = new System.Drawing.Size(75, 23);
            this.btoExibir.TabIndex = 14;
            this.btoExibir.Text = "Exibir";
            this.btoExibir.Click += new System.EventHandler(this.btoExibir_Click);
            // 
            // btoFechar
            // 
            this.btoFechar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btoFechar.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btoFechar.Location = new System.Drawing.Point(296, 3);
            this.btoFechar.Name = "btoFechar";
            this.btoFechar.Size = new System.Drawing.Size(75, 23);
            this.btoFechar.TabIndex = 15;
            this.btoFechar.Text = "Sair";
            this.btoFechar.Click += new System.EventHandler(this.btoFechar_Click);
            // 
            // gplFiltros
            // 
            this.gplFiltros.CanvasColor = System.Drawing.SystemColors.Control;
            this.gplFiltros.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gplFiltros.Controls.Add(this.chklPerfilAcesso);
            this.gplFiltros.Controls.Add(this.lblPerfilAcesso);
            this.gplFiltros.Controls.Add(this.chklPermissaoAcesso);
            this.gplFiltros.Controls.Add(this.lblPermissao);
            this.gplFiltros.Controls.Add(this.chkAPagar);
            this.gplFiltros.Controls.Add(this.lblData);
            this.gplFiltros.Controls.Add(this.dtInicio);
            this.gplFiltros.Controls.Add(this.dtFim);
            this.gplFiltros.Controls.Add(this.label4);
            this.gplFiltros.Controls.Add(this.cboNome);
            this.gplFiltros.Location = new System.Drawing.Point(5, 74);
            this.gplFiltros.Name = "gplFiltros";
            this.gplFiltros.Size = new System.Drawing.Size(386, 226);
            // 
            // 
            // 
            this.gplFiltros.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gplFiltros.Style.BackColorGradientAngle = 90;
            this.gplFiltros.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gplFiltros.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gplFiltros.Style.BorderBottomWidth = 1;
            this.gplFiltros.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gplFiltros.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gplFiltros.Style.BorderLeftWidth = 1;
            this.gplFiltros.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gplFiltros.Style.BorderRightWidth = 1;
            this.gplFiltros.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gplFiltros.Style.BorderTopWidth = 1;
            this.gplFiltros.Style.Class = "";
            this.gplFiltros.Style.CornerDiameter = 4;
            this.gplFiltros.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gplFiltros.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gplFiltros.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gplFiltros.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gplFiltros.StyleMouseDown.Class = "";
            this.gplFiltros.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gplFiltros.StyleMouseOver.Class = "";
            this.gplFiltros.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gplFiltros.TabIndex = 74;
            // 
            // chkAPagar
            // 
            this.chkAPagar.AutoSize = true;
            this.chkAPagar.BackColor = System.Drawing.Color.Transparent;
            this.chkAPagar.Location = new System.Drawing.Point(118, 202);
            this.chkAPagar.Name = "chkAPagar";
            this.chkAPagar.Size = new System.Drawing.Size(64, 17);
            this.chkAPagar.TabIndex = 206;
            this.chkAPagar.Text = "A Pagar";
            this.chkAPagar.UseVisualStyleBackColor = false;
            // 
            // lblData
            // 
            this.lblData.BackColor = System.Drawing.Color.Transparent;
            this.lblData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblData.Location = new System.Drawing.Point(3, 36);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(72, 20);
            this.lblData.TabIndex = 198;
            this.lblData.Text = "Data:";
            this.lblData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtInicio
            // 
            // 
            // 
            // 
            this.dtInicio.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtInicio.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtInicio.ButtonDropDown.Visible = true;
            this.dtInicio.CustomFormat = "dd/MM/yyyy hh:mm";
            this.dtInicio.Format = DevComponents.Editors.eDateTimePickerFormat.Long;
            this.dtInicio.IsPopupCalendarOpen = false;
            // 
            // 
            // 
            this.dtInicio.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtInicio.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dtInicio.MonthCalendar.BackgroundStyle.Class = "";
            this.dtInicio.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dtInicio.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtInicio.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtInicio.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtInicio.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtInicio.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtInicio.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtInicio.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dtInicio.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtInicio.MonthCalendar.DisplayMonth = new System.DateTime(2011, 7, 1, 0, 0, 0, 0);
            this.dtInicio.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtInicio.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtInicio.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtInicio.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtInicio.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtInicio.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dtInicio.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtInicio.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dtInicio.Location = new System.Drawing.Point(118, 36);
            this.dtInicio.Name = "dtInicio";
            this.dtInicio.Size = new System.Drawing.Size(125, 20);
            this.dtInicio.TabIndex = 1;
            this.dtInicio.Value = new System.DateTime(2011, 9, 6, 0, 0, 0, 0);
            // 
            // dtFim
            // 
            // 
            // 
            // 
            this.dtFim.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtFim.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtFim.ButtonDropDown.Visible = true;
            this.dtFim.CustomFormat = "dd/MM/yyyy hh:mm";
            this.dtFim.Format = DevComponents.Editors.eDateTimePickerFormat.Long;
            this.dtFim.IsPopupCalendarOpen = false;
            // 
            // 
            // 
            this.dtFim.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtFim.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dtFim.MonthCalendar.BackgroundStyle.Class = "";
            this.dtFim.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dtFim.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtFim.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtFim.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtFim.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtFim.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtFim.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtFim.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dtFim.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtFim.MonthCalendar.DisplayMonth = new System.DateTime(2011, 7, 1, 0, 0, 0, 0);
            this.dtFim.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtFim.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtFim.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtFim.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtFim.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtFim.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dtFim.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtFim.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dtFim.Location = new System.Drawing.Point(251, 36);
            this.dtFim.Name = "dtFim";
            this.dtFim.Size = new System.Drawing.Size(125, 20);
            this.dtFim.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(3, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 18);
            this.label4.TabIndex = 195;
            this.label4.Text = "Nome:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboNome
            // 
            this.cboNome.AllowDrop = true;
            this.cboNome.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboNome.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboNome.DisplayMember = "Text";
            this.cboNome.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboNome.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNome.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboNome.FormattingEnabled = true;
            this.cboNome.IntegralHeight = false;
            this.cboNome.ItemHeight = 14;
            this.cboNome.Location = new System.Drawing.Point(118, 8);
            this.cboNome.Name = "cboNome";
            this.cboNome.Size = new System.Drawing.Size(258, 20);
            this.cboNome.TabIndex = 0;
            this.cboNome.SelectedIndexChanged += new System.EventHandler(this.cboNome_SelectedIndexChanged);
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.labelX1);
            this.groupPanel2.Location = new System.Drawing.Point(5, 2);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(386, 66);
            // 
            // 
            // 
            this.groupPanel2.Style.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.Class = "";
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel2.StyleMouseDown.Class = "";
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel2.StyleMouseOver.Class = "";
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 73;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.Image = global::PriraRix.Properties.Resources.CreditoRela;
            this.labelX1.Location = new System.Drawing.Point(4, -2);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(362, 64);
            this.labelX1.TabIndex = 12;
            this.labelX1.Text = "<b>Relatório de Pagamentos</b>";
            // 
            // chklPermissaoAcesso
            // 
            this.chklPermissaoAcesso.FormattingEnabled = true;
            this.chklPermissaoAcesso.Location = new System.Drawing.Point(118, 62);
            this.chklPermissaoAcesso.Name = "chklPermissaoAcesso";
            this.chklPermissaoAcesso.Size = new System.Drawing.Size(125, 64);
            this.chklPermissaoAcesso.TabIndex = 209;
            this.chklPermissaoAcesso.SelectedIndexChanged += new System.EventHandler(this.chklPermissaoAcesso_SelectedIndexChanged);
            // 
            // lblPermissao
            // 
            this.lblPermissao.BackColor = System.Drawing.Color.Transparent;
            this.lblPermissao.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPermissao.Location = new System.Drawing.Point(3, 63);
            this.lblPermissao.Name = "lblPermissao";
            this.lblPermissao.Size = new System.Drawing.Size(115, 18);
            this.lblPermissao.TabIndex = 208;
            this.lblPermissao.Text = "Permissão de Acesso:";
            this.lblPermissao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chklPerfilAcesso
            // 
            this.chklPerfilAcesso.FormattingEnabled = true;
            this.chklPerfilAcesso.Location = new System.Drawing.Point(118, 132);
            this.chklPerfilAcesso.Name = "chklPerfilAcesso";
            this.chklPerfilAcesso.Size = new System.Drawing.Size(125, 64);
            this.chklPerfilAcesso.TabIndex = 211;
            this.chklPerfilAcesso.SelectedIndexChanged += new System.EventHandler(this.chklPerfilAcesso_SelectedIndexChanged);
            // 
            // lblPerfilAcesso
            // 
            this.lblPerfilAcesso.BackColor = System.Drawing.Color.Transparent;
            this.lblPerfilAcesso.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPerfilAcesso.Location = new System.Drawing.Point(3, 133);
            this.lblPerfilAcesso.Name = "lblPerfilAcesso";
            this.lblPerfilAcesso.Size = new System.Drawing.Size(115, 18);
            this.lblPerfilAcesso.TabIndex = 210;
            this.lblPerfilAcesso.Text = "Perfil de Acesso:";
            this.lblPerfilAcesso.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmRelFiltroPagamentosPessoas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 347);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.gplFiltros);
            this.Controls.Add(this.groupPanel2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRelFiltroPagamentosPessoas";
            this.ShowIcon = false;
            this.groupPanel1.ResumeLayout(false);
            this.gplFiltros.ResumeLayout(false);
            this.gplFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtInicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFim)).EndInit();
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Inicializa a instancia da form
        /// </summary>
        /// <param name="frm"></param>
        public frmRelFiltroPagamentosPessoas(Form frm)
        {
            // Looks for an open MDI child with this form's Name. If one is found, it is restored
            // and brought forward, and this instance is disposed before InitializeComponent runs,
            // so the caller gets back a disposed, never-shown form.
            foreach (Form x in from Form a in frm.MdiChildren where a.Name == "frmRelFiltroPagamentosPessoas" select a)
            {//verifica se a tela ja existe na mdi, se existe, traz para frente e restaura
                x.BringToFront();
                x.WindowState = FormWindowState.Normal;
                base.Dispose();
                return;
            }
            //carrega o design
            InitializeComponent();
            Icon = null;
            //atribui formato dd/MM/yyyy as propriedades CustomFormat
            dtFim.CustomFormat = "dd/MM/yyyy";
            dtInicio.CustomFormat = "dd/MM/yyyy";
            //atribui data inicio o primeiro dia do mês atual e data fim a data atual
            dtInicio.Value = new DateTime(DateTime.Now.AddDays(-1).Year, DateTime.Now.AddDays(-1).Month, 1);
            // The start date set just above uses yesterday's year and month. On 15 March it starts
            // at 1 March, but on 1 March yesterday is 28 February, so it starts at 1 February. The
            // end date keeps the current time of day.
            dtFim.Value = DateTime.Now;
            //acerto de MDI
            MdiParent = frm;
            //exibe o formulario
            Show();
            // MdiParent must be set before Show. DoEvents lets the window paint before
            // CarregarCombo runs its queries.
            Application.DoEvents();
            //preenche o combo
            CarregarCombo();
        }
        /// <summary>
        /// Carrega o combo com os nomes cadastrados
        /// </summary>
        private void CarregarCombo()
        {
            #region [ Permissoes ]
            //carrega o combo box de permissões de acesso
            chklPermissaoAcesso.CheckOnClick = true;
            chklPermissaoAcesso.Items.Clear();
            chklPermissaoAcesso.Items.Add("Todos", false);
            chklPermissaoAcesso.Items.AddRange(Negocios.clsPermissoesAcesso.PermissoesAcesso);

            //carrega o combo box de perfil

            chklPerfilAcesso.CheckOnClick = true;
            chklPerfilAcesso.Items.Clear();
            chklPerfilAcesso.Items.Add("Todos", false);

            Negocios.clsPerfilPessoas perfil = new Negocios.clsPerfilPessoas();

            // The result of Consultar is cast to List, so any other return type throws
            // InvalidCastException here.
            List<Negocios.clsPerfilPessoas> list = (List<Negocios.clsPerfilPessoas>)perfil.Consultar();    

            for (int a2 = 0; a2 < list.Count; a2++)
            {
                // Profile list[a2] sits at index a2+1. btoExibir_Click maps that index back
                // through CodigoPerfilPessoas.
                chklPerfilAcesso.Items.Add(list[a2].Descricao); ;
            }

            #endregion
            //preenche o combo com os nomes de pessoas da base de dados
            cboNome.DataSource = new Negocios.Pessoas().Listar();
            // ValueMember makes SelectedValue the person's Codigo, which btoExibir_Click casts to
            // Int32.
            cboNome.DisplayMember = "Nome";
            cboNome.ValueMember = "Codigo";

            // By default the first real profile is checked, if there is one.
            if (chklPerfilAcesso.Items.Count > 1)
                chklPerfilAcesso.SetItemChecked(1, true);
            // Permission index 3 is checked without a count test, so fewer than three entries in
            // PermissoesAcesso makes SetItemChecked throw.
            chklPermissaoAcesso.SetItemChecked(3, true);
        }
        /// <summary>
        /// Fecha a tela de filtro
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btoFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Filtra os pagamentos de acordo com os parametros selecionados e envia para um visualizador de relatorios
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btoExibir_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> intListPermissoes = new List<int>();

                List<int> intListPerfil = new List<int>();

                Negocios.clsRelatorioPagamentos ClassParams = new Negocios.clsRelatorioPagamentos();

                if (cboNome.Text == "<Todos>")
                {
                    for (int a = 1; a < chklPermissaoAcesso.Items.Count; a++)
                    {
                        if (chklPermissaoAcesso.GetItemChecked(a))
                        {
                            intListPermissoes.Add(a);
                        }
                    }

                    if (intListPermissoes.Count == 0)
                    {
                        MessageTop.Show("É necessário selecionar pelo menos uma Permissão de Acesso.", "Informação", MessageTop.Tipo.ok, this);
                        return;
                    }

                    for (int a = 1; a < chklPerfilAcesso.Items.Count; a++)
                    {
                        if (chklPerfilAcesso.GetItemChecked(a))
                        {
                            // Profiles are converted from their list index to a code, unlike
                            // permissions.
                            intListPerfil.Add(ClassParams.CodigoPerfilPessoas(a));
                        }
                    }

                    if (intListPerfil.Count == 0)
                    {
                        MessageTop.Show("É necessário selecionar pelo menos um Perfil de Acesso.", "Informação", MessageTop.Tipo.ok, this);
                        return;
                    }
                }

                // The unboxing cast needs SelectedValue to be an Int32. A null value, such as an
                // empty list, throws, and the catch below reports it.
                ClassParams.CodPessoa = (Int32)cboNome.SelectedValue;

                // An identity projection, so v holds the rows exactly as ListarPagamentos returns
                // them, filtered between the two picker values.
                var v = from a in ClassParams.ListarPagamentos(dtInicio.Value, dtFim.Value, intListPermissoes, intListPerfil, chkAPagar.Checked)
                        select a;

                frmVisualizarRelatorio td = new frmVisualizarRelatorio(v, Negocios.Relatorio.Pagamentos, this);
            }
            catch (Exception ex)
            {
                // Every failure, including the casts above, ends as a message box titled with the
                // report name.
                MessageTop.Show(ex.Message, "Relatório Pagamentos", MessageTop.Tipo.ok, this);
            }
        }

        private void cboNome_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For a single person, chkAPagar is only hidden, not cleared, so its last checked
            // state is still passed to ListarPagamentos.
            if (cboNome.Text != "<Todos>")
            {
                chkAPagar.Visible = false;
                DesmarcarTodoschk(ref chklPerfilAcesso);
                DesmarcarTodoschk(ref chklPermissaoAcesso);
                chklPermissaoAcesso.Enabled = false;
                chklPerfilAcesso.Enabled = false;
            }
            else
            {
                chklPermissaoAcesso.Enabled = true;
                chklPerfilAcesso.Enabled = true;
                chkAPagar.Visible = true;
            }
        }

        private void MarcarTodoschk(ref CheckedListBox chkList)
        {
            for (int a = 0; a < chkList.Items.Count; a++)
            {
                chkList.SetItemChecked(a, true);
            }
        }

        /// <summary>
        /// Clears every item, index 0 included.
        /// </summary>
        private void DesmarcarTodoschk(ref CheckedListBox chkList)
        {
            for (int a = 0; a < chkList.Items.Count; a++)
            {
                chkList.SetItemChecked(a, false);
            }
        }

        private void chklPermissaoAcesso_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (chklPermissaoAcesso.SelectedIndex == 0)
            {
                if (chklPermissaoAcesso.GetItemChecked(0))
                {
                    MarcarTodoschk(ref chklPermissaoAcesso);
                }
                else
                {
                    DesmarcarTodoschk(ref chklPermissaoAcesso);
                }
            }
            else
            {
                chklPermissaoAcesso.SetItemChecked(0, false);
            }
            Application.DoEvents();
        }

        private void chklPerfilAcesso_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (chklPerfilAcesso.SelectedIndex == 0)
            {
                if (chklPerfilAcesso.GetItemChecked(0))
                {
                    MarcarTodoschk(ref chklPerfilAcesso);
                }
                else
                {
                    DesmarcarTodoschk(ref chklPerfilAcesso);
                }
            }
            else
            {
                chklPerfilAcesso.SetItemChecked(0, false);
            }
            Application.DoEvents();
        }
    }
}

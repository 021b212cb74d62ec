namespace PriraRix.Aplicacao
{
    partial class frmPessoasPagamentos
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gplPagamentos = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblPagamentos = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btoSalvarPag = new DevComponents.DotNetBar.ButtonX();
            this.btoSairPag = new DevComponents.DotNetBar.ButtonX();
            this.gpbDados = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dtiDataHora = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.txtValor = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblValor = new System.Windows.Forms.Label();
            this.txtObservacao = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDatahora = new System.Windows.Forms.Label();
            this.lblObservacao = new System.Windows.Forms.Label();
            this.gplPagamentos.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.gpbDados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtiDataHora)).BeginInit();
            this.SuspendLayout();
            // gplPagamentos
            this.gplPagamentos.CanvasColor = System.Drawing.SystemColors.Control;
            this.gplPagamentos.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gplPagamentos.Controls.Add(this.lblPagamentos);
            this.gplPagamentos.Location = new System.Drawing.Point(4, 6);
            this.gplPagamentos.Name = "gplPagamentos";
            this.gplPagamentos.Size = new System.Drawing.Size(277, 66);
            this.gplPagamentos.Style.BackColor = System.Drawing.Color.FromArgb(194, ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.gplPagamentos.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gplPagamentos.Style.BackColorGradientAngle = 90;
            this.gplPagamentos.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gplPagamentos.Style.BorderBottomWidth = 1;
            this.gplPagamentos.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gplPagamentos.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gplPagamentos.Style.BorderLeftWidth = 1;
            this.gplPagamentos.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gplPagamentos.Style.BorderRightWidth = 1;
            this.gplPagamentos.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gplPagamentos.Style.BorderTopWidth = 1;
            this.gplPagamentos.Style.Class = "";
            this.gplPagamentos.Style.CornerDiameter = 4;
            this.gplPagamentos.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gplPagamentos.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gplPagamentos.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gplPagamentos.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gplPagamentos.StyleMouseDown.Class = "";
            this.gplPagamentos.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gplPagamentos.StyleMouseOver.Class = "";
            this.gplPagamentos.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gplPagamentos.TabIndex = 3;
            // lblPagamentos
            this.lblPagamentos.BackgroundStyle.Class = "";
            this.lblPagamentos.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPagamentos.BackColor = System.Drawing.Color.Transparent;
            this.lblPagamentos.Font = new System.Drawing.Font("HandelGothic BT", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPagamentos.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblPagamentos.Image = global::PriraRix.Properties.Resources.pagamento2;
            this.lblPagamentos.Location = new System.Drawing.Point(-3, 0);
            this.lblPagamentos.Name = "lblPagamentos";
            this.lblPagamentos.Size = new System.Drawing.Size(263, 64);
            this.lblPagamentos.TabIndex = 9;
            this.lblPagamentos.Text = " Pagamentos";
            // groupPanel1
            this.groupPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupPanel1.BackColor = System.Drawing.Color.DimGray;
            this.groupPanel1.CanvasColor = System.Drawing.Color.Transparent;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.btoSalvarPag);
            this.groupPanel1.Controls.Add(this.btoSairPag);
            this.groupPanel1.Location = new System.Drawing.Point(4, 276);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(277, 33);
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(194, ((int)(((byte)(217)))), ((int)(((byte)(247)))));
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
            this.groupPanel1.StyleMouseDown.Class = "";
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.Class = "";
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 153;
            // btoSalvarPag
            this.btoSalvarPag.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoSalvarPag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btoSalvarPag.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btoSalvarPag.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btoSalvarPag.Location = new System.Drawing.Point(96, 3);
            this.btoSalvarPag.Name = "btoSalvarPag";
            this.btoSalvarPag.Size = new System.Drawing.Size(80, 23);
            this.btoSalvarPag.TabIndex = 4;
            this.btoSalvarPag.Text = "Salvar";
            this.btoSalvarPag.Click += new System.EventHandler(this.btoSalvarPag_Click);
            // btoSairPag
            this.btoSairPag.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoSairPag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btoSairPag.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btoSairPag.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btoSairPag.Location = new System.Drawing.Point(182, 3);
            this.btoSairPag.Name = "btoSairPag";
            this.btoSairPag.Size = new System.Drawing.Size(80, 23);
            this.btoSairPag.TabIndex = 5;
            this.btoSairPag.Text = "Sair";
            this.btoSairPag.Click += new System.EventHandler(this.btoSairPag_Click);
            // gpbDados
            this.gpbDados.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpbDados.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpbDados.Controls.Add(this.dtiDataHora);
            this.gpbDados.Controls.Add(this.txtValor);
            this.gpbDados.Controls.Add(this.lblValor);
            this.gpbDados.Controls.Add(this.txtObservacao);
            this.gpbDados.Controls.Add(this.lblDatahora);
            this.gpbDados.Controls.Add(this.lblObservacao);
            this.gpbDados.Location = new System.Drawing.Point(4, 78);
            this.gpbDados.Name = "gpbDados";
            this.gpbDados.Size = new System.Drawing.Size(277, 190);
            this.gpbDados.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpbDados.Style.BackColorGradientAngle = 90;
            this.gpbDados.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpbDados.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbDados.Style.BorderBottomWidth = 1;
            this.gpbDados.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpbDados.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbDados.Style.BorderLeftWidth = 1;
            this.gpbDados.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbDados.Style.BorderRightWidth = 1;
            this.gpbDados.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbDados.Style.BorderTopWidth = 1;
            this.gpbDados.Style.Class = "";
            this.gpbDados.Style.CornerDiameter = 4;
            this.gpbDados.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpbDados.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpbDados.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpbDados.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpbDados.StyleMouseDown.Class = "";
            this.gpbDados.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbDados.StyleMouseOver.Class = "";
            this.gpbDados.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbDados.TabIndex = 0;
            // dtiDataHora
            this.dtiDataHora.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtiDataHora.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiDataHora.ButtonDropDown.Visible = true;
            this.dtiDataHora.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dtiDataHora.IsPopupCalendarOpen = false;
            this.dtiDataHora.Location = new System.Drawing.Point(73, 31);
            this.dtiDataHora.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dtiDataHora.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dtiDataHora.MonthCalendar.BackgroundStyle.Class = "";
            this.dtiDataHora.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiDataHora.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground2;
            this.dtiDataHora.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiDataHora.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.dtiDataHora.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtiDataHora.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtiDataHora.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtiDataHora.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dtiDataHora.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiDataHora.MonthCalendar.DisplayMonth = new System.DateTime(2011, 7, 1, 0, 0, 0, 0);
            this.dtiDataHora.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtiDataHora.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dtiDataHora.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtiDataHora.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiDataHora.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtiDataHora.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dtiDataHora.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiDataHora.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dtiDataHora.Name = "dtiDataHora";
            this.dtiDataHora.Size = new System.Drawing.Size(195, 20);
            this.dtiDataHora.TabIndex = 168;
            // txtValor
            this.txtValor.Border.Class = "TextBoxBorder";
            this.txtValor.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtValor.Location = new System.Drawing.Point(73, 5);
            this.txtValor.MaxLength = 10;
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new System.Drawing.Size(195, 20);
            this.txtValor.TabIndex = 1;
            this.txtValor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValor_KeyPress);
            this.txtValor.TextChanged += new System.EventHandler(this.txtValor_TextChanged);
            // lblValor
            this.lblValor.BackColor = System.Drawing.Color.Transparent;
            this.lblValor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblValor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblValor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblValor.Location = new System.Drawing.Point(2, 5);
            this.lblValor.Name = "lblValor";
            this.lblValor.Size = new System.Drawing.Size(37, 20);
            this.lblValor.TabIndex = 167;
            this.lblValor.Text = "Valor:";
            this.lblValor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // txtObservacao
            this.txtObservacao.Border.Class = "TextBoxBorder";
            this.txtObservacao.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtObservacao.Location = new System.Drawing.Point(73, 60);
            this.txtObservacao.MaxLength = 255;
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.Size = new System.Drawing.Size(195, 119);
            this.txtObservacao.TabIndex = 3;
            // lblDatahora
            this.lblDatahora.BackColor = System.Drawing.Color.Transparent;
            this.lblDatahora.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblDatahora.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDatahora.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDatahora.Location = new System.Drawing.Point(2, 31);
            this.lblDatahora.Name = "lblDatahora";
            this.lblDatahora.Size = new System.Drawing.Size(61, 20);
            this.lblDatahora.TabIndex = 166;
            this.lblDatahora.Text = "Data:";
            this.lblDatahora.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblObservacao
            this.lblObservacao.BackColor = System.Drawing.Color.Transparent;
            this.lblObservacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblObservacao.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblObservacao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblObservacao.Location = new System.Drawing.Point(2, 60);
            this.lblObservacao.Name = "lblObservacao";
            this.lblObservacao.Size = new System.Drawing.Size(73, 20);
            this.lblObservacao.TabIndex = 165;
            this.lblObservacao.Text = "Observação:";
            this.lblObservacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // frmPessoasPagamentos
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(285, 312);
            this.Controls.Add(this.gpbDados);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.gplPagamentos);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPessoasPagamentos";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmPessoasPagamentos_Shown);
            this.gplPagamentos.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.gpbDados.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtiDataHora)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel gplPagamentos;
        private DevComponents.DotNetBar.LabelX lblPagamentos;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ButtonX btoSalvarPag;
        private DevComponents.DotNetBar.ButtonX btoSairPag;
        private DevComponents.DotNetBar.Controls.GroupPanel gpbDados;
        private DevComponents.DotNetBar.Controls.TextBoxX txtValor;
        private System.Windows.Forms.Label lblValor;
        private DevComponents.DotNetBar.Controls.TextBoxX txtObservacao;
        private System.Windows.Forms.Label lblDatahora;
        private System.Windows.Forms.Label lblObservacao;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtiDataHora;


    }
}

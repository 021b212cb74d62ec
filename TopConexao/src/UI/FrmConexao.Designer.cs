namespace TopConexao.UI
{
    partial class FrmConexao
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConexao));
            this.btoSair = new DevComponents.DotNetBar.ButtonX();
            this.tabBanco = new DevComponents.DotNetBar.TabControl();
            this.tabPainelBanco = new DevComponents.DotNetBar.TabControlPanel();
            this.gpbSQLServer = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkAutenticacaoConect = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtSenha = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.txtUsuario = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.TxtDname = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblServidor = new DevComponents.DotNetBar.LabelX();
            this.txtServidor = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.gpbBancoSQLite = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkCriarBaseSQlite = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnBuscarBanco = new DevComponents.DotNetBar.ButtonX();
            this.lblCaminho = new DevComponents.DotNetBar.LabelX();
            this.txtCaminhoBanco = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabAcessaDados = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabCriarSqlServer = new DevComponents.DotNetBar.TabControlPanel();
            this.gpbCriarSqlServer = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkAutenticacaoCriar = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtSenhaCriar = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.txtUsuarioCriar = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.txtBancoCriar = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.txtServidorCriar = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.tab = new DevComponents.DotNetBar.TabItem(this.components);
            this.groupBotoes = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btoSalvar = new DevComponents.DotNetBar.ButtonX();
            this.btoCriarBase = new DevComponents.DotNetBar.ButtonX();
            this.gpbEscolhaBanco = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbSQLServer = new System.Windows.Forms.RadioButton();
            this.rbdSQLite = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabBanco)).BeginInit();
            this.tabBanco.SuspendLayout();
            this.tabPainelBanco.SuspendLayout();
            this.gpbSQLServer.SuspendLayout();
            this.gpbBancoSQLite.SuspendLayout();
            this.tabCriarSqlServer.SuspendLayout();
            this.gpbCriarSqlServer.SuspendLayout();
            this.groupBotoes.SuspendLayout();
            this.gpbEscolhaBanco.SuspendLayout();
            this.SuspendLayout();
            // 
            // btoSair
            // 
            this.btoSair.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btoSair.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btoSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btoSair.Location = new System.Drawing.Point(244, 4);
            this.btoSair.Name = "btoSair";
            this.btoSair.Size = new System.Drawing.Size(75, 23);
            this.btoSair.TabIndex = 5;
            this.btoSair.Tag = "27";
            this.btoSair.Text = "Sair";
            this.btoSair.Click += new System.EventHandler(this.btoSair_Click);
            // 
            // tabBanco
            // 
            this.tabBanco.Animate = false;
            this.tabBanco.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabBanco.CanReorderTabs = false;
            this.tabBanco.CloseButtonVisible = true;
            this.tabBanco.Controls.Add(this.tabPainelBanco);
            this.tabBanco.Controls.Add(this.tabCriarSqlServer);
            this.tabBanco.KeyboardNavigationEnabled = false;
            this.tabBanco.Location = new System.Drawing.Point(3, 58);
            this.tabBanco.Name = "tabBanco";
            this.tabBanco.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabBanco.SelectedTabIndex = 0;
            this.tabBanco.Size = new System.Drawing.Size(345, 208);
            this.tabBanco.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tabBanco.TabIndex = 0;
            this.tabBanco.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabBanco.Tabs.Add(this.tabAcessaDados);
            this.tabBanco.Tabs.Add(this.tab);
            this.tabBanco.Text = "tabControl1";
            this.tabBanco.Click += new System.EventHandler(this.tabBanco_Click);
            // 
            // tabPainelBanco
            // 
            this.tabPainelBanco.Controls.Add(this.gpbBancoSQLite);
            this.tabPainelBanco.Controls.Add(this.gpbSQLServer);
            this.tabPainelBanco.Location = new System.Drawing.Point(0, 22);
            this.tabPainelBanco.Name = "tabPainelBanco";
            this.tabPainelBanco.Padding = new System.Windows.Forms.Padding(1);
            this.tabPainelBanco.Size = new System.Drawing.Size(345, 185);
            this.tabPainelBanco.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabPainelBanco.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabPainelBanco.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabPainelBanco.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabPainelBanco.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabPainelBanco.Style.GradientAngle = 90;
            this.tabPainelBanco.TabIndex = 1;
            this.tabPainelBanco.TabItem = this.tabAcessaDados;
            this.tabPainelBanco.Tag = "";
            // 
            // gpbSQLServer
            // 
            this.gpbSQLServer.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpbSQLServer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpbSQLServer.Controls.Add(this.chkAutenticacaoConect);
            this.gpbSQLServer.Controls.Add(this.txtSenha);
            this.gpbSQLServer.Controls.Add(this.labelX5);
            this.gpbSQLServer.Controls.Add(this.txtUsuario);
            this.gpbSQLServer.Controls.Add(this.labelX4);
            this.gpbSQLServer.Controls.Add(this.TxtDname);
            this.gpbSQLServer.Controls.Add(this.lblServidor);
            this.gpbSQLServer.Controls.Add(this.txtServidor);
            this.gpbSQLServer.Controls.Add(this.labelX2);
            this.gpbSQLServer.Location = new System.Drawing.Point(10, 4);
            this.gpbSQLServer.Name = "gpbSQLServer";
            this.gpbSQLServer.Size = new System.Drawing.Size(322, 174);
            this.gpbSQLServer.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpbSQLServer.Style.BackColorGradientAngle = 90;
            this.gpbSQLServer.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpbSQLServer.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbSQLServer.Style.BorderBottomWidth = 1;
            this.gpbSQLServer.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpbSQLServer.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbSQLServer.Style.BorderLeftWidth = 1;
            this.gpbSQLServer.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbSQLServer.Style.BorderRightWidth = 1;
            this.gpbSQLServer.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbSQLServer.Style.BorderTopWidth = 1;
            this.gpbSQLServer.Style.Class = "";
            this.gpbSQLServer.Style.CornerDiameter = 4;
            this.gpbSQLServer.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpbSQLServer.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpbSQLServer.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpbSQLServer.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpbSQLServer.StyleMouseDown.Class = "";
            this.gpbSQLServer.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbSQLServer.StyleMouseOver.Class = "";
            this.gpbSQLServer.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbSQLServer.TabIndex = 9;
            this.gpbSQLServer.Text = "Configurações banco SQL Server";
            // 
            // chkAutenticacaoConect
            // 
            this.chkAutenticacaoConect.BackColor = System.Drawing.Color.Transparent;
            this.chkAutenticacaoConect.BackgroundStyle.Class = "";
            this.chkAutenticacaoConect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAutenticacaoConect.Checked = true;
            this.chkAutenticacaoConect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutenticacaoConect.CheckValue = "Y";
            this.chkAutenticacaoConect.Location = new System.Drawing.Point(155, 117);
            this.chkAutenticacaoConect.Name = "chkAutenticacaoConect";
            this.chkAutenticacaoConect.Size = new System.Drawing.Size(152, 23);
            this.chkAutenticacaoConect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkAutenticacaoConect.TabIndex = 44;
            this.chkAutenticacaoConect.Tag = "1";
            this.chkAutenticacaoConect.Text = "Autenticação do Windows.";
            this.chkAutenticacaoConect.CheckedChanged += new System.EventHandler(this.chkAutenticacaoConect_CheckedChanged);
            // 
            // txtSenha
            // 
            this.txtSenha.Border.Class = "TextBoxBorder";
            this.txtSenha.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSenha.Enabled = false;
            this.txtSenha.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSenha.Location = new System.Drawing.Point(130, 89);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.PasswordChar = '*';
            this.txtSenha.Size = new System.Drawing.Size(177, 22);
            this.txtSenha.TabIndex = 3;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.BackgroundStyle.Class = "";
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX5.Location = new System.Drawing.Point(4, 89);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(110, 22);
            this.labelX5.TabIndex = 42;
            this.labelX5.Tag = "29";
            this.labelX5.Text = "Senha:";
            // 
            // txtUsuario
            // 
            this.txtUsuario.Border.Class = "TextBoxBorder";
            this.txtUsuario.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUsuario.Enabled = false;
            this.txtUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsuario.Location = new System.Drawing.Point(130, 61);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(177, 22);
            this.txtUsuario.TabIndex = 2;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX4.Location = new System.Drawing.Point(4, 62);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(111, 22);
            this.labelX4.TabIndex = 41;
            this.labelX4.Tag = "2";
            this.labelX4.Text = "Usuário:";
            // 
            // TxtDname
            // 
            this.TxtDname.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.TxtDname.Border.Class = "TextBoxBorder";
            this.TxtDname.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TxtDname.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtDname.Location = new System.Drawing.Point(130, 34);
            this.TxtDname.Name = "TxtDname";
            this.TxtDname.ReadOnly = true;
            this.TxtDname.Size = new System.Drawing.Size(177, 22);
            this.TxtDname.TabIndex = 1;
            this.TxtDname.Text = "PriraRix";
            // 
            // lblServidor
            // 
            this.lblServidor.BackColor = System.Drawing.Color.Transparent;
            this.lblServidor.BackgroundStyle.Class = "";
            this.lblServidor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblServidor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServidor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblServidor.Location = new System.Drawing.Point(3, 6);
            this.lblServidor.Name = "lblServidor";
            this.lblServidor.Size = new System.Drawing.Size(104, 22);
            this.lblServidor.TabIndex = 39;
            this.lblServidor.Tag = "3";
            this.lblServidor.Text = "Servidor:";
            // 
            // txtServidor
            // 
            this.txtServidor.Border.Class = "TextBoxBorder";
            this.txtServidor.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtServidor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServidor.Location = new System.Drawing.Point(130, 6);
            this.txtServidor.Name = "txtServidor";
            this.txtServidor.Size = new System.Drawing.Size(177, 22);
            this.txtServidor.TabIndex = 0;
            this.txtServidor.Text = "localhost\\sqlexpress";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX2.Location = new System.Drawing.Point(2, 34);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(111, 22);
            this.labelX2.TabIndex = 40;
            this.labelX2.Tag = "28";
            this.labelX2.Text = "Banco de Dados:";
            // 
            // gpbBancoSQLite
            // 
            this.gpbBancoSQLite.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpbBancoSQLite.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpbBancoSQLite.Controls.Add(this.chkCriarBaseSQlite);
            this.gpbBancoSQLite.Controls.Add(this.btnBuscarBanco);
            this.gpbBancoSQLite.Controls.Add(this.lblCaminho);
            this.gpbBancoSQLite.Controls.Add(this.txtCaminhoBanco);
            this.gpbBancoSQLite.Location = new System.Drawing.Point(10, 4);
            this.gpbBancoSQLite.Name = "gpbBancoSQLite";
            this.gpbBancoSQLite.Size = new System.Drawing.Size(322, 166);
            this.gpbBancoSQLite.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpbBancoSQLite.Style.BackColorGradientAngle = 90;
            this.gpbBancoSQLite.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpbBancoSQLite.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbBancoSQLite.Style.BorderBottomWidth = 1;
            this.gpbBancoSQLite.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpbBancoSQLite.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbBancoSQLite.Style.BorderLeftWidth = 1;
            this.gpbBancoSQLite.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbBancoSQLite.Style.BorderRightWidth = 1;
            this.gpbBancoSQLite.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbBancoSQLite.Style.BorderTopWidth = 1;
            this.gpbBancoSQLite.Style.Class = "";
            this.gpbBancoSQLite.Style.CornerDiameter = 4;
            this.gpbBancoSQLite.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpbBancoSQLite.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpbBancoSQLite.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpbBancoSQLite.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpbBancoSQLite.StyleMouseDown.Class = "";
            this.gpbBancoSQLite.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbBancoSQLite.StyleMouseOver.Class = "";
            this.gpbBancoSQLite.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbBancoSQLite.TabIndex = 10;
            this.gpbBancoSQLite.Text = "Configurações banco SQLite";
            // 
            // chkCriarBaseSQlite
            // 
            this.chkCriarBaseSQlite.BackColor = System.Drawing.Color.Transparent;
            this.chkCriarBaseSQlite.BackgroundStyle.Class = "";
            this.chkCriarBaseSQlite.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCriarBaseSQlite.Location = new System.Drawing.Point(3, 122);
            this.chkCriarBaseSQlite.Name = "chkCriarBaseSQlite";
            this.chkCriarBaseSQlite.Size = new System.Drawing.Size(104, 23);
            this.chkCriarBaseSQlite.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkCriarBaseSQlite.TabIndex = 46;
            this.chkCriarBaseSQlite.Tag = "8";
            this.chkCriarBaseSQlite.Text = "Criar base vazia";
            this.chkCriarBaseSQlite.CheckedChanged += new System.EventHandler(this.chkCriarBaseSQlite_CheckedChanged);
            // 
            // btnBuscarBanco
            // 
            this.btnBuscarBanco.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBuscarBanco.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBuscarBanco.Location = new System.Drawing.Point(273, 122);
            this.btnBuscarBanco.Name = "btnBuscarBanco";
            this.btnBuscarBanco.Size = new System.Drawing.Size(34, 23);
            this.btnBuscarBanco.TabIndex = 40;
            this.btnBuscarBanco.Tag = "34";
            this.btnBuscarBanco.Text = "...";
            this.btnBuscarBanco.Click += new System.EventHandler(this.btnBuscarBanco_Click);
            // 
            // lblCaminho
            // 
            this.lblCaminho.BackColor = System.Drawing.Color.Transparent;
            this.lblCaminho.BackgroundStyle.Class = "";
            this.lblCaminho.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCaminho.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaminho.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCaminho.Location = new System.Drawing.Point(3, 6);
            this.lblCaminho.Name = "lblCaminho";
            this.lblCaminho.Size = new System.Drawing.Size(68, 22);
            this.lblCaminho.TabIndex = 39;
            this.lblCaminho.Tag = "";
            this.lblCaminho.Text = "Caminho:";
            // 
            // txtCaminhoBanco
            // 
            this.txtCaminhoBanco.Border.Class = "TextBoxBorder";
            this.txtCaminhoBanco.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCaminhoBanco.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCaminhoBanco.Location = new System.Drawing.Point(77, 5);
            this.txtCaminhoBanco.Multiline = true;
            this.txtCaminhoBanco.Name = "txtCaminhoBanco";
            this.txtCaminhoBanco.Size = new System.Drawing.Size(229, 111);
            this.txtCaminhoBanco.TabIndex = 0;
            this.txtCaminhoBanco.Text = "PriraRix.db";
            // 
            // tabAcessaDados
            // 
            this.tabAcessaDados.AttachedControl = this.tabPainelBanco;
            this.tabAcessaDados.Name = "tabAcessaDados";
            this.tabAcessaDados.Text = "Acessar banco de dados";
            this.tabAcessaDados.Click += new System.EventHandler(this.tabAcessaDados_Click);
            // 
            // tabCriarSqlServer
            // 
            this.tabCriarSqlServer.Controls.Add(this.gpbCriarSqlServer);
            this.tabCriarSqlServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCriarSqlServer.Location = new System.Drawing.Point(0, 22);
            this.tabCriarSqlServer.Name = "tabCriarSqlServer";
            this.tabCriarSqlServer.Padding = new System.Windows.Forms.Padding(1);
            this.tabCriarSqlServer.Size = new System.Drawing.Size(345, 186);
            this.tabCriarSqlServer.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabCriarSqlServer.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabCriarSqlServer.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabCriarSqlServer.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabCriarSqlServer.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabCriarSqlServer.Style.GradientAngle = 90;
            this.tabCriarSqlServer.TabIndex = 2;
            this.tabCriarSqlServer.TabItem = this.tab;
            // 
            // gpbCriarSqlServer
            // 
            this.gpbCriarSqlServer.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpbCriarSqlServer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpbCriarSqlServer.Controls.Add(this.chkAutenticacaoCriar);
            this.gpbCriarSqlServer.Controls.Add(this.txtSenhaCriar);
            this.gpbCriarSqlServer.Controls.Add(this.labelX1);
            this.gpbCriarSqlServer.Controls.Add(this.txtUsuarioCriar);
            this.gpbCriarSqlServer.Controls.Add(this.labelX3);
            this.gpbCriarSqlServer.Controls.Add(this.txtBancoCriar);
            this.gpbCriarSqlServer.Controls.Add(this.labelX6);
            this.gpbCriarSqlServer.Controls.Add(this.txtServidorCriar);
            this.gpbCriarSqlServer.Controls.Add(this.labelX7);
            this.gpbCriarSqlServer.Location = new System.Drawing.Point(10, 4);
            this.gpbCriarSqlServer.Name = "gpbCriarSqlServer";
            this.gpbCriarSqlServer.Size = new System.Drawing.Size(322, 171);
            this.gpbCriarSqlServer.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpbCriarSqlServer.Style.BackColorGradientAngle = 90;
            this.gpbCriarSqlServer.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpbCriarSqlServer.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbCriarSqlServer.Style.BorderBottomWidth = 1;
            this.gpbCriarSqlServer.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpbCriarSqlServer.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbCriarSqlServer.Style.BorderLeftWidth = 1;
            this.gpbCriarSqlServer.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbCriarSqlServer.Style.BorderRightWidth = 1;
            this.gpbCriarSqlServer.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbCriarSqlServer.Style.BorderTopWidth = 1;
            this.gpbCriarSqlServer.Style.Class = "";
            this.gpbCriarSqlServer.Style.CornerDiameter = 4;
            this.gpbCriarSqlServer.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpbCriarSqlServer.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpbCriarSqlServer.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpbCriarSqlServer.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpbCriarSqlServer.StyleMouseDown.Class = "";
            this.gpbCriarSqlServer.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbCriarSqlServer.StyleMouseOver.Class = "";
            this.gpbCriarSqlServer.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbCriarSqlServer.TabIndex = 10;
            this.gpbCriarSqlServer.Text = "Configurações banco SQL Server";
            // 
            // chkAutenticacaoCriar
            // 
            this.chkAutenticacaoCriar.BackColor = System.Drawing.Color.Transparent;
            this.chkAutenticacaoCriar.BackgroundStyle.Class = "";
            this.chkAutenticacaoCriar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAutenticacaoCriar.Checked = true;
            this.chkAutenticacaoCriar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutenticacaoCriar.CheckValue = "Y";
            this.chkAutenticacaoCriar.Location = new System.Drawing.Point(155, 117);
            this.chkAutenticacaoCriar.Name = "chkAutenticacaoCriar";
            this.chkAutenticacaoCriar.Size = new System.Drawing.Size(152, 23);
            this.chkAutenticacaoCriar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkAutenticacaoCriar.TabIndex = 44;
            this.chkAutenticacaoCriar.Tag = "1";
            this.chkAutenticacaoCriar.Text = "Autenticação do Windows.";
            this.chkAutenticacaoCriar.CheckedChanged += new System.EventHandler(this.chkAutenticacaoCriar_CheckedChanged);
            // 
            // txtSenhaCriar
            // 
            this.txtSenhaCriar.Border.Class = "TextBoxBorder";
            this.txtSenhaCriar.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSenhaCriar.Enabled = false;
            this.txtSenhaCriar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSenhaCriar.Location = new System.Drawing.Point(130, 89);
            this.txtSenhaCriar.Name = "txtSenhaCriar";
            this.txtSenhaCriar.PasswordChar = '*';
            this.txtSenhaCriar.Size = new System.Drawing.Size(177, 22);
            this.txtSenhaCriar.TabIndex = 3;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX1.Location = new System.Drawing.Point(4, 89);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(110, 22);
            this.labelX1.TabIndex = 42;
            this.labelX1.Tag = "29";
            this.labelX1.Text = "Senha:";
            // 
            // txtUsuarioCriar
            // 
            this.txtUsuarioCriar.Border.Class = "TextBoxBorder";
            this.txtUsuarioCriar.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUsuarioCriar.Enabled = false;
            this.txtUsuarioCriar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsuarioCriar.Location = new System.Drawing.Point(130, 61);
            this.txtUsuarioCriar.Name = "txtUsuarioCriar";
            this.txtUsuarioCriar.Size = new System.Drawing.Size(177, 22);
            this.txtUsuarioCriar.TabIndex = 2;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX3.Location = new System.Drawing.Point(4, 62);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(111, 22);
            this.labelX3.TabIndex = 41;
            this.labelX3.Tag = "2";
            this.labelX3.Text = "Usuário:";
            // 
            // txtBancoCriar
            // 
            this.txtBancoCriar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtBancoCriar.Border.Class = "TextBoxBorder";
            this.txtBancoCriar.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBancoCriar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBancoCriar.Location = new System.Drawing.Point(130, 34);
            this.txtBancoCriar.Name = "txtBancoCriar";
            this.txtBancoCriar.ReadOnly = true;
            this.txtBancoCriar.Size = new System.Drawing.Size(177, 22);
            this.txtBancoCriar.TabIndex = 1;
            this.txtBancoCriar.Text = "PriraRix";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.BackgroundStyle.Class = "";
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX6.Location = new System.Drawing.Point(3, 6);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(104, 22);
            this.labelX6.TabIndex = 39;
            this.labelX6.Tag = "3";
            this.labelX6.Text = "Servidor:";
            // 
            // txtServidorCriar
            // 
            this.txtServidorCriar.Border.Class = "TextBoxBorder";
            this.txtServidorCriar.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtServidorCriar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServidorCriar.Location = new System.Drawing.Point(130, 6);
            this.txtServidorCriar.Name = "txtServidorCriar";
            this.txtServidorCriar.Size = new System.Drawing.Size(177, 22);
            this.txtServidorCriar.TabIndex = 0;
            this.txtServidorCriar.Text = "localhost\\sqlexpress";
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.BackgroundStyle.Class = "";
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX7.Location = new System.Drawing.Point(2, 34);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(111, 22);
            this.labelX7.TabIndex = 40;
            this.labelX7.Tag = "28";
            this.labelX7.Text = "Banco de Dados:";
            // 
            // tab
            // 
            this.tab.AttachedControl = this.tabCriarSqlServer;
            this.tab.Name = "tab";
            this.tab.Text = "Criar banco de dados";
            this.tab.Click += new System.EventHandler(this.tab_Click);
            // 
            // groupBotoes
            // 
            this.groupBotoes.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.groupBotoes.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupBotoes.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupBotoes.Controls.Add(this.btoSair);
            this.groupBotoes.Controls.Add(this.btoSalvar);
            this.groupBotoes.Controls.Add(this.btoCriarBase);
            this.groupBotoes.Location = new System.Drawing.Point(8, 271);
            this.groupBotoes.Name = "groupBotoes";
            this.groupBotoes.Size = new System.Drawing.Size(340, 35);
            this.groupBotoes.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupBotoes.Style.BackColorGradientAngle = 90;
            this.groupBotoes.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.groupBotoes.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBotoes.Style.BorderBottomWidth = 1;
            this.groupBotoes.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupBotoes.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBotoes.Style.BorderLeftWidth = 1;
            this.groupBotoes.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBotoes.Style.BorderRightWidth = 1;
            this.groupBotoes.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBotoes.Style.BorderTopWidth = 1;
            this.groupBotoes.Style.Class = "";
            this.groupBotoes.Style.CornerDiameter = 4;
            this.groupBotoes.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupBotoes.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupBotoes.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupBotoes.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupBotoes.StyleMouseDown.Class = "";
            this.groupBotoes.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupBotoes.StyleMouseOver.Class = "";
            this.groupBotoes.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupBotoes.TabIndex = 8;
            // 
            // btoSalvar
            // 
            this.btoSalvar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoSalvar.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btoSalvar.Location = new System.Drawing.Point(13, 4);
            this.btoSalvar.Name = "btoSalvar";
            this.btoSalvar.Size = new System.Drawing.Size(75, 23);
            this.btoSalvar.TabIndex = 4;
            this.btoSalvar.Tag = "26";
            this.btoSalvar.Text = "Salvar";
            this.btoSalvar.Click += new System.EventHandler(this.btoSalvar_Click);
            // 
            // btoCriarBase
            // 
            this.btoCriarBase.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoCriarBase.Location = new System.Drawing.Point(13, 4);
            this.btoCriarBase.Name = "btoCriarBase";
            this.btoCriarBase.Size = new System.Drawing.Size(75, 23);
            this.btoCriarBase.TabIndex = 6;
            this.btoCriarBase.Tag = "8";
            this.btoCriarBase.Text = "Criar Base";
            this.btoCriarBase.Click += new System.EventHandler(this.btoSalvar_Click);
            // 
            // gpbEscolhaBanco
            // 
            this.gpbEscolhaBanco.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpbEscolhaBanco.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpbEscolhaBanco.Controls.Add(this.rdbSQLServer);
            this.gpbEscolhaBanco.Controls.Add(this.rbdSQLite);
            this.gpbEscolhaBanco.Location = new System.Drawing.Point(11, 4);
            this.gpbEscolhaBanco.Name = "gpbEscolhaBanco";
            this.gpbEscolhaBanco.Size = new System.Drawing.Size(337, 46);
            this.gpbEscolhaBanco.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpbEscolhaBanco.Style.BackColorGradientAngle = 90;
            this.gpbEscolhaBanco.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpbEscolhaBanco.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbEscolhaBanco.Style.BorderBottomWidth = 1;
            this.gpbEscolhaBanco.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpbEscolhaBanco.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbEscolhaBanco.Style.BorderLeftWidth = 1;
            this.gpbEscolhaBanco.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbEscolhaBanco.Style.BorderRightWidth = 1;
            this.gpbEscolhaBanco.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbEscolhaBanco.Style.BorderTopWidth = 1;
            this.gpbEscolhaBanco.Style.Class = "";
            this.gpbEscolhaBanco.Style.CornerDiameter = 4;
            this.gpbEscolhaBanco.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpbEscolhaBanco.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpbEscolhaBanco.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpbEscolhaBanco.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpbEscolhaBanco.StyleMouseDown.Class = "";
            this.gpbEscolhaBanco.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbEscolhaBanco.StyleMouseOver.Class = "";
            this.gpbEscolhaBanco.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbEscolhaBanco.TabIndex = 9;
            this.gpbEscolhaBanco.Text = "Banco de dados utilizado";
            // 
            // rdbSQLServer
            // 
            this.rdbSQLServer.BackColor = System.Drawing.Color.Transparent;
            this.rdbSQLServer.Checked = true;
            this.rdbSQLServer.Location = new System.Drawing.Point(184, 2);
            this.rdbSQLServer.Name = "rdbSQLServer";
            this.rdbSQLServer.Size = new System.Drawing.Size(81, 20);
            this.rdbSQLServer.TabIndex = 10;
            this.rdbSQLServer.TabStop = true;
            this.rdbSQLServer.Text = "SQL Server";
            this.rdbSQLServer.UseVisualStyleBackColor = false;
            this.rdbSQLServer.CheckedChanged += new System.EventHandler(this.rdbSQLServer_CheckedChanged);
            // 
            // rbdSQLite
            // 
            this.rbdSQLite.BackColor = System.Drawing.Color.Transparent;
            this.rbdSQLite.Checked = true;
            this.rbdSQLite.Location = new System.Drawing.Point(65, 1);
            this.rbdSQLite.Name = "rbdSQLite";
            this.rbdSQLite.Size = new System.Drawing.Size(70, 20);
            this.rbdSQLite.TabIndex = 9;
            this.rbdSQLite.TabStop = true;
            this.rbdSQLite.Text = "SQLite";
            this.rbdSQLite.UseVisualStyleBackColor = false;
            this.rbdSQLite.CheckedChanged += new System.EventHandler(this.rbdSQLite_CheckedChanged);
            // 
            // FrmConexao
            // 
            this.AcceptButton = this.btoSalvar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btoSair;
            this.ClientSize = new System.Drawing.Size(353, 315);
            this.Controls.Add(this.gpbEscolhaBanco);
            this.Controls.Add(this.tabBanco);
            this.Controls.Add(this.groupBotoes);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConexao";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "5";
            this.Text = "Configuração do Banco de Dados";
            this.Load += new System.EventHandler(this.FrmConexao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabBanco)).EndInit();
            this.tabBanco.ResumeLayout(false);
            this.tabPainelBanco.ResumeLayout(false);
            this.gpbSQLServer.ResumeLayout(false);
            this.gpbBancoSQLite.ResumeLayout(false);
            this.tabCriarSqlServer.ResumeLayout(false);
            this.gpbCriarSqlServer.ResumeLayout(false);
            this.groupBotoes.ResumeLayout(false);
            this.gpbEscolhaBanco.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btoSair;
        private DevComponents.DotNetBar.TabControl tabBanco;
        private DevComponents.DotNetBar.TabControlPanel tabPainelBanco;
        private DevComponents.DotNetBar.TabItem tabAcessaDados;
        private DevComponents.DotNetBar.Controls.GroupPanel groupBotoes;
        private DevComponents.DotNetBar.ButtonX btoSalvar;
        private DevComponents.DotNetBar.ButtonX btoCriarBase;
        private DevComponents.DotNetBar.Controls.GroupPanel gpbBancoSQLite;
        private DevComponents.DotNetBar.LabelX lblCaminho;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCaminhoBanco;
        private DevComponents.DotNetBar.ButtonX btnBuscarBanco;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkCriarBaseSQlite;
        private DevComponents.DotNetBar.TabControlPanel tabCriarSqlServer;
        private DevComponents.DotNetBar.TabItem tab;
        private DevComponents.DotNetBar.Controls.GroupPanel gpbSQLServer;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAutenticacaoConect;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSenha;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUsuario;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX TxtDname;
        private DevComponents.DotNetBar.LabelX lblServidor;
        private DevComponents.DotNetBar.Controls.TextBoxX txtServidor;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.GroupPanel gpbCriarSqlServer;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAutenticacaoCriar;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSenhaCriar;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUsuarioCriar;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBancoCriar;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.TextBoxX txtServidorCriar;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.GroupPanel gpbEscolhaBanco;
        private System.Windows.Forms.RadioButton rdbSQLServer;
        private System.Windows.Forms.RadioButton rbdSQLite;
    }
}

namespace PriraRix.Aplicacao
{
    partial class frmMigradorBases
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
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblMigrador = new DevComponents.DotNetBar.LabelX();
            this.gpbSQlite_SQLServer = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkCriarBaseVazia = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkAutenticacaoConect = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtSenha = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.txtUsuario = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.TxtDname = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblServidor = new DevComponents.DotNetBar.LabelX();
            this.txtServidor = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.gpbSQLServer_SQlite = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnBuscarBanco = new DevComponents.DotNetBar.ButtonX();
            this.lblCaminho = new DevComponents.DotNetBar.LabelX();
            this.txtCaminhoBanco = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnIniciar = new DevComponents.DotNetBar.ButtonX();
            this.lbEvents = new System.Windows.Forms.ListBox();
            this.pgb = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.groupPanel2.SuspendLayout();
            this.gpbSQlite_SQLServer.SuspendLayout();
            this.gpbSQLServer_SQlite.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.lblMigrador);
            this.groupPanel2.Location = new System.Drawing.Point(4, 8);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(477, 66);
            this.groupPanel2.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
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
            this.groupPanel2.StyleMouseDown.Class = "";
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.Class = "";
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 63;
            // 
            // lblMigrador
            // 
            this.lblMigrador.BackColor = System.Drawing.Color.Transparent;
            this.lblMigrador.BackgroundStyle.Class = "";
            this.lblMigrador.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMigrador.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMigrador.Image = global::PriraRix.Properties.Resources.migrador;
            this.lblMigrador.Location = new System.Drawing.Point(1, 1);
            this.lblMigrador.Name = "lblMigrador";
            this.lblMigrador.Size = new System.Drawing.Size(423, 57);
            this.lblMigrador.TabIndex = 9;
            this.lblMigrador.Text = "<font color=\"#000000\">Migrador SQLite para SQL Server</font>";
            // 
            // gpbSQlite_SQLServer
            // 
            this.gpbSQlite_SQLServer.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpbSQlite_SQLServer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpbSQlite_SQLServer.Controls.Add(this.chkCriarBaseVazia);
            this.gpbSQlite_SQLServer.Controls.Add(this.chkAutenticacaoConect);
            this.gpbSQlite_SQLServer.Controls.Add(this.txtSenha);
            this.gpbSQlite_SQLServer.Controls.Add(this.labelX5);
            this.gpbSQlite_SQLServer.Controls.Add(this.txtUsuario);
            this.gpbSQlite_SQLServer.Controls.Add(this.labelX4);
            this.gpbSQlite_SQLServer.Controls.Add(this.TxtDname);
            this.gpbSQlite_SQLServer.Controls.Add(this.lblServidor);
            this.gpbSQlite_SQLServer.Controls.Add(this.txtServidor);
            this.gpbSQlite_SQLServer.Controls.Add(this.labelX2);
            this.gpbSQlite_SQLServer.Location = new System.Drawing.Point(4, 80);
            this.gpbSQlite_SQLServer.Name = "gpbSQlite_SQLServer";
            this.gpbSQlite_SQLServer.Size = new System.Drawing.Size(477, 189);
            this.gpbSQlite_SQLServer.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpbSQlite_SQLServer.Style.BackColorGradientAngle = 90;
            this.gpbSQlite_SQLServer.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpbSQlite_SQLServer.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbSQlite_SQLServer.Style.BorderBottomWidth = 1;
            this.gpbSQlite_SQLServer.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpbSQlite_SQLServer.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbSQlite_SQLServer.Style.BorderLeftWidth = 1;
            this.gpbSQlite_SQLServer.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbSQlite_SQLServer.Style.BorderRightWidth = 1;
            this.gpbSQlite_SQLServer.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbSQlite_SQLServer.Style.BorderTopWidth = 1;
            this.gpbSQlite_SQLServer.Style.Class = "";
            this.gpbSQlite_SQLServer.Style.CornerDiameter = 4;
            this.gpbSQlite_SQLServer.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpbSQlite_SQLServer.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpbSQlite_SQLServer.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpbSQlite_SQLServer.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpbSQlite_SQLServer.StyleMouseDown.Class = "";
            this.gpbSQlite_SQLServer.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbSQlite_SQLServer.StyleMouseOver.Class = "";
            this.gpbSQlite_SQLServer.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbSQlite_SQLServer.TabIndex = 64;
            this.gpbSQlite_SQLServer.Text = "Configurações banco SQL Server";
            // 
            // chkCriarBaseVazia
            // 
            this.chkCriarBaseVazia.BackColor = System.Drawing.Color.Transparent;
            this.chkCriarBaseVazia.BackgroundStyle.Class = "";
            this.chkCriarBaseVazia.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCriarBaseVazia.Location = new System.Drawing.Point(2, 141);
            this.chkCriarBaseVazia.Name = "chkCriarBaseVazia";
            this.chkCriarBaseVazia.Size = new System.Drawing.Size(82, 23);
            this.chkCriarBaseVazia.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkCriarBaseVazia.TabIndex = 45;
            this.chkCriarBaseVazia.Tag = "8";
            this.chkCriarBaseVazia.Text = "Criar base";
            this.chkCriarBaseVazia.CheckedChanged += new System.EventHandler(this.chkCriarBaseVazia_CheckedChanged);
            // 
            // chkAutenticacaoConect
            // 
            this.chkAutenticacaoConect.BackColor = System.Drawing.Color.Transparent;
            this.chkAutenticacaoConect.BackgroundStyle.Class = "";
            this.chkAutenticacaoConect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAutenticacaoConect.Location = new System.Drawing.Point(312, 141);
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
            this.txtSenha.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSenha.Location = new System.Drawing.Point(130, 90);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.PasswordChar = '*';
            this.txtSenha.Size = new System.Drawing.Size(334, 22);
            this.txtSenha.TabIndex = 3;
            this.txtSenha.Text = "<senha_padrao>";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.BackgroundStyle.Class = "";
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX5.Location = new System.Drawing.Point(2, 90);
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
            this.txtUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsuario.Location = new System.Drawing.Point(130, 62);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(334, 22);
            this.txtUsuario.TabIndex = 2;
            this.txtUsuario.Text = "USR_PriraRix";
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX4.Location = new System.Drawing.Point(1, 62);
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
            this.TxtDname.Size = new System.Drawing.Size(334, 22);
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
            this.lblServidor.Location = new System.Drawing.Point(2, 6);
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
            this.txtServidor.Size = new System.Drawing.Size(334, 22);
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
            this.labelX2.Location = new System.Drawing.Point(1, 34);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(111, 22);
            this.labelX2.TabIndex = 40;
            this.labelX2.Tag = "28";
            this.labelX2.Text = "Banco de Dados:";
            // 
            // gpbSQLServer_SQlite
            // 
            this.gpbSQLServer_SQlite.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpbSQLServer_SQlite.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpbSQLServer_SQlite.Controls.Add(this.btnBuscarBanco);
            this.gpbSQLServer_SQlite.Controls.Add(this.lblCaminho);
            this.gpbSQLServer_SQlite.Controls.Add(this.txtCaminhoBanco);
            this.gpbSQLServer_SQlite.Location = new System.Drawing.Point(4, 91);
            this.gpbSQLServer_SQlite.Name = "gpbSQLServer_SQlite";
            this.gpbSQLServer_SQlite.Size = new System.Drawing.Size(477, 190);
            this.gpbSQLServer_SQlite.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpbSQLServer_SQlite.Style.BackColorGradientAngle = 90;
            this.gpbSQLServer_SQlite.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpbSQLServer_SQlite.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbSQLServer_SQlite.Style.BorderBottomWidth = 1;
            this.gpbSQLServer_SQlite.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpbSQLServer_SQlite.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbSQLServer_SQlite.Style.BorderLeftWidth = 1;
            this.gpbSQLServer_SQlite.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbSQLServer_SQlite.Style.BorderRightWidth = 1;
            this.gpbSQLServer_SQlite.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbSQLServer_SQlite.Style.BorderTopWidth = 1;
            this.gpbSQLServer_SQlite.Style.Class = "";
            this.gpbSQLServer_SQlite.Style.CornerDiameter = 4;
            this.gpbSQLServer_SQlite.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpbSQLServer_SQlite.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpbSQLServer_SQlite.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpbSQLServer_SQlite.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpbSQLServer_SQlite.StyleMouseDown.Class = "";
            this.gpbSQLServer_SQlite.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbSQLServer_SQlite.StyleMouseOver.Class = "";
            this.gpbSQLServer_SQlite.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbSQLServer_SQlite.TabIndex = 67;
            this.gpbSQLServer_SQlite.Text = "Configurações banco SQlite";
            // 
            // btnBuscarBanco
            // 
            this.btnBuscarBanco.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBuscarBanco.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBuscarBanco.Location = new System.Drawing.Point(425, 119);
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
            this.txtCaminhoBanco.Size = new System.Drawing.Size(382, 111);
            this.txtCaminhoBanco.TabIndex = 0;
            this.txtCaminhoBanco.Text = "PriraRix.db";
            // 
            // btnIniciar
            // 
            this.btnIniciar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIniciar.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnIniciar.Location = new System.Drawing.Point(4, 275);
            this.btnIniciar.Name = "btnIniciar";
            this.btnIniciar.Size = new System.Drawing.Size(74, 23);
            this.btnIniciar.TabIndex = 68;
            this.btnIniciar.Tag = "34";
            this.btnIniciar.Text = "Iniciar";
            this.btnIniciar.Click += new System.EventHandler(this.btnIniciar_Click);
            // 
            // lbEvents
            // 
            this.lbEvents.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lbEvents.FormattingEnabled = true;
            this.lbEvents.HorizontalScrollbar = true;
            this.lbEvents.Location = new System.Drawing.Point(4, 304);
            this.lbEvents.Name = "lbEvents";
            this.lbEvents.Size = new System.Drawing.Size(477, 199);
            this.lbEvents.TabIndex = 69;
            this.lbEvents.TabStop = false;
            // 
            // pgb
            // 
            this.pgb.BackgroundStyle.Class = "";
            this.pgb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pgb.Location = new System.Drawing.Point(4, 509);
            this.pgb.Name = "pgb";
            this.pgb.Size = new System.Drawing.Size(477, 20);
            this.pgb.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.pgb.TabIndex = 70;
            // 
            // frmMigradorBases
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 537);
            this.Controls.Add(this.pgb);
            this.Controls.Add(this.lbEvents);
            this.Controls.Add(this.gpbSQlite_SQLServer);
            this.Controls.Add(this.btnIniciar);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.gpbSQLServer_SQlite);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ImeMode = System.Windows.Forms.ImeMode.AlphaFull;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMigradorBases";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmMigradorBases_Load);
            this.groupPanel2.ResumeLayout(false);
            this.gpbSQlite_SQLServer.ResumeLayout(false);
            this.gpbSQLServer_SQlite.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX lblMigrador;
        private DevComponents.DotNetBar.Controls.GroupPanel gpbSQlite_SQLServer;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkCriarBaseVazia;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAutenticacaoConect;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSenha;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUsuario;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX TxtDname;
        private DevComponents.DotNetBar.LabelX lblServidor;
        private DevComponents.DotNetBar.Controls.TextBoxX txtServidor;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.GroupPanel gpbSQLServer_SQlite;
        private DevComponents.DotNetBar.ButtonX btnBuscarBanco;
        private DevComponents.DotNetBar.LabelX lblCaminho;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCaminhoBanco;
        private DevComponents.DotNetBar.ButtonX btnIniciar;
        private System.Windows.Forms.ListBox lbEvents;
        private DevComponents.DotNetBar.Controls.ProgressBarX pgb;
    }
}

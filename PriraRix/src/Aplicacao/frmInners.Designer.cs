namespace PriraRix.Aplicacao
{
    partial class frmInners
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInners));
            this.btoSalvar = new DevComponents.DotNetBar.ButtonX();
            this.tabControlEquipamentos = new DevComponents.DotNetBar.TabControl();
            this.tcpLeitor = new DevComponents.DotNetBar.TabControlPanel();
            this.lblTipoBiometria = new System.Windows.Forms.Label();
            this.cboTipoBiometria = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkConfirmacaoBiometrica = new System.Windows.Forms.CheckBox();
            this.chkControlaEntradas = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.rbEsquerda = new System.Windows.Forms.RadioButton();
            this.rbDireita = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCartaoMaster = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblCartaoMaster = new System.Windows.Forms.Label();
            this.chkPermiteCadastramento = new System.Windows.Forms.CheckBox();
            this.ckBioMetrico = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.intTempoAcionamento = new DevComponents.Editors.IntegerInput();
            this.lblAcionamento = new System.Windows.Forms.Label();
            this.cboAcionamento = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblQtd = new System.Windows.Forms.Label();
            this.intQtd = new DevComponents.Editors.IntegerInput();
            this.lblLeitor = new System.Windows.Forms.Label();
            this.cboLeitor = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ckHabilitaTeclado = new System.Windows.Forms.CheckBox();
            this.lblDescricao = new System.Windows.Forms.Label();
            this.txtDescricao = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblNumero = new System.Windows.Forms.Label();
            this.intNumero = new DevComponents.Editors.IntegerInput();
            this.ckAtivo = new System.Windows.Forms.CheckBox();
            this.tabItemLeitor = new DevComponents.DotNetBar.TabItem(this.components);
            this.tcpMensagens = new DevComponents.DotNetBar.TabControlPanel();
            this.gbBloqueado = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtBloqueadoLinha2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblDisplayBloqueadoLinha1 = new System.Windows.Forms.Label();
            this.lblDisplayBloqueadoLinha2 = new System.Windows.Forms.Label();
            this.chkMostrarMotivo = new System.Windows.Forms.CheckBox();
            this.lblBloqueadoLinha1 = new System.Windows.Forms.Label();
            this.lblBloqueadoLinha2 = new System.Windows.Forms.Label();
            this.txtBloqueadoLinha1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.gpLiberado = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtLiberadoLinha2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblDisplayLiberadoLinha1 = new System.Windows.Forms.Label();
            this.lblDisplayLiberadoLinha2 = new System.Windows.Forms.Label();
            this.ckCartaoNome = new System.Windows.Forms.CheckBox();
            this.lblLiberadoLinha1 = new System.Windows.Forms.Label();
            this.lblLiberadoLinha2 = new System.Windows.Forms.Label();
            this.txtLiberadoLinha1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.gpApresentacao = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtApresentacaoLinha1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.pbApresentacao = new System.Windows.Forms.PictureBox();
            this.lblApresentacaoLinha1 = new System.Windows.Forms.Label();
            this.lblApresentacaoLinha2 = new System.Windows.Forms.Label();
            this.ckDiaSemana = new System.Windows.Forms.CheckBox();
            this.ckDataHoraApresentacao = new System.Windows.Forms.CheckBox();
            this.Linha1 = new System.Windows.Forms.Label();
            this.Linha2 = new System.Windows.Forms.Label();
            this.txtApresentacaoLinha2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabItemMensagens = new DevComponents.DotNetBar.TabItem(this.components);
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btoSair = new DevComponents.DotNetBar.ButtonX();
            this.sfdSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.balloonTip1 = new DevComponents.DotNetBar.BalloonTip();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEquipamentos)).BeginInit();
            this.tabControlEquipamentos.SuspendLayout();
            this.tcpLeitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intTempoAcionamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intQtd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intNumero)).BeginInit();
            this.tcpMensagens.SuspendLayout();
            this.gbBloqueado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pictureBox2.SuspendLayout();
            this.gpLiberado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            this.gpApresentacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbApresentacao)).BeginInit();
            this.pbApresentacao.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btoSalvar
            // 
            this.btoSalvar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoSalvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btoSalvar.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btoSalvar.Location = new System.Drawing.Point(509, 3);
            this.btoSalvar.Name = "btoSalvar";
            this.btoSalvar.Size = new System.Drawing.Size(75, 23);
            this.btoSalvar.TabIndex = 12;
            this.btoSalvar.Text = "Salvar";
            this.btoSalvar.Click += new System.EventHandler(this.btoSalvar_Click);
            // 
            // tabControlEquipamentos
            // 
            this.tabControlEquipamentos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlEquipamentos.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tabControlEquipamentos.CanReorderTabs = false;
            this.tabControlEquipamentos.Controls.Add(this.tcpLeitor);
            this.tabControlEquipamentos.Controls.Add(this.tcpMensagens);
            this.tabControlEquipamentos.Location = new System.Drawing.Point(4, 81);
            this.tabControlEquipamentos.Name = "tabControlEquipamentos";
            this.tabControlEquipamentos.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControlEquipamentos.SelectedTabIndex = 0;
            this.tabControlEquipamentos.Size = new System.Drawing.Size(674, 431);
            this.tabControlEquipamentos.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tabControlEquipamentos.TabIndex = 65;
            this.tabControlEquipamentos.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControlEquipamentos.Tabs.Add(this.tabItemLeitor);
            this.tabControlEquipamentos.Tabs.Add(this.tabItemMensagens);
            this.tabControlEquipamentos.Text = "tabControl1";
            // 
            // tcpLeitor
            // 
            this.tcpLeitor.Controls.Add(this.lblTipoBiometria);
            this.tcpLeitor.Controls.Add(this.cboTipoBiometria);
            this.tcpLeitor.Controls.Add(this.chkConfirmacaoBiometrica);
            this.tcpLeitor.Controls.Add(this.chkControlaEntradas);
            this.tcpLeitor.Controls.Add(this.label7);
            this.tcpLeitor.Controls.Add(this.rbEsquerda);
            this.tcpLeitor.Controls.Add(this.rbDireita);
            this.tcpLeitor.Controls.Add(this.label6);
            this.tcpLeitor.Controls.Add(this.label4);
            this.tcpLeitor.Controls.Add(this.label3);
            this.tcpLeitor.Controls.Add(this.txtCartaoMaster);
            this.tcpLeitor.Controls.Add(this.lblCartaoMaster);
            this.tcpLeitor.Controls.Add(this.chkPermiteCadastramento);
            this.tcpLeitor.Controls.Add(this.ckBioMetrico);
            this.tcpLeitor.Controls.Add(this.label2);
            this.tcpLeitor.Controls.Add(this.intTempoAcionamento);
            this.tcpLeitor.Controls.Add(this.lblAcionamento);
            this.tcpLeitor.Controls.Add(this.cboAcionamento);
            this.tcpLeitor.Controls.Add(this.lblQtd);
            this.tcpLeitor.Controls.Add(this.intQtd);
            this.tcpLeitor.Controls.Add(this.lblLeitor);
            this.tcpLeitor.Controls.Add(this.cboLeitor);
            this.tcpLeitor.Controls.Add(this.label1);
            this.tcpLeitor.Controls.Add(this.label5);
            this.tcpLeitor.Controls.Add(this.ckHabilitaTeclado);
            this.tcpLeitor.Controls.Add(this.lblDescricao);
            this.tcpLeitor.Controls.Add(this.txtDescricao);
            this.tcpLeitor.Controls.Add(this.lblNumero);
            this.tcpLeitor.Controls.Add(this.intNumero);
            this.tcpLeitor.Controls.Add(this.ckAtivo);
            this.tcpLeitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcpLeitor.Location = new System.Drawing.Point(0, 22);
            this.tcpLeitor.Name = "tcpLeitor";
            this.tcpLeitor.Padding = new System.Windows.Forms.Padding(1);
            this.tcpLeitor.Size = new System.Drawing.Size(674, 409);
            this.tcpLeitor.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
            this.tcpLeitor.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
            this.tcpLeitor.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tcpLeitor.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
            this.tcpLeitor.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tcpLeitor.Style.GradientAngle = 90;
            this.tcpLeitor.TabIndex = 1;
            this.tcpLeitor.TabItem = this.tabItemLeitor;
            // 
            // lblTipoBiometria
            // 
            this.lblTipoBiometria.BackColor = System.Drawing.Color.Transparent;
            this.lblTipoBiometria.Location = new System.Drawing.Point(10, 212);
            this.lblTipoBiometria.Name = "lblTipoBiometria";
            this.lblTipoBiometria.Size = new System.Drawing.Size(81, 20);
            this.lblTipoBiometria.TabIndex = 71;
            this.lblTipoBiometria.Text = "Tipo Biometria:";
            this.lblTipoBiometria.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboTipoBiometria
            // 
            this.balloonTip1.SetBalloonCaption(this.cboTipoBiometria, "Tipo biometria");
            this.balloonTip1.SetBalloonText(this.cboTipoBiometria, "Para a mudança do tipo de biometria inicialize o monitoramento.");
            this.cboTipoBiometria.DisplayMember = "Text";
            this.cboTipoBiometria.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboTipoBiometria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoBiometria.Enabled = false;
            this.cboTipoBiometria.FormattingEnabled = true;
            this.cboTipoBiometria.ItemHeight = 14;
            this.cboTipoBiometria.Location = new System.Drawing.Point(119, 213);
            this.cboTipoBiometria.Name = "cboTipoBiometria";
            this.cboTipoBiometria.Size = new System.Drawing.Size(132, 20);
            this.cboTipoBiometria.TabIndex = 70;
            // 
            // chkConfirmacaoBiometrica
            // 
            this.chkConfirmacaoBiometrica.BackColor = System.Drawing.Color.Transparent;
            this.chkConfirmacaoBiometrica.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkConfirmacaoBiometrica.Enabled = false;
            this.chkConfirmacaoBiometrica.Location = new System.Drawing.Point(10, 186);
            this.chkConfirmacaoBiometrica.Name = "chkConfirmacaoBiometrica";
            this.chkConfirmacaoBiometrica.Size = new System.Drawing.Size(179, 20);
            this.chkConfirmacaoBiometrica.TabIndex = 69;
            this.chkConfirmacaoBiometrica.Text = "Habilitar confirmação biométrica";
            this.chkConfirmacaoBiometrica.UseVisualStyleBackColor = false;
            // 
            // chkControlaEntradas
            // 
            this.chkControlaEntradas.BackColor = System.Drawing.Color.Transparent;
            this.chkControlaEntradas.Enabled = false;
            this.chkControlaEntradas.Location = new System.Drawing.Point(607, 61);
            this.chkControlaEntradas.Name = "chkControlaEntradas";
            this.chkControlaEntradas.Size = new System.Drawing.Size(13, 20);
            this.chkControlaEntradas.TabIndex = 3;
            this.chkControlaEntradas.UseVisualStyleBackColor = false;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.balloonTip1.SetBalloonCaption(this.label7, null);
            this.balloonTip1.SetBalloonText(this.label7, "Esta opção é liberada para as catracas com modo de operação somente entrada e entrada com saída liberada.");
            this.label7.Location = new System.Drawing.Point(425, 59);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(178, 20);
            this.label7.TabIndex = 66;
            this.label7.Text = "Limitar número de entradas por dia:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbEsquerda
            // 
            this.rbEsquerda.BackColor = System.Drawing.Color.Transparent;
            this.rbEsquerda.Location = new System.Drawing.Point(223, 135);
            this.rbEsquerda.Name = "rbEsquerda";
            this.rbEsquerda.Size = new System.Drawing.Size(75, 20);
            this.rbEsquerda.TabIndex = 7;
            this.rbEsquerda.Text = "Esquerda";
            this.rbEsquerda.UseVisualStyleBackColor = false;
            // 
            // rbDireita
            // 
            this.rbDireita.BackColor = System.Drawing.Color.Transparent;
            this.rbDireita.Checked = true;
            this.rbDireita.Location = new System.Drawing.Point(312, 135);
            this.rbDireita.Name = "rbDireita";
            this.rbDireita.Size = new System.Drawing.Size(70, 20);
            this.rbDireita.TabIndex = 8;
            this.rbDireita.TabStop = true;
            this.rbDireita.Text = "Direita";
            this.rbDireita.UseVisualStyleBackColor = false;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(10, 135);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(205, 20);
            this.label6.TabIndex = 65;
            this.label6.Text = "Ao entrar, a catraca está instalada à sua:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(170, 160);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(218, 20);
            this.label4.TabIndex = 64;
            this.label4.Text = "Permite cadastrar biometria no equipamento:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(10, 160);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 20);
            this.label3.TabIndex = 63;
            this.label3.Text = "Utiliza biometria:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCartaoMaster
            // 
            this.txtCartaoMaster.Border.Class = "TextBoxBorder";
            this.txtCartaoMaster.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCartaoMaster.Enabled = false;
            this.txtCartaoMaster.Location = new System.Drawing.Point(533, 160);
            this.txtCartaoMaster.MaxLength = 14;
            this.txtCartaoMaster.Name = "txtCartaoMaster";
            this.txtCartaoMaster.Size = new System.Drawing.Size(87, 20);
            this.txtCartaoMaster.TabIndex = 11;
            this.txtCartaoMaster.Text = "0";
            this.txtCartaoMaster.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCartaoMaster_KeyDown);
            // 
            // lblCartaoMaster
            // 
            this.lblCartaoMaster.BackColor = System.Drawing.Color.Transparent;
            this.lblCartaoMaster.Location = new System.Drawing.Point(425, 160);
            this.lblCartaoMaster.Name = "lblCartaoMaster";
            this.lblCartaoMaster.Size = new System.Drawing.Size(93, 20);
            this.lblCartaoMaster.TabIndex = 60;
            this.lblCartaoMaster.Text = "Número do cartão";
            this.lblCartaoMaster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkPermiteCadastramento
            // 
            this.chkPermiteCadastramento.BackColor = System.Drawing.Color.Transparent;
            this.chkPermiteCadastramento.Enabled = false;
            this.chkPermiteCadastramento.Location = new System.Drawing.Point(394, 161);
            this.chkPermiteCadastramento.Name = "chkPermiteCadastramento";
            this.chkPermiteCadastramento.Size = new System.Drawing.Size(20, 20);
            this.chkPermiteCadastramento.TabIndex = 10;
            this.chkPermiteCadastramento.UseVisualStyleBackColor = false;
            this.chkPermiteCadastramento.CheckedChanged += new System.EventHandler(this.chkPermiteCadastramento_CheckedChanged);
            // 
            // ckBioMetrico
            // 
            this.ckBioMetrico.BackColor = System.Drawing.Color.Transparent;
            this.ckBioMetrico.Location = new System.Drawing.Point(120, 160);
            this.ckBioMetrico.Name = "ckBioMetrico";
            this.ckBioMetrico.Size = new System.Drawing.Size(20, 20);
            this.ckBioMetrico.TabIndex = 9;
            this.ckBioMetrico.UseVisualStyleBackColor = false;
            this.ckBioMetrico.CheckedChanged += new System.EventHandler(this.ckBioMetrico_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(531, 216);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 57;
            this.label2.Text = "Tempo";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Visible = false;
            // 
            // intTempoAcionamento
            // 
            this.intTempoAcionamento.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intTempoAcionamento.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intTempoAcionamento.Enabled = false;
            this.intTempoAcionamento.Location = new System.Drawing.Point(577, 213);
            this.intTempoAcionamento.MaxValue = 20;
            this.intTempoAcionamento.MinValue = 3;
            this.intTempoAcionamento.Name = "intTempoAcionamento";
            this.intTempoAcionamento.ShowUpDown = true;
            this.intTempoAcionamento.Size = new System.Drawing.Size(40, 20);
            this.intTempoAcionamento.TabIndex = 55;
            this.intTempoAcionamento.Value = 5;
            this.intTempoAcionamento.Visible = false;
            // 
            // lblAcionamento
            // 
            this.lblAcionamento.BackColor = System.Drawing.Color.Transparent;
            this.lblAcionamento.Location = new System.Drawing.Point(10, 60);
            this.lblAcionamento.Name = "lblAcionamento";
            this.lblAcionamento.Size = new System.Drawing.Size(106, 20);
            this.lblAcionamento.TabIndex = 56;
            this.lblAcionamento.Text = "Modo de operação:";
            this.lblAcionamento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboAcionamento
            // 
            this.cboAcionamento.DisplayMember = "Text";
            this.cboAcionamento.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboAcionamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAcionamento.FormattingEnabled = true;
            this.cboAcionamento.ItemHeight = 14;
            this.cboAcionamento.Location = new System.Drawing.Point(120, 60);
            this.cboAcionamento.Name = "cboAcionamento";
            this.cboAcionamento.Size = new System.Drawing.Size(294, 20);
            this.cboAcionamento.TabIndex = 2;
            this.cboAcionamento.SelectedIndexChanged += new System.EventHandler(this.cboAcionamento_SelectedIndexChanged);
            // 
            // lblQtd
            // 
            this.lblQtd.BackColor = System.Drawing.Color.Transparent;
            this.lblQtd.Location = new System.Drawing.Point(425, 85);
            this.lblQtd.Name = "lblQtd";
            this.lblQtd.Size = new System.Drawing.Size(106, 20);
            this.lblQtd.TabIndex = 46;
            this.lblQtd.Text = "Número de dígitos:";
            this.lblQtd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // intQtd
            // 
            this.intQtd.AllowDrop = true;
            this.intQtd.AutoOverwrite = true;
            this.intQtd.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intQtd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intQtd.Enabled = false;
            this.intQtd.Increment = 2;
            this.intQtd.Location = new System.Drawing.Point(581, 85);
            this.intQtd.MaxValue = 16;
            this.intQtd.MinValue = 4;
            this.intQtd.Name = "intQtd";
            this.intQtd.ShowUpDown = true;
            this.intQtd.Size = new System.Drawing.Size(39, 20);
            this.intQtd.TabIndex = 5;
            this.intQtd.Value = 10;
            this.intQtd.ValueChanged += new System.EventHandler(this.intQtd_ValueChanged);
            // 
            // lblLeitor
            // 
            this.lblLeitor.BackColor = System.Drawing.Color.Transparent;
            this.lblLeitor.Location = new System.Drawing.Point(10, 85);
            this.lblLeitor.Name = "lblLeitor";
            this.lblLeitor.Size = new System.Drawing.Size(75, 20);
            this.lblLeitor.TabIndex = 44;
            this.lblLeitor.Text = "Tipo do leitor:";
            this.lblLeitor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboLeitor
            // 
            this.cboLeitor.DisplayMember = "Text";
            this.cboLeitor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboLeitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLeitor.FormattingEnabled = true;
            this.cboLeitor.ItemHeight = 14;
            this.cboLeitor.Location = new System.Drawing.Point(120, 85);
            this.cboLeitor.Name = "cboLeitor";
            this.cboLeitor.Size = new System.Drawing.Size(294, 20);
            this.cboLeitor.TabIndex = 4;
            this.cboLeitor.SelectedIndexChanged += new System.EventHandler(this.cboLeitor_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.label1.Location = new System.Drawing.Point(177, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 20);
            this.label1.TabIndex = 42;
            this.label1.Text = "Ativa:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Visible = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(10, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 20);
            this.label5.TabIndex = 41;
            this.label5.Text = "Utiliza o teclado:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckHabilitaTeclado
            // 
            this.ckHabilitaTeclado.BackColor = System.Drawing.Color.Transparent;
            this.ckHabilitaTeclado.Location = new System.Drawing.Point(120, 110);
            this.ckHabilitaTeclado.Name = "ckHabilitaTeclado";
            this.ckHabilitaTeclado.Size = new System.Drawing.Size(15, 20);
            this.ckHabilitaTeclado.TabIndex = 6;
            this.ckHabilitaTeclado.UseVisualStyleBackColor = false;
            // 
            // lblDescricao
            // 
            this.lblDescricao.BackColor = System.Drawing.Color.Transparent;
            this.lblDescricao.Location = new System.Drawing.Point(10, 35);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(75, 20);
            this.lblDescricao.TabIndex = 39;
            this.lblDescricao.Text = "Descrição:";
            this.lblDescricao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescricao
            // 
            this.txtDescricao.Border.Class = "TextBoxBorder";
            this.txtDescricao.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDescricao.Location = new System.Drawing.Point(120, 35);
            this.txtDescricao.MaxLength = 30;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(294, 20);
            this.txtDescricao.TabIndex = 1;
            // 
            // lblNumero
            // 
            this.lblNumero.BackColor = System.Drawing.Color.Transparent;
            this.lblNumero.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblNumero.Location = new System.Drawing.Point(10, 10);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.Size = new System.Drawing.Size(75, 20);
            this.lblNumero.TabIndex = 37;
            this.lblNumero.Text = "Catraca:";
            this.lblNumero.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // intNumero
            // 
            this.intNumero.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intNumero.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intNumero.Location = new System.Drawing.Point(120, 10);
            this.intNumero.MaxValue = 99;
            this.intNumero.MinValue = 1;
            this.intNumero.Name = "intNumero";
            this.intNumero.ShowUpDown = true;
            this.intNumero.Size = new System.Drawing.Size(35, 20);
            this.intNumero.TabIndex = 0;
            this.intNumero.Value = 1;
            // 
            // ckAtivo
            // 
            this.ckAtivo.BackColor = System.Drawing.Color.Transparent;
            this.ckAtivo.Checked = true;
            this.ckAtivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivo.Location = new System.Drawing.Point(223, 11);
            this.ckAtivo.Name = "ckAtivo";
            this.ckAtivo.Size = new System.Drawing.Size(15, 20);
            this.ckAtivo.TabIndex = 1;
            this.ckAtivo.UseVisualStyleBackColor = false;
            this.ckAtivo.Visible = false;
            // 
            // tabItemLeitor
            // 
            this.tabItemLeitor.AttachedControl = this.tcpLeitor;
            this.tabItemLeitor.Name = "tabItemLeitor";
            this.tabItemLeitor.Text = "Configuração";
            // 
            // tcpMensagens
            // 
            this.tcpMensagens.Controls.Add(this.gbBloqueado);
            this.tcpMensagens.Controls.Add(this.gpLiberado);
            this.tcpMensagens.Controls.Add(this.gpApresentacao);
            this.tcpMensagens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcpMensagens.Location = new System.Drawing.Point(0, 22);
            this.tcpMensagens.Name = "tcpMensagens";
            this.tcpMensagens.Padding = new System.Windows.Forms.Padding(1);
            this.tcpMensagens.Size = new System.Drawing.Size(674, 409);
            this.tcpMensagens.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
            this.tcpMensagens.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
            this.tcpMensagens.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tcpMensagens.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
            this.tcpMensagens.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tcpMensagens.Style.GradientAngle = 90;
            this.tcpMensagens.TabIndex = 3;
            this.tcpMensagens.TabItem = this.tabItemMensagens;
            // 
            // gbBloqueado
            // 
            this.gbBloqueado.BackColor = System.Drawing.Color.Transparent;
            this.gbBloqueado.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbBloqueado.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbBloqueado.Controls.Add(this.txtBloqueadoLinha2);
            this.gbBloqueado.Controls.Add(this.pictureBox2);
            this.gbBloqueado.Controls.Add(this.chkMostrarMotivo);
            this.gbBloqueado.Controls.Add(this.lblBloqueadoLinha1);
            this.gbBloqueado.Controls.Add(this.lblBloqueadoLinha2);
            this.gbBloqueado.Controls.Add(this.txtBloqueadoLinha1);
            this.gbBloqueado.Location = new System.Drawing.Point(329, 211);
            this.gbBloqueado.Name = "gbBloqueado";
            this.gbBloqueado.Size = new System.Drawing.Size(313, 193);
            this.gbBloqueado.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbBloqueado.Style.BackColorGradientAngle = 90;
            this.gbBloqueado.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbBloqueado.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbBloqueado.Style.BorderBottomWidth = 1;
            this.gbBloqueado.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbBloqueado.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbBloqueado.Style.BorderLeftWidth = 1;
            this.gbBloqueado.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbBloqueado.Style.BorderRightWidth = 1;
            this.gbBloqueado.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbBloqueado.Style.BorderTopWidth = 1;
            this.gbBloqueado.Style.Class = "";
            this.gbBloqueado.Style.CornerDiameter = 4;
            this.gbBloqueado.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbBloqueado.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbBloqueado.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbBloqueado.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbBloqueado.StyleMouseDown.Class = "";
            this.gbBloqueado.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbBloqueado.StyleMouseOver.Class = "";
            this.gbBloqueado.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbBloqueado.TabIndex = 3;
            this.gbBloqueado.Text = "Acesso bloqueado";
            // 
            // txtBloqueadoLinha2
            // 
            this.txtBloqueadoLinha2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBloqueadoLinha2.Border.Class = "TextBoxBorder";
            this.txtBloqueadoLinha2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBloqueadoLinha2.Location = new System.Drawing.Point(55, 33);
            this.txtBloqueadoLinha2.MaxLength = 16;
            this.txtBloqueadoLinha2.Name = "txtBloqueadoLinha2";
            this.txtBloqueadoLinha2.Size = new System.Drawing.Size(225, 20);
            this.txtBloqueadoLinha2.TabIndex = 8;
            this.txtBloqueadoLinha2.TextChanged += new System.EventHandler(this.txtBloqueadoLinha2_TextChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Controls.Add(this.lblDisplayBloqueadoLinha1);
            this.pictureBox2.Controls.Add(this.lblDisplayBloqueadoLinha2);
            this.pictureBox2.Image = global::PriraRix.Properties.Resources.display;
            this.pictureBox2.InitialImage = global::PriraRix.Properties.Resources.display1;
            this.pictureBox2.Location = new System.Drawing.Point(12, 76);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(276, 83);
            this.pictureBox2.TabIndex = 75;
            this.pictureBox2.TabStop = false;
            // 
            // lblDisplayBloqueadoLinha1
            // 
            this.lblDisplayBloqueadoLinha1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisplayBloqueadoLinha1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDisplayBloqueadoLinha1.Location = new System.Drawing.Point(4, 4);
            this.lblDisplayBloqueadoLinha1.Name = "lblDisplayBloqueadoLinha1";
            this.lblDisplayBloqueadoLinha1.Size = new System.Drawing.Size(269, 28);
            this.lblDisplayBloqueadoLinha1.TabIndex = 75;
            // 
            // lblDisplayBloqueadoLinha2
            // 
            this.lblDisplayBloqueadoLinha2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisplayBloqueadoLinha2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDisplayBloqueadoLinha2.Location = new System.Drawing.Point(4, 47);
            this.lblDisplayBloqueadoLinha2.Name = "lblDisplayBloqueadoLinha2";
            this.lblDisplayBloqueadoLinha2.Size = new System.Drawing.Size(269, 28);
            this.lblDisplayBloqueadoLinha2.TabIndex = 76;
            // 
            // chkMostrarMotivo
            // 
            this.chkMostrarMotivo.AutoSize = true;
            this.chkMostrarMotivo.BackColor = System.Drawing.Color.Transparent;
            this.chkMostrarMotivo.Location = new System.Drawing.Point(55, 58);
            this.chkMostrarMotivo.Name = "chkMostrarMotivo";
            this.chkMostrarMotivo.Size = new System.Drawing.Size(58, 17);
            this.chkMostrarMotivo.TabIndex = 9;
            this.chkMostrarMotivo.Text = "Motivo";
            this.chkMostrarMotivo.UseVisualStyleBackColor = false;
            this.chkMostrarMotivo.CheckedChanged += new System.EventHandler(this.chkMostrarMotivo_CheckedChanged);
            // 
            // lblBloqueadoLinha1
            // 
            this.lblBloqueadoLinha1.BackColor = System.Drawing.Color.Transparent;
            this.lblBloqueadoLinha1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBloqueadoLinha1.Location = new System.Drawing.Point(8, 9);
            this.lblBloqueadoLinha1.Name = "lblBloqueadoLinha1";
            this.lblBloqueadoLinha1.Size = new System.Drawing.Size(42, 14);
            this.lblBloqueadoLinha1.TabIndex = 69;
            this.lblBloqueadoLinha1.Text = "Linha 1";
            // 
            // lblBloqueadoLinha2
            // 
            this.lblBloqueadoLinha2.BackColor = System.Drawing.Color.Transparent;
            this.lblBloqueadoLinha2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBloqueadoLinha2.Location = new System.Drawing.Point(8, 37);
            this.lblBloqueadoLinha2.Name = "lblBloqueadoLinha2";
            this.lblBloqueadoLinha2.Size = new System.Drawing.Size(43, 14);
            this.lblBloqueadoLinha2.TabIndex = 71;
            this.lblBloqueadoLinha2.Text = "Linha 2";
            // 
            // txtBloqueadoLinha1
            // 
            this.txtBloqueadoLinha1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBloqueadoLinha1.Border.Class = "TextBoxBorder";
            this.txtBloqueadoLinha1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBloqueadoLinha1.Enabled = false;
            this.txtBloqueadoLinha1.Location = new System.Drawing.Point(55, 6);
            this.txtBloqueadoLinha1.MaxLength = 16;
            this.txtBloqueadoLinha1.Name = "txtBloqueadoLinha1";
            this.txtBloqueadoLinha1.Size = new System.Drawing.Size(225, 20);
            this.txtBloqueadoLinha1.TabIndex = 7;
            this.txtBloqueadoLinha1.TextChanged += new System.EventHandler(this.txtBloqueadoLinha1_TextChanged);
            // 
            // gpLiberado
            // 
            this.gpLiberado.BackColor = System.Drawing.Color.Transparent;
            this.gpLiberado.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpLiberado.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpLiberado.Controls.Add(this.txtLiberadoLinha2);
            this.gpLiberado.Controls.Add(this.pictureBox1);
            this.gpLiberado.Controls.Add(this.ckCartaoNome);
            this.gpLiberado.Controls.Add(this.lblLiberadoLinha1);
            this.gpLiberado.Controls.Add(this.lblLiberadoLinha2);
            this.gpLiberado.Controls.Add(this.txtLiberadoLinha1);
            this.gpLiberado.Location = new System.Drawing.Point(10, 211);
            this.gpLiberado.Name = "gpLiberado";
            this.gpLiberado.Size = new System.Drawing.Size(313, 193);
            this.gpLiberado.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpLiberado.Style.BackColorGradientAngle = 90;
            this.gpLiberado.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpLiberado.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpLiberado.Style.BorderBottomWidth = 1;
            this.gpLiberado.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpLiberado.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpLiberado.Style.BorderLeftWidth = 1;
            this.gpLiberado.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpLiberado.Style.BorderRightWidth = 1;
            this.gpLiberado.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpLiberado.Style.BorderTopWidth = 1;
            this.gpLiberado.Style.Class = "";
            this.gpLiberado.Style.CornerDiameter = 4;
            this.gpLiberado.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpLiberado.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpLiberado.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpLiberado.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpLiberado.StyleMouseDown.Class = "";
            this.gpLiberado.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpLiberado.StyleMouseOver.Class = "";
            this.gpLiberado.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpLiberado.TabIndex = 1;
            this.gpLiberado.Text = "Acesso liberado";
            // 
            // txtLiberadoLinha2
            // 
            this.txtLiberadoLinha2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLiberadoLinha2.Border.Class = "TextBoxBorder";
            this.txtLiberadoLinha2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLiberadoLinha2.Location = new System.Drawing.Point(55, 33);
            this.txtLiberadoLinha2.MaxLength = 16;
            this.txtLiberadoLinha2.Name = "txtLiberadoLinha2";
            this.txtLiberadoLinha2.Size = new System.Drawing.Size(236, 20);
            this.txtLiberadoLinha2.TabIndex = 5;
            this.txtLiberadoLinha2.TextChanged += new System.EventHandler(this.txtLiberadoLinha2_TextChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Controls.Add(this.lblDisplayLiberadoLinha1);
            this.pictureBox1.Controls.Add(this.lblDisplayLiberadoLinha2);
            this.pictureBox1.Image = global::PriraRix.Properties.Resources.display;
            this.pictureBox1.InitialImage = global::PriraRix.Properties.Resources.display1;
            this.pictureBox1.Location = new System.Drawing.Point(12, 84);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(279, 83);
            this.pictureBox1.TabIndex = 75;
            this.pictureBox1.TabStop = false;
            // 
            // lblDisplayLiberadoLinha1
            // 
            this.lblDisplayLiberadoLinha1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisplayLiberadoLinha1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDisplayLiberadoLinha1.Location = new System.Drawing.Point(4, 4);
            this.lblDisplayLiberadoLinha1.Name = "lblDisplayLiberadoLinha1";
            this.lblDisplayLiberadoLinha1.Size = new System.Drawing.Size(272, 28);
            this.lblDisplayLiberadoLinha1.TabIndex = 75;
            // 
            // lblDisplayLiberadoLinha2
            // 
            this.lblDisplayLiberadoLinha2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisplayLiberadoLinha2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDisplayLiberadoLinha2.Location = new System.Drawing.Point(4, 47);
            this.lblDisplayLiberadoLinha2.Name = "lblDisplayLiberadoLinha2";
            this.lblDisplayLiberadoLinha2.Size = new System.Drawing.Size(273, 28);
            this.lblDisplayLiberadoLinha2.TabIndex = 76;
            // 
            // ckCartaoNome
            // 
            this.ckCartaoNome.AutoSize = true;
            this.ckCartaoNome.BackColor = System.Drawing.Color.Transparent;
            this.ckCartaoNome.Location = new System.Drawing.Point(55, 61);
            this.ckCartaoNome.Name = "ckCartaoNome";
            this.ckCartaoNome.Size = new System.Drawing.Size(54, 17);
            this.ckCartaoNome.TabIndex = 6;
            this.ckCartaoNome.Text = "Nome";
            this.ckCartaoNome.UseVisualStyleBackColor = false;
            this.ckCartaoNome.CheckedChanged += new System.EventHandler(this.ckCartaoNome_CheckedChanged);
            // 
            // lblLiberadoLinha1
            // 
            this.lblLiberadoLinha1.BackColor = System.Drawing.Color.Transparent;
            this.lblLiberadoLinha1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLiberadoLinha1.Location = new System.Drawing.Point(8, 9);
            this.lblLiberadoLinha1.Name = "lblLiberadoLinha1";
            this.lblLiberadoLinha1.Size = new System.Drawing.Size(42, 14);
            this.lblLiberadoLinha1.TabIndex = 69;
            this.lblLiberadoLinha1.Text = "Linha 1";
            // 
            // lblLiberadoLinha2
            // 
            this.lblLiberadoLinha2.BackColor = System.Drawing.Color.Transparent;
            this.lblLiberadoLinha2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLiberadoLinha2.Location = new System.Drawing.Point(8, 37);
            this.lblLiberadoLinha2.Name = "lblLiberadoLinha2";
            this.lblLiberadoLinha2.Size = new System.Drawing.Size(43, 14);
            this.lblLiberadoLinha2.TabIndex = 71;
            this.lblLiberadoLinha2.Text = "Linha 2";
            // 
            // txtLiberadoLinha1
            // 
            this.txtLiberadoLinha1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLiberadoLinha1.Border.Class = "TextBoxBorder";
            this.txtLiberadoLinha1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLiberadoLinha1.Enabled = false;
            this.txtLiberadoLinha1.Location = new System.Drawing.Point(55, 6);
            this.txtLiberadoLinha1.MaxLength = 16;
            this.txtLiberadoLinha1.Name = "txtLiberadoLinha1";
            this.txtLiberadoLinha1.Size = new System.Drawing.Size(236, 20);
            this.txtLiberadoLinha1.TabIndex = 4;
            this.txtLiberadoLinha1.TextChanged += new System.EventHandler(this.txtLiberadoLinha1_TextChanged);
            // 
            // gpApresentacao
            // 
            this.gpApresentacao.BackColor = System.Drawing.Color.Transparent;
            this.gpApresentacao.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpApresentacao.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpApresentacao.Controls.Add(this.txtApresentacaoLinha1);
            this.gpApresentacao.Controls.Add(this.pbApresentacao);
            this.gpApresentacao.Controls.Add(this.ckDiaSemana);
            this.gpApresentacao.Controls.Add(this.ckDataHoraApresentacao);
            this.gpApresentacao.Controls.Add(this.Linha1);
            this.gpApresentacao.Controls.Add(this.Linha2);
            this.gpApresentacao.Controls.Add(this.txtApresentacaoLinha2);
            this.gpApresentacao.Location = new System.Drawing.Point(180, 10);
            this.gpApresentacao.Name = "gpApresentacao";
            this.gpApresentacao.Size = new System.Drawing.Size(313, 193);
            this.gpApresentacao.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpApresentacao.Style.BackColorGradientAngle = 90;
            this.gpApresentacao.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpApresentacao.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpApresentacao.Style.BorderBottomWidth = 1;
            this.gpApresentacao.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpApresentacao.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpApresentacao.Style.BorderLeftWidth = 1;
            this.gpApresentacao.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpApresentacao.Style.BorderRightWidth = 1;
            this.gpApresentacao.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpApresentacao.Style.BorderTopWidth = 1;
            this.gpApresentacao.Style.Class = "";
            this.gpApresentacao.Style.CornerDiameter = 4;
            this.gpApresentacao.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpApresentacao.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpApresentacao.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpApresentacao.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpApresentacao.StyleMouseDown.Class = "";
            this.gpApresentacao.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpApresentacao.StyleMouseOver.Class = "";
            this.gpApresentacao.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpApresentacao.TabIndex = 0;
            this.gpApresentacao.Text = "Apresentação";
            // 
            // txtApresentacaoLinha1
            // 
            this.txtApresentacaoLinha1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtApresentacaoLinha1.Border.Class = "TextBoxBorder";
            this.txtApresentacaoLinha1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtApresentacaoLinha1.Location = new System.Drawing.Point(54, 8);
            this.txtApresentacaoLinha1.MaxLength = 16;
            this.txtApresentacaoLinha1.Name = "txtApresentacaoLinha1";
            this.txtApresentacaoLinha1.Size = new System.Drawing.Size(237, 20);
            this.txtApresentacaoLinha1.TabIndex = 0;
            this.txtApresentacaoLinha1.TextChanged += new System.EventHandler(this.txtApresentacaoLinha1_TextChanged);
            // 
            // pbApresentacao
            // 
            this.pbApresentacao.Controls.Add(this.lblApresentacaoLinha1);
            this.pbApresentacao.Controls.Add(this.lblApresentacaoLinha2);
            this.pbApresentacao.Image = global::PriraRix.Properties.Resources.display;
            this.pbApresentacao.InitialImage = global::PriraRix.Properties.Resources.display1;
            this.pbApresentacao.Location = new System.Drawing.Point(12, 84);
            this.pbApresentacao.Name = "pbApresentacao";
            this.pbApresentacao.Size = new System.Drawing.Size(276, 83);
            this.pbApresentacao.TabIndex = 74;
            this.pbApresentacao.TabStop = false;
            // 
            // lblApresentacaoLinha1
            // 
            this.lblApresentacaoLinha1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApresentacaoLinha1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblApresentacaoLinha1.Location = new System.Drawing.Point(4, 4);
            this.lblApresentacaoLinha1.Name = "lblApresentacaoLinha1";
            this.lblApresentacaoLinha1.Size = new System.Drawing.Size(269, 28);
            this.lblApresentacaoLinha1.TabIndex = 75;
            // 
            // lblApresentacaoLinha2
            // 
            this.lblApresentacaoLinha2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApresentacaoLinha2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblApresentacaoLinha2.Location = new System.Drawing.Point(4, 44);
            this.lblApresentacaoLinha2.Name = "lblApresentacaoLinha2";
            this.lblApresentacaoLinha2.Size = new System.Drawing.Size(269, 28);
            this.lblApresentacaoLinha2.TabIndex = 76;
            // 
            // ckDiaSemana
            // 
            this.ckDiaSemana.AutoSize = true;
            this.ckDiaSemana.BackColor = System.Drawing.Color.Transparent;
            this.ckDiaSemana.Location = new System.Drawing.Point(160, 64);
            this.ckDiaSemana.Name = "ckDiaSemana";
            this.ckDiaSemana.Size = new System.Drawing.Size(97, 17);
            this.ckDiaSemana.TabIndex = 3;
            this.ckDiaSemana.Text = "Dia da semana";
            this.ckDiaSemana.UseVisualStyleBackColor = false;
            this.ckDiaSemana.CheckedChanged += new System.EventHandler(this.ckDiaSemana_CheckedChanged);
            // 
            // ckDataHoraApresentacao
            // 
            this.ckDataHoraApresentacao.AutoSize = true;
            this.ckDataHoraApresentacao.BackColor = System.Drawing.Color.Transparent;
            this.ckDataHoraApresentacao.Location = new System.Drawing.Point(62, 64);
            this.ckDataHoraApresentacao.Name = "ckDataHoraApresentacao";
            this.ckDataHoraApresentacao.Size = new System.Drawing.Size(83, 17);
            this.ckDataHoraApresentacao.TabIndex = 2;
            this.ckDataHoraApresentacao.Text = "Data / Hora";
            this.ckDataHoraApresentacao.UseVisualStyleBackColor = false;
            this.ckDataHoraApresentacao.CheckedChanged += new System.EventHandler(this.ckDataHoraApresentacao_CheckedChanged);
            // 
            // Linha1
            // 
            this.Linha1.BackColor = System.Drawing.Color.Transparent;
            this.Linha1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Linha1.Location = new System.Drawing.Point(7, 10);
            this.Linha1.Name = "Linha1";
            this.Linha1.Size = new System.Drawing.Size(42, 14);
            this.Linha1.TabIndex = 69;
            this.Linha1.Text = "Linha 1";
            // 
            // Linha2
            // 
            this.Linha2.BackColor = System.Drawing.Color.Transparent;
            this.Linha2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Linha2.Location = new System.Drawing.Point(7, 37);
            this.Linha2.Name = "Linha2";
            this.Linha2.Size = new System.Drawing.Size(46, 14);
            this.Linha2.TabIndex = 71;
            this.Linha2.Text = "Linha 2";
            // 
            // txtApresentacaoLinha2
            // 
            this.txtApresentacaoLinha2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtApresentacaoLinha2.Border.Class = "TextBoxBorder";
            this.txtApresentacaoLinha2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtApresentacaoLinha2.Location = new System.Drawing.Point(54, 34);
            this.txtApresentacaoLinha2.MaxLength = 16;
            this.txtApresentacaoLinha2.Name = "txtApresentacaoLinha2";
            this.txtApresentacaoLinha2.Size = new System.Drawing.Size(237, 20);
            this.txtApresentacaoLinha2.TabIndex = 1;
            this.txtApresentacaoLinha2.TextChanged += new System.EventHandler(this.txtApresentacaoLinha2_TextChanged);
            // 
            // tabItemMensagens
            // 
            this.tabItemMensagens.AttachedControl = this.tcpMensagens;
            this.tabItemMensagens.Name = "tabItemMensagens";
            this.tabItemMensagens.Text = "Mensagens";
            this.tabItemMensagens.Click += new System.EventHandler(this.tabItemMensagens_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupPanel1.BackColor = System.Drawing.Color.DimGray;
            this.groupPanel1.CanvasColor = System.Drawing.Color.Transparent;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.btoSalvar);
            this.groupPanel1.Controls.Add(this.btoSair);
            this.groupPanel1.Location = new System.Drawing.Point(4, 517);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(674, 37);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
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
            this.groupPanel1.TabIndex = 64;
            // 
            // btoSair
            // 
            this.btoSair.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btoSair.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btoSair.Location = new System.Drawing.Point(590, 3);
            this.btoSair.Name = "btoSair";
            this.btoSair.Size = new System.Drawing.Size(75, 23);
            this.btoSair.TabIndex = 13;
            this.btoSair.Text = "Sair";
            this.btoSair.Click += new System.EventHandler(this.btoSair_Click);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Image = global::PriraRix.Properties.Resources.config50;
            this.labelX2.Location = new System.Drawing.Point(6, -3);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(312, 64);
            this.labelX2.TabIndex = 8;
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.labelX1);
            this.groupPanel2.Location = new System.Drawing.Point(4, 8);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(674, 66);
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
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
            this.groupPanel2.TabIndex = 65;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Image = global::PriraRix.Properties.Resources.catracas;
            this.labelX1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Bottom;
            this.labelX1.Location = new System.Drawing.Point(0, 0);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(285, 64);
            this.labelX1.TabIndex = 10;
            // 
            // balloonTip1
            // 
            this.balloonTip1.AlertAnimation = DevComponents.DotNetBar.eAlertAnimation.TopToBottom;
            this.balloonTip1.AutoClose = false;
            this.balloonTip1.AutoCloseTimeOut = 12;
            this.balloonTip1.DefaultBalloonWidth = 400;
            this.balloonTip1.ShowAlways = true;
            this.balloonTip1.ShowCloseButton = false;
            // 
            // frmInners
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 555);
            this.Controls.Add(this.tabControlEquipamentos);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.groupPanel2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInners";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEquipamentos)).EndInit();
            this.tabControlEquipamentos.ResumeLayout(false);
            this.tcpLeitor.ResumeLayout(false);
            this.tcpLeitor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intTempoAcionamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intQtd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intNumero)).EndInit();
            this.tcpMensagens.ResumeLayout(false);
            this.gbBloqueado.ResumeLayout(false);
            this.gbBloqueado.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pictureBox2.ResumeLayout(false);
            this.gpLiberado.ResumeLayout(false);
            this.gpLiberado.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.gpApresentacao.ResumeLayout(false);
            this.gpApresentacao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbApresentacao)).EndInit();
            this.pbApresentacao.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btoSalvar;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ButtonX btoSair;
        private DevComponents.DotNetBar.TabControl tabControlEquipamentos;
        private DevComponents.DotNetBar.TabControlPanel tcpLeitor;
        private DevComponents.DotNetBar.TabItem tabItemLeitor;
        private DevComponents.DotNetBar.TabControlPanel tcpMensagens;
        private DevComponents.DotNetBar.TabItem tabItemMensagens;
        private DevComponents.DotNetBar.Controls.GroupPanel gpApresentacao;
        private DevComponents.DotNetBar.Controls.GroupPanel gpLiberado;
        private System.Windows.Forms.Label lblLiberadoLinha1;
        private System.Windows.Forms.Label lblLiberadoLinha2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLiberadoLinha1;
        private System.Windows.Forms.Label Linha1;
        private System.Windows.Forms.Label Linha2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtApresentacaoLinha2;
        private System.Windows.Forms.CheckBox ckCartaoNome;
        private System.Windows.Forms.CheckBox ckDiaSemana;
        private System.Windows.Forms.CheckBox ckDataHoraApresentacao;
        private System.Windows.Forms.PictureBox pbApresentacao;
        private System.Windows.Forms.Label lblApresentacaoLinha1;
        private System.Windows.Forms.Label lblApresentacaoLinha2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblDisplayLiberadoLinha1;
        private System.Windows.Forms.Label lblDisplayLiberadoLinha2;
        private System.Windows.Forms.SaveFileDialog sfdSaveFile;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.GroupPanel gbBloqueado;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblDisplayBloqueadoLinha1;
        private System.Windows.Forms.Label lblDisplayBloqueadoLinha2;
        private System.Windows.Forms.CheckBox chkMostrarMotivo;
        private System.Windows.Forms.Label lblBloqueadoLinha1;
        private System.Windows.Forms.Label lblBloqueadoLinha2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBloqueadoLinha1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox ckHabilitaTeclado;
        private System.Windows.Forms.Label lblDescricao;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDescricao;
        private System.Windows.Forms.Label lblNumero;
        private DevComponents.Editors.IntegerInput intNumero;
        private System.Windows.Forms.CheckBox ckAtivo;
        private System.Windows.Forms.Label lblQtd;
        private DevComponents.Editors.IntegerInput intQtd;
        private System.Windows.Forms.Label lblLeitor;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboLeitor;
        private System.Windows.Forms.Label label2;
        private DevComponents.Editors.IntegerInput intTempoAcionamento;
        private System.Windows.Forms.Label lblAcionamento;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboAcionamento;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCartaoMaster;
        private System.Windows.Forms.Label lblCartaoMaster;
        private System.Windows.Forms.CheckBox chkPermiteCadastramento;
        private System.Windows.Forms.CheckBox ckBioMetrico;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLiberadoLinha2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBloqueadoLinha2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtApresentacaoLinha1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbEsquerda;
        private System.Windows.Forms.RadioButton rbDireita;
        private System.Windows.Forms.Label label6;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.CheckBox chkControlaEntradas;
        private System.Windows.Forms.Label label7;
        private DevComponents.DotNetBar.BalloonTip balloonTip1;
        private System.Windows.Forms.CheckBox chkConfirmacaoBiometrica;
        private System.Windows.Forms.Label lblTipoBiometria;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboTipoBiometria;
    }
}

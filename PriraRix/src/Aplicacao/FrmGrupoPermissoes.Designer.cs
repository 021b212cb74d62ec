using System.Windows.Forms;
using PriraRix.Operadores;
namespace PriraRix.Aplicacao
{
    partial class FrmGrupoPermissoes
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
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Consultar");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Alterar");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Academia", new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3});
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Incluir");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Excluir");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Consultar");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Alterar");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Importar");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Exportar");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Excluir Pessoas com Marcações");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Cadastrar Digitais");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Incluir");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Alterar");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Excluir");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Consultar");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Pagamentos", new System.Windows.Forms.TreeNode[] {
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16});
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Pessoas", new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode17});
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("Incluir");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("Excluir");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("Consultar");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("Alterar");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Perfil de Pessoas", new System.Windows.Forms.TreeNode[] {
            treeNode19,
            treeNode20,
            treeNode21,
            treeNode22});
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("Incluir");
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("Excluir");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("Consultar");
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("Alterar");
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("Horários", new System.Windows.Forms.TreeNode[] {
            treeNode24,
            treeNode25,
            treeNode26,
            treeNode27});
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("Inserir");
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("Excluir");
            System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("Consultar");
            System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode("Alterar");
            System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("Grupo de Permissões", new System.Windows.Forms.TreeNode[] {
            treeNode29,
            treeNode30,
            treeNode31,
            treeNode32});
            System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode("Inserir");
            System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode("Excluir");
            System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode("Consultar");
            System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode("Alterar");
            System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode("Operador", new System.Windows.Forms.TreeNode[] {
            treeNode34,
            treeNode35,
            treeNode36,
            treeNode37});
            System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode("Inserir");
            System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("Excluir");
            System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("Consultar");
            System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("Alterar");
            System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("Configuração");
            System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("Catracas", new System.Windows.Forms.TreeNode[] {
            treeNode39,
            treeNode40,
            treeNode41,
            treeNode42,
            treeNode43});
            System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("Geral", new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode18,
            treeNode23,
            treeNode28,
            treeNode33,
            treeNode38,
            treeNode44});
            System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode("Monitoramento");
            System.Windows.Forms.TreeNode treeNode47 = new System.Windows.Forms.TreeNode("Biometria");
            System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode("Criar");
            System.Windows.Forms.TreeNode treeNode49 = new System.Windows.Forms.TreeNode("Restaurar");
            System.Windows.Forms.TreeNode treeNode50 = new System.Windows.Forms.TreeNode("Backup", new System.Windows.Forms.TreeNode[] {
            treeNode48,
            treeNode49});
            System.Windows.Forms.TreeNode treeNode51 = new System.Windows.Forms.TreeNode("Conexão");
            System.Windows.Forms.TreeNode treeNode52 = new System.Windows.Forms.TreeNode("Migrador");
            System.Windows.Forms.TreeNode treeNode53 = new System.Windows.Forms.TreeNode("Ferramentas", new System.Windows.Forms.TreeNode[] {
            treeNode50,
            treeNode51,
            treeNode52});
            System.Windows.Forms.TreeNode treeNode54 = new System.Windows.Forms.TreeNode("Horários");
            System.Windows.Forms.TreeNode treeNode55 = new System.Windows.Forms.TreeNode("Pessoas");
            System.Windows.Forms.TreeNode treeNode56 = new System.Windows.Forms.TreeNode("Acessos");
            System.Windows.Forms.TreeNode treeNode57 = new System.Windows.Forms.TreeNode("Lista de Presença");
            System.Windows.Forms.TreeNode treeNode58 = new System.Windows.Forms.TreeNode("Histórico de Crédito");
            System.Windows.Forms.TreeNode treeNode59 = new System.Windows.Forms.TreeNode("Pagamentos");
            System.Windows.Forms.TreeNode treeNode60 = new System.Windows.Forms.TreeNode("Relatórios", new System.Windows.Forms.TreeNode[] {
            treeNode54,
            treeNode55,
            treeNode56,
            treeNode57,
            treeNode58,
            treeNode59});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGrupoPermissoes));
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtDescricao = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.trvPermissoes = new System.Windows.Forms.TreeView();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btoSalvar = new DevComponents.DotNetBar.ButtonX();
            this.btoSair = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.txtDescricao);
            this.groupPanel1.Controls.Add(this.trvPermissoes);
            this.groupPanel1.Location = new System.Drawing.Point(1, 70);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(406, 363);
            // 
            // 
            // 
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
            this.groupPanel1.TabIndex = 68;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(3, 9);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(74, 20);
            this.labelX2.TabIndex = 67;
            this.labelX2.Text = "Descrição:";
            // 
            // txtDescricao
            // 
            this.txtDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.txtDescricao.Border.Class = "TextBoxBorder";
            this.txtDescricao.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDescricao.Location = new System.Drawing.Point(83, 9);
            this.txtDescricao.MaxLength = 30;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(314, 20);
            this.txtDescricao.TabIndex = 66;
            // 
            // trvPermissoes
            // 
            this.trvPermissoes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.trvPermissoes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(220)))), ((int)(((byte)(247)))));
            this.trvPermissoes.CheckBoxes = true;
            this.trvPermissoes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trvPermissoes.FullRowSelect = true;
            this.trvPermissoes.Location = new System.Drawing.Point(3, 35);
            this.trvPermissoes.Name = "trvPermissoes";
            treeNode2.Name = "noEmpresaConsultar";
            treeNode2.Text = "Consultar";
            treeNode3.Name = "noEmpresaAlterar";
            treeNode3.Text = "Alterar";
            treeNode4.Name = "noEmpresa";
            treeNode4.Text = "Academia";
            treeNode5.Name = "noPessoasIncluir";
            treeNode5.Text = "Incluir";
            treeNode6.Name = "noPessoasExcluir";
            treeNode6.Text = "Excluir";
            treeNode7.Name = "noPessoasConsultar";
            treeNode7.Text = "Consultar";
            treeNode8.Name = "noPessoasAlterar";
            treeNode8.Text = "Alterar";
            treeNode9.Name = "Importar";
            treeNode9.Text = "Importar";
            treeNode10.Name = "Nó1";
            treeNode10.Text = "Exportar";
            treeNode11.Name = "Node0";
            treeNode11.Text = "Excluir Pessoas com Marcações";
            treeNode12.Name = "CadastrarDigitais";
            treeNode12.Text = "Cadastrar Digitais";
            treeNode12.ToolTipText = "Permite que o operador possa cadastrar digitais, no cadastro de pessoas";
            treeNode13.Name = "IncluirPagamentos";
            treeNode13.Text = "Incluir";
            treeNode14.Name = "AlterarPagamentos";
            treeNode14.Text = "Alterar";
            treeNode15.Name = "ExcluirPagamentos";
            treeNode15.Text = "Excluir";
            treeNode16.Name = "ConsultarPagamentos";
            treeNode16.Text = "Consultar";
            treeNode17.Name = "Pagamentos";
            treeNode17.Text = "Pagamentos";
            treeNode18.Name = "";
            treeNode18.Text = "Pessoas";
            treeNode19.Name = "Nó1";
            treeNode19.Text = "Incluir";
            treeNode20.Name = "Nó2";
            treeNode20.Text = "Excluir";
            treeNode21.Name = "Nó3";
            treeNode21.Text = "Consultar";
            treeNode22.Name = "Nó4";
            treeNode22.Text = "Alterar";
            treeNode23.Name = "noPerfilPessoas";
            treeNode23.Text = "Perfil de Pessoas";
            treeNode24.Name = "Nó16";
            treeNode24.Text = "Incluir";
            treeNode25.Name = "Nó17";
            treeNode25.Text = "Excluir";
            treeNode26.Name = "Nó18";
            treeNode26.Text = "Consultar";
            treeNode27.Name = "Nó19";
            treeNode27.Text = "Alterar";
            treeNode28.Name = "noHorario";
            treeNode28.Text = "Horários";
            treeNode29.Name = "Nó1";
            treeNode29.Text = "Inserir";
            treeNode30.Name = "Nó2";
            treeNode30.Text = "Excluir";
            treeNode31.Name = "Nó3";
            treeNode31.Text = "Consultar";
            treeNode32.Name = "Nó4";
            treeNode32.Text = "Alterar";
            treeNode33.Name = "noGrupoPermissoes";
            treeNode33.Text = "Grupo de Permissões";
            treeNode34.Name = "Nó6";
            treeNode34.Text = "Inserir";
            treeNode35.Name = "Nó7";
            treeNode35.Text = "Excluir";
            treeNode36.Name = "Nó8";
            treeNode36.Text = "Consultar";
            treeNode37.Name = "Nó9";
            treeNode37.Text = "Alterar";
            treeNode38.Name = "noOperador";
            treeNode38.Text = "Operador";
            treeNode39.Name = "Nó16";
            treeNode39.Text = "Inserir";
            treeNode40.Name = "Nó17";
            treeNode40.Text = "Excluir";
            treeNode41.Name = "Nó18";
            treeNode41.Text = "Consultar";
            treeNode42.Name = "Nó19";
            treeNode42.Text = "Alterar";
            treeNode43.Name = "Nó20";
            treeNode43.Text = "Configuração";
            treeNode44.Name = "noEquipamento";
            treeNode44.Text = "Catracas";
            treeNode45.Name = "noGrupoDePermissoes";
            treeNode45.Text = "Geral";
            treeNode46.Name = "noMonitoramento";
            treeNode46.Text = "Monitoramento";
            treeNode47.Name = "Biometria";
            treeNode47.Text = "Biometria";
            treeNode48.Name = "Node0";
            treeNode48.Text = "Criar";
            treeNode49.Name = "Node1";
            treeNode49.Text = "Restaurar";
            treeNode50.Name = "Node0";
            treeNode50.Text = "Backup";
            treeNode51.Name = "Conexao";
            treeNode51.Text = "Conexão";
            treeNode52.Name = "Migrador";
            treeNode52.Text = "Migrador";
            treeNode53.Name = "Ferramentas";
            treeNode53.Text = "Ferramentas";
            treeNode54.Name = "Nó2";
            treeNode54.Text = "Horários";
            treeNode55.Name = "Nó3";
            treeNode55.Text = "Pessoas";
            treeNode56.Name = "Nó5";
            treeNode56.Text = "Acessos";
            treeNode57.Name = "Nó4";
            treeNode57.Text = "Lista de Presença";
            treeNode58.Name = "Nó0";
            treeNode58.Text = "Histórico de Crédito";
            treeNode59.Name = "Pagamentos";
            treeNode59.Text = "Pagamentos";
            treeNode60.Name = "NoRelatorio";
            treeNode60.Text = "Relatórios";
            this.trvPermissoes.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode45,
            treeNode46,
            treeNode47,
            treeNode53,
            treeNode60});
            this.trvPermissoes.ShowNodeToolTips = true;
            this.trvPermissoes.Size = new System.Drawing.Size(394, 319);
            this.trvPermissoes.TabIndex = 65;
            this.trvPermissoes.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.trvPermissoes_AfterCheck);
            // 
            // groupPanel3
            // 
            this.groupPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.labelX1);
            this.groupPanel3.Location = new System.Drawing.Point(0, 1);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(407, 66);
            // 
            // 
            // 
            this.groupPanel3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.Class = "";
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel3.StyleMouseDown.Class = "";
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel3.StyleMouseOver.Class = "";
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 70;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Image = global::PriraRix.Properties.Resources.Permissoes;
            this.labelX1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Bottom;
            this.labelX1.Location = new System.Drawing.Point(0, 0);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(285, 64);
            this.labelX1.TabIndex = 9;
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.btoSalvar);
            this.groupPanel2.Controls.Add(this.btoSair);
            this.groupPanel2.Location = new System.Drawing.Point(0, 437);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(407, 32);
            // 
            // 
            // 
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
            this.groupPanel2.TabIndex = 71;
            // 
            // btoSalvar
            // 
            this.btoSalvar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoSalvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btoSalvar.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btoSalvar.Location = new System.Drawing.Point(242, 2);
            this.btoSalvar.Name = "btoSalvar";
            this.btoSalvar.Size = new System.Drawing.Size(75, 23);
            this.btoSalvar.TabIndex = 71;
            this.btoSalvar.Text = "Salvar";
            this.btoSalvar.Click += new System.EventHandler(this.btoSalvar_Click);
            // 
            // btoSair
            // 
            this.btoSair.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btoSair.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btoSair.Location = new System.Drawing.Point(323, 2);
            this.btoSair.Name = "btoSair";
            this.btoSair.Size = new System.Drawing.Size(75, 23);
            this.btoSair.TabIndex = 70;
            this.btoSair.Text = "Sair";
            this.btoSair.Click += new System.EventHandler(this.btoSair_Click);
            // 
            // FrmGrupoPermissoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 474);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.groupPanel3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGrupoPermissoes";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGrupoPermissoes_FormClosing);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDescricao;
        private System.Windows.Forms.TreeView trvPermissoes;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.ButtonX btoSalvar;
        private DevComponents.DotNetBar.ButtonX btoSair;
    }
}

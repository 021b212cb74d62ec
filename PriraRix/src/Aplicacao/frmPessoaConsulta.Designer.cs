namespace PriraRix.Aplicacao
{
    partial class frmPessoaConsulta
    {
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPessoaConsulta));
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.svdialog = new System.Windows.Forms.SaveFileDialog();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX5 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX6 = new DevComponents.DotNetBar.ButtonX();
            this.oFd = new System.Windows.Forms.OpenFileDialog();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btoFiltrar = new DevComponents.DotNetBar.ButtonX();
            this.txtDescricao = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btoSair = new DevComponents.DotNetBar.ButtonX();
            this.btoImportar = new DevComponents.DotNetBar.ButtonX();
            this.btoExportar = new DevComponents.DotNetBar.ButtonX();
            this.btoAlterar = new DevComponents.DotNetBar.ButtonX();
            this.btoIncluir = new DevComponents.DotNetBar.ButtonX();
            this.btoExcluir = new DevComponents.DotNetBar.ButtonX();
            this.grid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.lblstatusImportacao = new DevComponents.DotNetBar.LabelX();
            this.lblTotalPessoas = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // controlContainerItem1
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            this.controlContainerItem1.ThemeAware = true;
            // oFd
            this.oFd.FileName = "openFileDialog1";
            // buttonX1
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(5, 13);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(75, 23);
            this.buttonX1.TabIndex = 4;
            this.buttonX1.Text = "Importar";
            // buttonX2
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.Location = new System.Drawing.Point(5, 158);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(75, 23);
            this.buttonX2.TabIndex = 8;
            this.buttonX2.Text = "Sair";
            // buttonX3
            this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX3.Location = new System.Drawing.Point(5, 42);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new System.Drawing.Size(75, 23);
            this.buttonX3.TabIndex = 4;
            this.buttonX3.Text = "Exportar";
            // buttonX4
            this.buttonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX4.Location = new System.Drawing.Point(5, 129);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new System.Drawing.Size(75, 23);
            this.buttonX4.TabIndex = 7;
            this.buttonX4.Text = "Alterar";
            // buttonX5
            this.buttonX5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX5.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX5.Location = new System.Drawing.Point(5, 71);
            this.buttonX5.Name = "buttonX5";
            this.buttonX5.Size = new System.Drawing.Size(75, 23);
            this.buttonX5.TabIndex = 6;
            this.buttonX5.Text = "Incluir";
            // buttonX6
            this.buttonX6.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX6.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX6.Location = new System.Drawing.Point(5, 100);
            this.buttonX6.Name = "buttonX6";
            this.buttonX6.Size = new System.Drawing.Size(75, 23);
            this.buttonX6.TabIndex = 5;
            this.buttonX6.Text = "Excluir";
            // groupPanel2
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.labelX2);
            this.groupPanel2.Controls.Add(this.btoFiltrar);
            this.groupPanel2.Controls.Add(this.txtDescricao);
            this.groupPanel2.Location = new System.Drawing.Point(4, 5);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(778, 62);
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
            this.groupPanel2.TabIndex = 7;
            // labelX2
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Image = global::PriraRix.Properties.Resources.Pessoas;
            this.labelX2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Bottom;
            this.labelX2.Location = new System.Drawing.Point(0, 0);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(285, 64);
            this.labelX2.TabIndex = 10;
            // btoFiltrar
            this.btoFiltrar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoFiltrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btoFiltrar.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btoFiltrar.Image = global::PriraRix.Properties.Resources.Localizar;
            this.btoFiltrar.Location = new System.Drawing.Point(738, 33);
            this.btoFiltrar.Name = "btoFiltrar";
            this.btoFiltrar.Size = new System.Drawing.Size(31, 20);
            this.btoFiltrar.TabIndex = 7;
            this.btoFiltrar.Click += new System.EventHandler(this.btoFiltrar_Click);
            // txtDescricao
            this.txtDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescricao.Border.Class = "TextBoxBorder";
            this.txtDescricao.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDescricao.Location = new System.Drawing.Point(484, 33);
            this.txtDescricao.MaxLength = 60;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(255, 20);
            this.txtDescricao.TabIndex = 0;
            this.txtDescricao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDescricao_KeyDown);
            // groupPanel1
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.btoSair);
            this.groupPanel1.Controls.Add(this.btoImportar);
            this.groupPanel1.Controls.Add(this.btoExportar);
            this.groupPanel1.Controls.Add(this.btoAlterar);
            this.groupPanel1.Controls.Add(this.btoIncluir);
            this.groupPanel1.Controls.Add(this.btoExcluir);
            this.groupPanel1.Location = new System.Drawing.Point(4, 73);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(89, 440);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Tile;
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
            this.groupPanel1.TabIndex = 9;
            // btoSair
            this.btoSair.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoSair.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btoSair.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btoSair.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btoSair.Location = new System.Drawing.Point(0, 411);
            this.btoSair.Name = "btoSair";
            this.btoSair.Size = new System.Drawing.Size(83, 23);
            this.btoSair.TabIndex = 8;
            this.btoSair.Text = "Fechar";
            this.btoSair.Click += new System.EventHandler(this.btoSair_Click);
            // btoImportar
            this.btoImportar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoImportar.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btoImportar.Location = new System.Drawing.Point(4, 80);
            this.btoImportar.Name = "btoImportar";
            this.btoImportar.Size = new System.Drawing.Size(75, 23);
            this.btoImportar.TabIndex = 4;
            this.btoImportar.Text = "Importar";
            this.btoImportar.Click += new System.EventHandler(this.btoImportar_Click);
            // btoExportar
            this.btoExportar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoExportar.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btoExportar.Location = new System.Drawing.Point(4, 105);
            this.btoExportar.Name = "btoExportar";
            this.btoExportar.Size = new System.Drawing.Size(75, 23);
            this.btoExportar.TabIndex = 4;
            this.btoExportar.Text = "Exportar";
            this.btoExportar.Click += new System.EventHandler(this.btoExportar_Click);
            // btoAlterar
            this.btoAlterar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoAlterar.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btoAlterar.Location = new System.Drawing.Point(4, 55);
            this.btoAlterar.Name = "btoAlterar";
            this.btoAlterar.Size = new System.Drawing.Size(75, 23);
            this.btoAlterar.TabIndex = 7;
            this.btoAlterar.Text = "Alterar";
            this.btoAlterar.Click += new System.EventHandler(this.btoAlterar_Click);
            // btoIncluir
            this.btoIncluir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoIncluir.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btoIncluir.Location = new System.Drawing.Point(4, 5);
            this.btoIncluir.Name = "btoIncluir";
            this.btoIncluir.Size = new System.Drawing.Size(75, 23);
            this.btoIncluir.TabIndex = 6;
            this.btoIncluir.Text = "Incluir";
            this.btoIncluir.Click += new System.EventHandler(this.btoIncluir_Click);
            // btoExcluir
            this.btoExcluir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoExcluir.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btoExcluir.Location = new System.Drawing.Point(4, 30);
            this.btoExcluir.Name = "btoExcluir";
            this.btoExcluir.Size = new System.Drawing.Size(75, 23);
            this.btoExcluir.TabIndex = 5;
            this.btoExcluir.Text = "Excluir";
            this.btoExcluir.Click += new System.EventHandler(this.btoExcluir_Click);
            // grid
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle3;
            this.grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.grid.Location = new System.Drawing.Point(99, 74);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(683, 416);
            this.grid.TabIndex = 8;
            this.grid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_ColumnHeaderMouseClick);
            this.grid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
            // labelX1
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Image = global::PriraRix.Properties.Resources.Pessoas;
            this.labelX1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Bottom;
            this.labelX1.Location = new System.Drawing.Point(15, 0);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(312, 64);
            this.labelX1.TabIndex = 10;
            // lblstatusImportacao
            this.lblstatusImportacao.BackgroundStyle.Class = "";
            this.lblstatusImportacao.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblstatusImportacao.Location = new System.Drawing.Point(100, 490);
            this.lblstatusImportacao.Name = "lblstatusImportacao";
            this.lblstatusImportacao.Size = new System.Drawing.Size(682, 23);
            this.lblstatusImportacao.TabIndex = 0;
            this.lblstatusImportacao.Visible = false;
            // lblTotalPessoas
            this.lblTotalPessoas.AutoSize = true;
            this.lblTotalPessoas.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalPessoas.BackgroundStyle.Class = "";
            this.lblTotalPessoas.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTotalPessoas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblTotalPessoas.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalPessoas.Location = new System.Drawing.Point(100, 495);
            this.lblTotalPessoas.Name = "lblTotalPessoas";
            this.lblTotalPessoas.Size = new System.Drawing.Size(89, 15);
            this.lblTotalPessoas.TabIndex = 78;
            this.lblTotalPessoas.Text = "Total de pessoas:";
            // frmPessoaConsulta
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(783, 513);
            this.Controls.Add(this.lblTotalPessoas);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.lblstatusImportacao);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPessoaConsulta";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPessoaConsulta_FormClosing);
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

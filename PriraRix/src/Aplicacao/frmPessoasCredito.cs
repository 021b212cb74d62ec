/*
 * A modal dialog adds to or subtracts from a person's credit count by the whole number typed in.
 * The constructor stores the person and the direto flag, then blocks in ShowDialog until a button
 * disposes the form. Every accepted change alters the passed Pessoas object in place. Only when
 * direto is true is the change saved through Atualizar and logged as a manual history entry under
 * the active operator.
 */
namespace PriraRix.Aplicacao
{
    using System;
    using System.Windows.Forms;

    using PriraRix.Negocios;

    public class frmPessoasCredito : DevComponents.DotNetBar.Office2007Form
    {
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ButtonX btoSair;
        private DevComponents.DotNetBar.ButtonX btoSomar;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private System.Windows.Forms.Label Empresa;
        private System.Windows.Forms.TextBox txtCredito;
        private DevComponents.DotNetBar.ButtonX btoDiminuir;
        /// <summary>
        /// Shared with the caller; QtdCredito is changed in place, so when direto is false the
        /// caller sees the new value and saving is left to it.
        /// </summary>
        private Pessoas pessoa;
        private bool direto;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPessoasCredito));
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.Empresa = new System.Windows.Forms.Label();
            this.txtCredito = new System.Windows.Forms.TextBox();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btoDiminuir = new DevComponents.DotNetBar.ButtonX();
            this.btoSair = new DevComponents.DotNetBar.ButtonX();
            this.btoSomar = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.Empresa);
            this.groupPanel2.Controls.Add(this.txtCredito);
            this.groupPanel2.Location = new System.Drawing.Point(0, 3);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(259, 56);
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
            this.groupPanel2.TabIndex = 67;
            // 
            // Empresa
            // 
            this.Empresa.BackColor = System.Drawing.Color.Transparent;
            this.Empresa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Empresa.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Empresa.Location = new System.Drawing.Point(9, 16);
            this.Empresa.Name = "Empresa";
            this.Empresa.Size = new System.Drawing.Size(160, 20);
            this.Empresa.TabIndex = 72;
            this.Empresa.Text = "Quantidade de Créditos:";
            this.Empresa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCredito
            // 
            this.txtCredito.Location = new System.Drawing.Point(175, 16);
            this.txtCredito.Name = "txtCredito";
            this.txtCredito.Size = new System.Drawing.Size(67, 20);
            this.txtCredito.TabIndex = 71;
            this.txtCredito.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCredito_KeyDown);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.btoDiminuir);
            this.groupPanel1.Controls.Add(this.btoSair);
            this.groupPanel1.Controls.Add(this.btoSomar);
            this.groupPanel1.Location = new System.Drawing.Point(0, 63);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(259, 37);
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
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
            this.groupPanel1.TabIndex = 66;
            // 
            // btoDiminuir
            // 
            this.btoDiminuir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoDiminuir.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btoDiminuir.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btoDiminuir.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btoDiminuir.Location = new System.Drawing.Point(132, 6);
            this.btoDiminuir.Name = "btoDiminuir";
            this.btoDiminuir.Size = new System.Drawing.Size(32, 23);
            this.btoDiminuir.TabIndex = 9;
            this.btoDiminuir.Text = "-";
            this.btoDiminuir.Tooltip = "O valor informado no campo (Quantidade de Créditos) será subtraído à quantidade de créditos da pessoa.";
            this.btoDiminuir.Click += new System.EventHandler(this.btoDiminuir_Click);
            // 
            // btoSair
            // 
            this.btoSair.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoSair.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btoSair.Location = new System.Drawing.Point(208, 6);
            this.btoSair.Name = "btoSair";
            this.btoSair.Size = new System.Drawing.Size(32, 23);
            this.btoSair.TabIndex = 8;
            this.btoSair.Text = "Sa&ir";
            this.btoSair.Click += new System.EventHandler(this.btoSair_Click);
            // 
            // btoSomar
            // 
            this.btoSomar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoSomar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btoSomar.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btoSomar.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btoSomar.Location = new System.Drawing.Point(170, 6);
            this.btoSomar.Name = "btoSomar";
            this.btoSomar.Size = new System.Drawing.Size(32, 23);
            this.btoSomar.TabIndex = 5;
            this.btoSomar.Text = "+";
            this.btoSomar.Tooltip = "O valor informado no campo (Quantidade de Créditos) será somado à quantidade de créditos da pessoa.";
            this.btoSomar.Click += new System.EventHandler(this.btoSomar_Click);
            // 
            // frmPessoasCredito
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(259, 102);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.groupPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPessoasCredito";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// ShowDialog comes last because the button handlers need pessoa and direto while the
        /// dialog is open; construction returns only after it closes.
        /// </summary>
        public frmPessoasCredito(Pessoas pessoa, bool direto)
        {
            InitializeComponent();
            this.Icon = null;
            this.txtCredito.Select();
            this.pessoa = pessoa;
            this.txtCredito.Select();
            this.direto = direto;
            this.ShowDialog();
        }

        private void btoSair_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void btoDiminuir_Click(object sender, EventArgs e)
        {
            // The text is parsed again at each use; zero or less is rejected with a message and
            // the dialog stays open.
            if (Utils.RetornaNumero(this.txtCredito.Text) > 0)
            {
                // Refuses a result below zero: with 5 credits, typing 7 gives -2 and shows a
                // warning, while typing 5 leaves 0 and is accepted.
                if (this.pessoa.QtdCredito - Utils.RetornaNumero(this.txtCredito.Text) >= 0)
                {
                    this.pessoa.QtdCredito -= Utils.RetornaNumero(this.txtCredito.Text);
                    if (this.direto)
                    {
                        this.pessoa.Atualizar(this.pessoa);
                        // History stores the change as a signed amount, negative for a
                        // subtraction.
                        GravarHistorico(-Utils.RetornaNumero(this.txtCredito.Text));
                    }

                    // Disposing closes the modal dialog, returning control to the constructor's
                    // caller.
                    this.Dispose();
                }
                else
                {
                    MessageTop.Show("Não é permitido que a quantidade de créditos da pessoa fique com valores negativos.", this.Text, MessageTop.Tipo.ok, this);
                    this.txtCredito.Focus();
                }
            }
            else
            {
                MessageTop.Show("Valor de créditos incorreto.", this.Text, MessageTop.Tipo.ok, this);
            }
        }

        private void btoSomar_Click(object sender, EventArgs e)
        {
            if (Utils.RetornaNumero(this.txtCredito.Text) > 0)
            {
                this.pessoa.QtdCredito += Utils.RetornaNumero(this.txtCredito.Text);
                if (this.direto)
                {
                    this.pessoa.Atualizar(this.pessoa);
                    GravarHistorico(Utils.RetornaNumero(this.txtCredito.Text));
                }

                this.Dispose();
            }
            else
            {
                MessageTop.Show("Valor de créditos incorreto.", this.Text, MessageTop.Tipo.ok, this);
            }
        }

        private void txtCredito_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key with Shift, Alt or Ctrl held is dropped, so shifted digit keys cannot type
            // symbols.
            if (e.Shift || e.Alt || e.Control)
            {
                e.SuppressKeyPress = true;
            }
            else
            {
                bool numeroTeclado = e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9;
                bool numero = e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9;
                bool edicao = e.KeyCode == Keys.Clear || e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right;

                // Only digit keys from either row or the keypad and the editing keys get through;
                // the minus sign and decimal separators are suppressed, so typed input is limited
                // to digits.
                e.SuppressKeyPress = !(numeroTeclado || numero || edicao);
            }
        }

        /// <summary>
        /// Builds one history record with the person, card, active operator, signed quantity, type
        /// Manual and a yyyyMMddHHmmss timestamp. A failure is only shown to the user; the credit
        /// update saved just before stays in place.
        /// </summary>
        private void GravarHistorico(int qtd)
        {
            try
            {
                clsHistoricoCredito historico = new clsHistoricoCredito();
                historico.CodigoPessoa = this.pessoa.Codigo;
                historico.Cartao = this.pessoa.Cartao;
                historico.CodigoOperador = PriraRix.Operadores.clsOperadorAtivo.CodOperador;
                historico.Quantidade = qtd;
                historico.TipoEntrada = "Manual";
                historico.Data = DateTime.Now.ToString("yyyyMMddHHmmss");
                historico.Adicionar(historico);
            }
            catch (Exception ex)
            {
                MessageTop.Show(ex.Message, this.Text, MessageTop.Tipo.ok, this);
            }
        }
    }
}

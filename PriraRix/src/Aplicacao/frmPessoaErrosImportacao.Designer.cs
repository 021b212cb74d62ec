namespace PriraRix.Aplicacao
{
    partial class frmPessoaErrosImportacao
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPessoaErrosImportacao));
            this.btoSalvar = new DevComponents.DotNetBar.ButtonX();
            this.cboErros = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // btoSalvar
            // 
            this.btoSalvar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoSalvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btoSalvar.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btoSalvar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btoSalvar.Location = new System.Drawing.Point(268, 237);
            this.btoSalvar.Name = "btoSalvar";
            this.btoSalvar.Size = new System.Drawing.Size(80, 23);
            this.btoSalvar.TabIndex = 15;
            this.btoSalvar.Text = "OK";
            this.btoSalvar.Click += new System.EventHandler(this.btoSalvar_Click);
            // 
            // cboErros
            // 
            this.cboErros.FormattingEnabled = true;
            this.cboErros.Location = new System.Drawing.Point(6, 4);
            this.cboErros.Name = "cboErros";
            this.cboErros.Size = new System.Drawing.Size(613, 225);
            this.cboErros.TabIndex = 16;
            // 
            // frmPessoaErrosImportacao
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(623, 266);
            this.Controls.Add(this.cboErros);
            this.Controls.Add(this.btoSalvar);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPessoaErrosImportacao";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btoSalvar;
        private System.Windows.Forms.ListBox cboErros;
    }
}

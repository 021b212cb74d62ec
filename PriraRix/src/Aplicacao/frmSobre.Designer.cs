namespace PriraRix.Aplicacao
{
      partial class frmSobre
      {
            private System.Windows.Forms.PictureBox logoPictureBox;
            private DevComponents.DotNetBar.LabelX lblProduto;
            private System.ComponentModel.IContainer components = null;

            protected override void Dispose(bool disposing)
            {
                  if (disposing && (components != null))
                  {
                        components.Dispose();
                  }
                  base.Dispose(disposing);
            }

            private void InitializeComponent()
            {
                  System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSobre));
                  this.logoPictureBox = new System.Windows.Forms.PictureBox();
                  this.lblProduto = new DevComponents.DotNetBar.LabelX();
                  ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
                  this.SuspendLayout();
                  // 
                  // logoPictureBox
                  // 
                  this.logoPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
                  this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("logoPictureBox.Image")));
                  this.logoPictureBox.Location = new System.Drawing.Point(9, 9);
                  this.logoPictureBox.Name = "logoPictureBox";
                  this.logoPictureBox.Size = new System.Drawing.Size(274, 242);
                  this.logoPictureBox.TabIndex = 13;
                  this.logoPictureBox.TabStop = false;
                  this.logoPictureBox.Click += new System.EventHandler(this.logoPictureBox_Click);
                  // 
                  // lblProduto
                  // 
                  this.lblProduto.BackgroundStyle.Class = "";
                  this.lblProduto.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                  this.lblProduto.Location = new System.Drawing.Point(12, 218);
                  this.lblProduto.Name = "lblProduto";
                  this.lblProduto.Size = new System.Drawing.Size(266, 20);
                  this.lblProduto.TabIndex = 14;
                  this.lblProduto.Text = "PriraRix";
                  // 
                  // frmSobre
                  // 
                  this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                  this.ClientSize = new System.Drawing.Size(292, 260);
                  this.Controls.Add(this.lblProduto);
                  this.Controls.Add(this.logoPictureBox);
                  this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                  this.MaximizeBox = false;
                  this.MinimizeBox = false;
                  this.Name = "frmSobre";
                  this.Padding = new System.Windows.Forms.Padding(9);
                  this.ShowIcon = false;
                  this.ShowInTaskbar = false;
                  this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                  this.Load += new System.EventHandler(this.frmSobre_Load);
                  this.Click += new System.EventHandler(this.frmSobre_Click);
                  ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
                  this.ResumeLayout(false);
            }
      }
}

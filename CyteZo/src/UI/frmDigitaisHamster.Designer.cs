namespace CyteZo.UI
{
    partial class frmDigitaisHamster
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDigitaisHamster));
            this.groupPanel11 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.itemPanel4 = new DevComponents.DotNetBar.ItemPanel();
            this.itemPanel5 = new DevComponents.DotNetBar.ItemPanel();
            this.itemPanel2 = new DevComponents.DotNetBar.ItemPanel();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.groupPanel10 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.grpNitgem2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelImgQuality21 = new DevComponents.DotNetBar.LabelX();
            this.itemPanel3 = new DevComponents.DotNetBar.ItemPanel();
            this.picDigital2_2 = new System.Windows.Forms.PictureBox();
            this.itemPanel6 = new DevComponents.DotNetBar.ItemPanel();
            this.picDigital1_2 = new System.Windows.Forms.PictureBox();
            this.grpNitgem1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelImgQuality11 = new DevComponents.DotNetBar.LabelX();
            this.itemPanel7 = new DevComponents.DotNetBar.ItemPanel();
            this.picDigital2 = new System.Windows.Forms.PictureBox();
            this.itemPanel8 = new DevComponents.DotNetBar.ItemPanel();
            this.picDigital1 = new System.Windows.Forms.PictureBox();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btoExcluir = new DevComponents.DotNetBar.ButtonX();
            this.btoCapturar = new DevComponents.DotNetBar.ButtonX();
            this.btoSair = new DevComponents.DotNetBar.ButtonX();
            this.cboLeitores = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.grpLC1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.itemPanel13 = new DevComponents.DotNetBar.ItemPanel();
            this.picDig1Amostra3Sucesso = new System.Windows.Forms.PictureBox();
            this.lblmsg1 = new DevComponents.DotNetBar.LabelX();
            this.itemPanel11 = new DevComponents.DotNetBar.ItemPanel();
            this.picDig1Amostra2Sucesso = new System.Windows.Forms.PictureBox();
            this.itemPanel12 = new DevComponents.DotNetBar.ItemPanel();
            this.picDig1Amostra1Sucesso = new System.Windows.Forms.PictureBox();
            this.grpLC2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.itemPanel9 = new DevComponents.DotNetBar.ItemPanel();
            this.picDig2Amostra3Sucesso = new System.Windows.Forms.PictureBox();
            this.lblmsg2 = new DevComponents.DotNetBar.LabelX();
            this.itemPanel10 = new DevComponents.DotNetBar.ItemPanel();
            this.picDig2Amostra2Sucesso = new System.Windows.Forms.PictureBox();
            this.itemPanel14 = new DevComponents.DotNetBar.ItemPanel();
            this.picDig2Amostra1Sucesso = new System.Windows.Forms.PictureBox();
            this.grpNitgem2.SuspendLayout();
            this.itemPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDigital2_2)).BeginInit();
            this.itemPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDigital1_2)).BeginInit();
            this.grpNitgem1.SuspendLayout();
            this.itemPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDigital2)).BeginInit();
            this.itemPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDigital1)).BeginInit();
            this.groupPanel3.SuspendLayout();
            this.grpLC1.SuspendLayout();
            this.itemPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDig1Amostra3Sucesso)).BeginInit();
            this.itemPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDig1Amostra2Sucesso)).BeginInit();
            this.itemPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDig1Amostra1Sucesso)).BeginInit();
            this.grpLC2.SuspendLayout();
            this.itemPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDig2Amostra3Sucesso)).BeginInit();
            this.itemPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDig2Amostra2Sucesso)).BeginInit();
            this.itemPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDig2Amostra1Sucesso)).BeginInit();
            this.SuspendLayout();
            // 
            // groupPanel11
            // 
            this.groupPanel11.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.groupPanel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupPanel11.BackColor = System.Drawing.Color.DimGray;
            this.groupPanel11.CanvasColor = System.Drawing.Color.Transparent;
            this.groupPanel11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel11.Location = new System.Drawing.Point(6, 158);
            this.groupPanel11.Name = "groupPanel11";
            this.groupPanel11.Size = new System.Drawing.Size(243, 38);
            // 
            // 
            // 
            this.groupPanel11.Style.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupPanel11.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel11.Style.BackColorGradientAngle = 90;
            this.groupPanel11.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel11.Style.BorderBottomWidth = 1;
            this.groupPanel11.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel11.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel11.Style.BorderLeftWidth = 1;
            this.groupPanel11.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel11.Style.BorderRightWidth = 1;
            this.groupPanel11.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel11.Style.BorderTopWidth = 1;
            this.groupPanel11.Style.Class = "";
            this.groupPanel11.Style.CornerDiameter = 4;
            this.groupPanel11.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel11.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel11.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel11.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel11.StyleMouseDown.Class = "";
            this.groupPanel11.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel11.StyleMouseOver.Class = "";
            this.groupPanel11.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel11.TabIndex = 154;
            // 
            // itemPanel4
            // 
            this.itemPanel4.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.itemPanel4.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel4.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel4.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel4.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel4.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel4.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel4.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel4.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel4.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel4.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel4.BackgroundStyle.Class = "";
            this.itemPanel4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel4.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel4.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel4.BackgroundStyle.PaddingRight = 1;
            this.itemPanel4.BackgroundStyle.PaddingTop = 1;
            this.itemPanel4.ContainerControlProcessDialogKey = true;
            this.itemPanel4.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel4.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel4.Location = new System.Drawing.Point(130, 5);
            this.itemPanel4.Name = "itemPanel4";
            this.itemPanel4.Size = new System.Drawing.Size(119, 145);
            this.itemPanel4.TabIndex = 153;
            this.itemPanel4.Text = "itemPanel4";
            // 
            // itemPanel5
            // 
            this.itemPanel5.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.itemPanel5.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel5.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel5.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel5.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel5.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel5.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel5.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel5.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel5.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel5.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel5.BackgroundStyle.Class = "";
            this.itemPanel5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel5.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel5.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel5.BackgroundStyle.PaddingRight = 1;
            this.itemPanel5.BackgroundStyle.PaddingTop = 1;
            this.itemPanel5.ContainerControlProcessDialogKey = true;
            this.itemPanel5.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel5.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel5.Location = new System.Drawing.Point(5, 5);
            this.itemPanel5.Name = "itemPanel5";
            this.itemPanel5.Size = new System.Drawing.Size(119, 145);
            this.itemPanel5.TabIndex = 152;
            this.itemPanel5.Text = "itemPanel1";
            // 
            // itemPanel2
            // 
            // 
            // 
            // 
            this.itemPanel2.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel2.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel2.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel2.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel2.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel2.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel2.BackgroundStyle.Class = "";
            this.itemPanel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel2.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel2.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel2.BackgroundStyle.PaddingRight = 1;
            this.itemPanel2.BackgroundStyle.PaddingTop = 1;
            this.itemPanel2.ContainerControlProcessDialogKey = true;
            this.itemPanel2.Location = new System.Drawing.Point(136, 9);
            this.itemPanel2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel2.Name = "itemPanel2";
            this.itemPanel2.Size = new System.Drawing.Size(119, 145);
            this.itemPanel2.TabIndex = 150;
            this.itemPanel2.Text = "itemPanel2";
            // 
            // itemPanel1
            // 
            // 
            // 
            // 
            this.itemPanel1.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel1.BackgroundStyle.Class = "";
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel1.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel1.BackgroundStyle.PaddingRight = 1;
            this.itemPanel1.BackgroundStyle.PaddingTop = 1;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Location = new System.Drawing.Point(11, 9);
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.Size = new System.Drawing.Size(119, 145);
            this.itemPanel1.TabIndex = 149;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // groupPanel10
            // 
            this.groupPanel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupPanel10.BackColor = System.Drawing.Color.DimGray;
            this.groupPanel10.CanvasColor = System.Drawing.Color.Transparent;
            this.groupPanel10.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel10.Location = new System.Drawing.Point(12, 162);
            this.groupPanel10.Name = "groupPanel10";
            this.groupPanel10.Size = new System.Drawing.Size(243, 38);
            // 
            // 
            // 
            this.groupPanel10.Style.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupPanel10.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel10.Style.BackColorGradientAngle = 90;
            this.groupPanel10.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel10.Style.BorderBottomWidth = 1;
            this.groupPanel10.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel10.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel10.Style.BorderLeftWidth = 1;
            this.groupPanel10.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel10.Style.BorderRightWidth = 1;
            this.groupPanel10.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel10.Style.BorderTopWidth = 1;
            this.groupPanel10.Style.Class = "";
            this.groupPanel10.Style.CornerDiameter = 4;
            this.groupPanel10.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel10.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel10.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel10.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel10.StyleMouseDown.Class = "";
            this.groupPanel10.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel10.StyleMouseOver.Class = "";
            this.groupPanel10.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel10.TabIndex = 148;
            // 
            // grpNitgem2
            // 
            this.grpNitgem2.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpNitgem2.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpNitgem2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpNitgem2.Controls.Add(this.labelImgQuality21);
            this.grpNitgem2.Controls.Add(this.itemPanel3);
            this.grpNitgem2.Controls.Add(this.itemPanel6);
            this.grpNitgem2.Location = new System.Drawing.Point(307, 63);
            this.grpNitgem2.Name = "grpNitgem2";
            this.grpNitgem2.Size = new System.Drawing.Size(271, 185);
            // 
            // 
            // 
            this.grpNitgem2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpNitgem2.Style.BackColorGradientAngle = 90;
            this.grpNitgem2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpNitgem2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNitgem2.Style.BorderBottomWidth = 1;
            this.grpNitgem2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpNitgem2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNitgem2.Style.BorderLeftWidth = 1;
            this.grpNitgem2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNitgem2.Style.BorderRightWidth = 1;
            this.grpNitgem2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNitgem2.Style.BorderTopWidth = 1;
            this.grpNitgem2.Style.Class = "";
            this.grpNitgem2.Style.CornerDiameter = 4;
            this.grpNitgem2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpNitgem2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpNitgem2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpNitgem2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpNitgem2.StyleMouseDown.Class = "";
            this.grpNitgem2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpNitgem2.StyleMouseOver.Class = "";
            this.grpNitgem2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpNitgem2.TabIndex = 156;
            this.grpNitgem2.Tag = "36";
            this.grpNitgem2.Text = "Digital 2";
            this.grpNitgem2.Visible = false;
            // 
            // labelImgQuality21
            // 
            // 
            // 
            // 
            this.labelImgQuality21.BackColor = System.Drawing.Color.Transparent;
            this.labelImgQuality21.BackgroundStyle.Class = "";
            this.labelImgQuality21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelImgQuality21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelImgQuality21.Location = new System.Drawing.Point(12, 145);
            this.labelImgQuality21.Name = "labelImgQuality21";
            this.labelImgQuality21.Size = new System.Drawing.Size(242, 19);
            this.labelImgQuality21.TabIndex = 154;
            this.labelImgQuality21.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // itemPanel3
            // 
            // 
            // 
            // 
            this.itemPanel3.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel3.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel3.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel3.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel3.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel3.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel3.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel3.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel3.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel3.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel3.BackgroundStyle.Class = "";
            this.itemPanel3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel3.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel3.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel3.BackgroundStyle.PaddingRight = 1;
            this.itemPanel3.BackgroundStyle.PaddingTop = 1;
            this.itemPanel3.ContainerControlProcessDialogKey = true;
            this.itemPanel3.Controls.Add(this.picDigital2_2);
            this.itemPanel3.Location = new System.Drawing.Point(136, 9);
            this.itemPanel3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel3.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel3.Name = "itemPanel3";
            this.itemPanel3.Size = new System.Drawing.Size(119, 133);
            this.itemPanel3.TabIndex = 153;
            this.itemPanel3.Text = "itemPanel3";
            // 
            // picDigital2_2
            // 
            this.picDigital2_2.BackColor = System.Drawing.Color.Transparent;
            this.picDigital2_2.Location = new System.Drawing.Point(1, 1);
            this.picDigital2_2.Name = "picDigital2_2";
            this.picDigital2_2.Size = new System.Drawing.Size(117, 132);
            this.picDigital2_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDigital2_2.TabIndex = 5;
            this.picDigital2_2.TabStop = false;
            // 
            // itemPanel6
            // 
            // 
            // 
            // 
            this.itemPanel6.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel6.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel6.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel6.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel6.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel6.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel6.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel6.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel6.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel6.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel6.BackgroundStyle.Class = "";
            this.itemPanel6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel6.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel6.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel6.BackgroundStyle.PaddingRight = 1;
            this.itemPanel6.BackgroundStyle.PaddingTop = 1;
            this.itemPanel6.ContainerControlProcessDialogKey = true;
            this.itemPanel6.Controls.Add(this.picDigital1_2);
            this.itemPanel6.Location = new System.Drawing.Point(11, 9);
            this.itemPanel6.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel6.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel6.Name = "itemPanel6";
            this.itemPanel6.Size = new System.Drawing.Size(119, 133);
            this.itemPanel6.TabIndex = 152;
            this.itemPanel6.Text = "itemPanel1";
            // 
            // picDigital1_2
            // 
            this.picDigital1_2.BackColor = System.Drawing.Color.Transparent;
            this.picDigital1_2.Location = new System.Drawing.Point(1, 1);
            this.picDigital1_2.Name = "picDigital1_2";
            this.picDigital1_2.Size = new System.Drawing.Size(117, 132);
            this.picDigital1_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDigital1_2.TabIndex = 4;
            this.picDigital1_2.TabStop = false;
            // 
            // grpNitgem1
            // 
            this.grpNitgem1.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpNitgem1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpNitgem1.Controls.Add(this.labelImgQuality11);
            this.grpNitgem1.Controls.Add(this.itemPanel7);
            this.grpNitgem1.Controls.Add(this.itemPanel8);
            this.grpNitgem1.Location = new System.Drawing.Point(8, 63);
            this.grpNitgem1.Name = "grpNitgem1";
            this.grpNitgem1.Size = new System.Drawing.Size(271, 185);
            // 
            // 
            // 
            this.grpNitgem1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpNitgem1.Style.BackColorGradientAngle = 90;
            this.grpNitgem1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpNitgem1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNitgem1.Style.BorderBottomWidth = 1;
            this.grpNitgem1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpNitgem1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNitgem1.Style.BorderLeftWidth = 1;
            this.grpNitgem1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNitgem1.Style.BorderRightWidth = 1;
            this.grpNitgem1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNitgem1.Style.BorderTopWidth = 1;
            this.grpNitgem1.Style.Class = "";
            this.grpNitgem1.Style.CornerDiameter = 4;
            this.grpNitgem1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpNitgem1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpNitgem1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpNitgem1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpNitgem1.StyleMouseDown.Class = "";
            this.grpNitgem1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpNitgem1.StyleMouseOver.Class = "";
            this.grpNitgem1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpNitgem1.TabIndex = 155;
            this.grpNitgem1.Tag = "35";
            this.grpNitgem1.Text = "Digital 1";
            this.grpNitgem1.Visible = false;
            // 
            // labelImgQuality11
            // 
            // 
            // 
            // 
            this.labelImgQuality11.BackColor = System.Drawing.Color.Transparent;
            this.labelImgQuality11.BackgroundStyle.Class = "";
            this.labelImgQuality11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelImgQuality11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelImgQuality11.Location = new System.Drawing.Point(12, 145);
            this.labelImgQuality11.Name = "labelImgQuality11";
            this.labelImgQuality11.Size = new System.Drawing.Size(243, 19);
            this.labelImgQuality11.TabIndex = 151;
            this.labelImgQuality11.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // itemPanel7
            // 
            // 
            // 
            // 
            this.itemPanel7.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel7.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel7.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel7.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel7.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel7.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel7.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel7.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel7.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel7.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel7.BackgroundStyle.Class = "";
            this.itemPanel7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel7.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel7.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel7.BackgroundStyle.PaddingRight = 1;
            this.itemPanel7.BackgroundStyle.PaddingTop = 1;
            this.itemPanel7.ContainerControlProcessDialogKey = true;
            this.itemPanel7.Controls.Add(this.picDigital2);
            this.itemPanel7.Location = new System.Drawing.Point(136, 9);
            this.itemPanel7.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel7.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel7.Name = "itemPanel7";
            this.itemPanel7.Size = new System.Drawing.Size(119, 133);
            this.itemPanel7.TabIndex = 150;
            this.itemPanel7.Text = "itemPanel7";
            // 
            // picDigital2
            // 
            this.picDigital2.BackColor = System.Drawing.Color.Transparent;
            this.picDigital2.Location = new System.Drawing.Point(1, 1);
            this.picDigital2.Name = "picDigital2";
            this.picDigital2.Size = new System.Drawing.Size(117, 132);
            this.picDigital2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDigital2.TabIndex = 5;
            this.picDigital2.TabStop = false;
            // 
            // itemPanel8
            // 
            // 
            // 
            // 
            this.itemPanel8.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel8.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel8.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel8.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel8.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel8.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel8.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel8.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel8.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel8.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel8.BackgroundStyle.Class = "";
            this.itemPanel8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel8.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel8.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel8.BackgroundStyle.PaddingRight = 1;
            this.itemPanel8.BackgroundStyle.PaddingTop = 1;
            this.itemPanel8.ContainerControlProcessDialogKey = true;
            this.itemPanel8.Controls.Add(this.picDigital1);
            this.itemPanel8.Location = new System.Drawing.Point(11, 9);
            this.itemPanel8.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel8.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel8.Name = "itemPanel8";
            this.itemPanel8.Size = new System.Drawing.Size(119, 133);
            this.itemPanel8.TabIndex = 149;
            this.itemPanel8.Text = "itemPanel8";
            // 
            // picDigital1
            // 
            this.picDigital1.BackColor = System.Drawing.Color.Transparent;
            this.picDigital1.Location = new System.Drawing.Point(1, 1);
            this.picDigital1.Name = "picDigital1";
            this.picDigital1.Size = new System.Drawing.Size(117, 132);
            this.picDigital1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDigital1.TabIndex = 4;
            this.picDigital1.TabStop = false;
            // 
            // groupPanel3
            // 
            this.groupPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupPanel3.BackColor = System.Drawing.Color.DimGray;
            this.groupPanel3.CanvasColor = System.Drawing.Color.Transparent;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.btoExcluir);
            this.groupPanel3.Controls.Add(this.btoCapturar);
            this.groupPanel3.Controls.Add(this.btoSair);
            this.groupPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupPanel3.Location = new System.Drawing.Point(0, 267);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(584, 33);
            // 
            // 
            // 
            this.groupPanel3.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.groupPanel3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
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
            this.groupPanel3.TabIndex = 157;
            // 
            // btoExcluir
            // 
            this.btoExcluir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoExcluir.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btoExcluir.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btoExcluir.Location = new System.Drawing.Point(412, 3);
            this.btoExcluir.Name = "btoExcluir";
            this.btoExcluir.Size = new System.Drawing.Size(69, 23);
            this.btoExcluir.TabIndex = 15;
            this.btoExcluir.Tag = "38";
            this.btoExcluir.Text = "Excluir";
            this.btoExcluir.Click += new System.EventHandler(this.btoExcluir_Click);
            // 
            // btoCapturar
            // 
            this.btoCapturar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoCapturar.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btoCapturar.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btoCapturar.Location = new System.Drawing.Point(337, 3);
            this.btoCapturar.Name = "btoCapturar";
            this.btoCapturar.Size = new System.Drawing.Size(69, 23);
            this.btoCapturar.TabIndex = 141;
            this.btoCapturar.Tag = "37";
            this.btoCapturar.Text = "Capturar";
            this.btoCapturar.Click += new System.EventHandler(this.btoCapturar_Click);
            // 
            // btoSair
            // 
            this.btoSair.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoSair.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btoSair.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btoSair.Location = new System.Drawing.Point(487, 3);
            this.btoSair.Name = "btoSair";
            this.btoSair.Size = new System.Drawing.Size(69, 23);
            this.btoSair.TabIndex = 14;
            this.btoSair.Tag = "16";
            this.btoSair.Text = "Sair";
            this.btoSair.Click += new System.EventHandler(this.btoSair_Click);
            // 
            // cboLeitores
            // 
            this.cboLeitores.DisplayMember = "Text";
            this.cboLeitores.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboLeitores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLeitores.ItemHeight = 14;
            this.cboLeitores.Location = new System.Drawing.Point(65, 12);
            this.cboLeitores.Name = "cboLeitores";
            this.cboLeitores.Size = new System.Drawing.Size(191, 20);
            this.cboLeitores.TabIndex = 158;
            this.cboLeitores.SelectedIndexChanged += new System.EventHandler(this.cboLeitores_SelectedIndexChanged);
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(12, 9);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(47, 23);
            this.labelX4.TabIndex = 159;
            this.labelX4.Tag = "10";
            this.labelX4.Text = "Leitor:";
            // 
            // grpLC1
            // 
            this.grpLC1.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpLC1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpLC1.Controls.Add(this.itemPanel13);
            this.grpLC1.Controls.Add(this.lblmsg1);
            this.grpLC1.Controls.Add(this.itemPanel11);
            this.grpLC1.Controls.Add(this.itemPanel12);
            this.grpLC1.Location = new System.Drawing.Point(7, 58);
            this.grpLC1.Name = "grpLC1";
            this.grpLC1.Size = new System.Drawing.Size(280, 190);
            // 
            // 
            // 
            this.grpLC1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpLC1.Style.BackColorGradientAngle = 90;
            this.grpLC1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpLC1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLC1.Style.BorderBottomWidth = 1;
            this.grpLC1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpLC1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLC1.Style.BorderLeftWidth = 1;
            this.grpLC1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLC1.Style.BorderRightWidth = 1;
            this.grpLC1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLC1.Style.BorderTopWidth = 1;
            this.grpLC1.Style.Class = "";
            this.grpLC1.Style.CornerDiameter = 4;
            this.grpLC1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpLC1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpLC1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpLC1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpLC1.StyleMouseDown.Class = "";
            this.grpLC1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpLC1.StyleMouseOver.Class = "";
            this.grpLC1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpLC1.TabIndex = 160;
            this.grpLC1.Tag = "35";
            this.grpLC1.Text = "Digital 1";
            this.grpLC1.Visible = false;
            // 
            // itemPanel13
            // 
            // 
            // 
            // 
            this.itemPanel13.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel13.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel13.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel13.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel13.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel13.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel13.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel13.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel13.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel13.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel13.BackgroundStyle.Class = "";
            this.itemPanel13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel13.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel13.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel13.BackgroundStyle.PaddingRight = 1;
            this.itemPanel13.BackgroundStyle.PaddingTop = 1;
            this.itemPanel13.ContainerControlProcessDialogKey = true;
            this.itemPanel13.Controls.Add(this.picDig1Amostra3Sucesso);
            this.itemPanel13.Location = new System.Drawing.Point(181, 9);
            this.itemPanel13.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel13.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel13.Name = "itemPanel13";
            this.itemPanel13.Size = new System.Drawing.Size(87, 92);
            this.itemPanel13.TabIndex = 152;
            this.itemPanel13.Text = "itemPanel13";
            // 
            // picDig1Amostra3Sucesso
            // 
            this.picDig1Amostra3Sucesso.BackColor = System.Drawing.Color.Transparent;
            this.picDig1Amostra3Sucesso.Location = new System.Drawing.Point(1, 1);
            this.picDig1Amostra3Sucesso.Name = "picDig1Amostra3Sucesso";
            this.picDig1Amostra3Sucesso.Size = new System.Drawing.Size(86, 91);
            this.picDig1Amostra3Sucesso.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picDig1Amostra3Sucesso.TabIndex = 5;
            this.picDig1Amostra3Sucesso.TabStop = false;
            // 
            // lblmsg1
            // 
            // 
            // 
            // 
            this.lblmsg1.BackColor = System.Drawing.Color.Transparent;
            this.lblmsg1.BackgroundStyle.Class = "";
            this.lblmsg1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblmsg1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblmsg1.Location = new System.Drawing.Point(12, 145);
            this.lblmsg1.Name = "lblmsg1";
            this.lblmsg1.Size = new System.Drawing.Size(243, 19);
            this.lblmsg1.TabIndex = 151;
            this.lblmsg1.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // itemPanel11
            // 
            // 
            // 
            // 
            this.itemPanel11.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel11.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel11.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel11.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel11.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel11.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel11.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel11.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel11.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel11.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel11.BackgroundStyle.Class = "";
            this.itemPanel11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel11.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel11.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel11.BackgroundStyle.PaddingRight = 1;
            this.itemPanel11.BackgroundStyle.PaddingTop = 1;
            this.itemPanel11.ContainerControlProcessDialogKey = true;
            this.itemPanel11.Controls.Add(this.picDig1Amostra2Sucesso);
            this.itemPanel11.Location = new System.Drawing.Point(92, 9);
            this.itemPanel11.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel11.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel11.Name = "itemPanel11";
            this.itemPanel11.Size = new System.Drawing.Size(87, 92);
            this.itemPanel11.TabIndex = 150;
            this.itemPanel11.Text = "itemPanel11";
            // 
            // picDig1Amostra2Sucesso
            // 
            this.picDig1Amostra2Sucesso.BackColor = System.Drawing.Color.Transparent;
            this.picDig1Amostra2Sucesso.Location = new System.Drawing.Point(1, 1);
            this.picDig1Amostra2Sucesso.Name = "picDig1Amostra2Sucesso";
            this.picDig1Amostra2Sucesso.Size = new System.Drawing.Size(86, 91);
            this.picDig1Amostra2Sucesso.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picDig1Amostra2Sucesso.TabIndex = 5;
            this.picDig1Amostra2Sucesso.TabStop = false;
            // 
            // itemPanel12
            // 
            // 
            // 
            // 
            this.itemPanel12.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel12.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel12.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel12.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel12.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel12.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel12.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel12.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel12.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel12.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel12.BackgroundStyle.Class = "";
            this.itemPanel12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel12.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel12.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel12.BackgroundStyle.PaddingRight = 1;
            this.itemPanel12.BackgroundStyle.PaddingTop = 1;
            this.itemPanel12.ContainerControlProcessDialogKey = true;
            this.itemPanel12.Controls.Add(this.picDig1Amostra1Sucesso);
            this.itemPanel12.Location = new System.Drawing.Point(3, 9);
            this.itemPanel12.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel12.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel12.Name = "itemPanel12";
            this.itemPanel12.Size = new System.Drawing.Size(87, 92);
            this.itemPanel12.TabIndex = 149;
            this.itemPanel12.Text = "itemPanel12";
            // 
            // picDig1Amostra1Sucesso
            // 
            this.picDig1Amostra1Sucesso.BackColor = System.Drawing.Color.Transparent;
            this.picDig1Amostra1Sucesso.Location = new System.Drawing.Point(1, 1);
            this.picDig1Amostra1Sucesso.Name = "picDig1Amostra1Sucesso";
            this.picDig1Amostra1Sucesso.Size = new System.Drawing.Size(86, 91);
            this.picDig1Amostra1Sucesso.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picDig1Amostra1Sucesso.TabIndex = 4;
            this.picDig1Amostra1Sucesso.TabStop = false;
            // 
            // grpLC2
            // 
            this.grpLC2.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpLC2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpLC2.Controls.Add(this.itemPanel9);
            this.grpLC2.Controls.Add(this.lblmsg2);
            this.grpLC2.Controls.Add(this.itemPanel10);
            this.grpLC2.Controls.Add(this.itemPanel14);
            this.grpLC2.Location = new System.Drawing.Point(297, 58);
            this.grpLC2.Name = "grpLC2";
            this.grpLC2.Size = new System.Drawing.Size(280, 190);
            // 
            // 
            // 
            this.grpLC2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpLC2.Style.BackColorGradientAngle = 90;
            this.grpLC2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpLC2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLC2.Style.BorderBottomWidth = 1;
            this.grpLC2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpLC2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLC2.Style.BorderLeftWidth = 1;
            this.grpLC2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLC2.Style.BorderRightWidth = 1;
            this.grpLC2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLC2.Style.BorderTopWidth = 1;
            this.grpLC2.Style.Class = "";
            this.grpLC2.Style.CornerDiameter = 4;
            this.grpLC2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpLC2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpLC2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpLC2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpLC2.StyleMouseDown.Class = "";
            this.grpLC2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpLC2.StyleMouseOver.Class = "";
            this.grpLC2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpLC2.TabIndex = 161;
            this.grpLC2.Tag = "36";
            this.grpLC2.Text = "Digital 2";
            this.grpLC2.Visible = false;
            // 
            // itemPanel9
            // 
            // 
            // 
            // 
            this.itemPanel9.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel9.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel9.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel9.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel9.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel9.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel9.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel9.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel9.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel9.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel9.BackgroundStyle.Class = "";
            this.itemPanel9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel9.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel9.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel9.BackgroundStyle.PaddingRight = 1;
            this.itemPanel9.BackgroundStyle.PaddingTop = 1;
            this.itemPanel9.ContainerControlProcessDialogKey = true;
            this.itemPanel9.Controls.Add(this.picDig2Amostra3Sucesso);
            this.itemPanel9.Location = new System.Drawing.Point(181, 9);
            this.itemPanel9.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel9.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel9.Name = "itemPanel9";
            this.itemPanel9.Size = new System.Drawing.Size(87, 92);
            this.itemPanel9.TabIndex = 152;
            this.itemPanel9.Text = "itemPanel9";
            // 
            // picDig2Amostra3Sucesso
            // 
            this.picDig2Amostra3Sucesso.BackColor = System.Drawing.Color.Transparent;
            this.picDig2Amostra3Sucesso.Location = new System.Drawing.Point(1, 1);
            this.picDig2Amostra3Sucesso.Name = "picDig2Amostra3Sucesso";
            this.picDig2Amostra3Sucesso.Size = new System.Drawing.Size(86, 91);
            this.picDig2Amostra3Sucesso.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picDig2Amostra3Sucesso.TabIndex = 5;
            this.picDig2Amostra3Sucesso.TabStop = false;
            // 
            // lblmsg2
            // 
            // 
            // 
            // 
            this.lblmsg2.BackColor = System.Drawing.Color.Transparent;
            this.lblmsg2.BackgroundStyle.Class = "";
            this.lblmsg2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblmsg2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblmsg2.Location = new System.Drawing.Point(12, 145);
            this.lblmsg2.Name = "lblmsg2";
            this.lblmsg2.Size = new System.Drawing.Size(243, 19);
            this.lblmsg2.TabIndex = 151;
            this.lblmsg2.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // itemPanel10
            // 
            // 
            // 
            // 
            this.itemPanel10.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel10.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel10.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel10.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel10.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel10.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel10.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel10.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel10.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel10.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel10.BackgroundStyle.Class = "";
            this.itemPanel10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel10.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel10.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel10.BackgroundStyle.PaddingRight = 1;
            this.itemPanel10.BackgroundStyle.PaddingTop = 1;
            this.itemPanel10.ContainerControlProcessDialogKey = true;
            this.itemPanel10.Controls.Add(this.picDig2Amostra2Sucesso);
            this.itemPanel10.Location = new System.Drawing.Point(92, 9);
            this.itemPanel10.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel10.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel10.Name = "itemPanel10";
            this.itemPanel10.Size = new System.Drawing.Size(87, 92);
            this.itemPanel10.TabIndex = 150;
            this.itemPanel10.Text = "itemPanel10";
            // 
            // picDig2Amostra2Sucesso
            // 
            this.picDig2Amostra2Sucesso.BackColor = System.Drawing.Color.Transparent;
            this.picDig2Amostra2Sucesso.Location = new System.Drawing.Point(1, 1);
            this.picDig2Amostra2Sucesso.Name = "picDig2Amostra2Sucesso";
            this.picDig2Amostra2Sucesso.Size = new System.Drawing.Size(86, 91);
            this.picDig2Amostra2Sucesso.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picDig2Amostra2Sucesso.TabIndex = 5;
            this.picDig2Amostra2Sucesso.TabStop = false;
            // 
            // itemPanel14
            // 
            // 
            // 
            // 
            this.itemPanel14.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel14.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel14.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel14.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel14.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel14.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel14.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel14.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel14.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel14.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel14.BackgroundStyle.Class = "";
            this.itemPanel14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel14.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel14.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel14.BackgroundStyle.PaddingRight = 1;
            this.itemPanel14.BackgroundStyle.PaddingTop = 1;
            this.itemPanel14.ContainerControlProcessDialogKey = true;
            this.itemPanel14.Controls.Add(this.picDig2Amostra1Sucesso);
            this.itemPanel14.Location = new System.Drawing.Point(3, 9);
            this.itemPanel14.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel14.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel14.Name = "itemPanel14";
            this.itemPanel14.Size = new System.Drawing.Size(87, 92);
            this.itemPanel14.TabIndex = 149;
            this.itemPanel14.Text = "itemPanel14";
            // 
            // picDig2Amostra1Sucesso
            // 
            this.picDig2Amostra1Sucesso.BackColor = System.Drawing.Color.Transparent;
            this.picDig2Amostra1Sucesso.Location = new System.Drawing.Point(1, 1);
            this.picDig2Amostra1Sucesso.Name = "picDig2Amostra1Sucesso";
            this.picDig2Amostra1Sucesso.Size = new System.Drawing.Size(86, 91);
            this.picDig2Amostra1Sucesso.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picDig2Amostra1Sucesso.TabIndex = 4;
            this.picDig2Amostra1Sucesso.TabStop = false;
            // 
            // frmDigitaisHamster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 300);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.cboLeitores);
            this.Controls.Add(this.groupPanel3);
            this.Controls.Add(this.grpLC1);
            this.Controls.Add(this.grpNitgem1);
            this.Controls.Add(this.grpLC2);
            this.Controls.Add(this.grpNitgem2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmDigitaisHamster";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Activated += new System.EventHandler(this.frmDigitaisHamster_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDigitaisHamster_FormClosing);
            this.grpNitgem2.ResumeLayout(false);
            this.itemPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDigital2_2)).EndInit();
            this.itemPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDigital1_2)).EndInit();
            this.grpNitgem1.ResumeLayout(false);
            this.itemPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDigital2)).EndInit();
            this.itemPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDigital1)).EndInit();
            this.groupPanel3.ResumeLayout(false);
            this.grpLC1.ResumeLayout(false);
            this.itemPanel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDig1Amostra3Sucesso)).EndInit();
            this.itemPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDig1Amostra2Sucesso)).EndInit();
            this.itemPanel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDig1Amostra1Sucesso)).EndInit();
            this.grpLC2.ResumeLayout(false);
            this.itemPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDig2Amostra3Sucesso)).EndInit();
            this.itemPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDig2Amostra2Sucesso)).EndInit();
            this.itemPanel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDig2Amostra1Sucesso)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel11;
        private DevComponents.DotNetBar.ItemPanel itemPanel4;
        private DevComponents.DotNetBar.ItemPanel itemPanel5;
        private DevComponents.DotNetBar.ItemPanel itemPanel2;
        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel10;
        private DevComponents.DotNetBar.Controls.GroupPanel grpNitgem2;
        private DevComponents.DotNetBar.ItemPanel itemPanel3;
        private System.Windows.Forms.PictureBox picDigital2_2;
        private DevComponents.DotNetBar.ItemPanel itemPanel6;
        private System.Windows.Forms.PictureBox picDigital1_2;
        private DevComponents.DotNetBar.Controls.GroupPanel grpNitgem1;
        private DevComponents.DotNetBar.ItemPanel itemPanel7;
        private System.Windows.Forms.PictureBox picDigital2;
        private DevComponents.DotNetBar.ItemPanel itemPanel8;
        private System.Windows.Forms.PictureBox picDigital1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.ButtonX btoSair;
        private DevComponents.DotNetBar.ButtonX btoExcluir;
        private DevComponents.DotNetBar.ButtonX btoCapturar;
        private DevComponents.DotNetBar.LabelX labelImgQuality11;
        private DevComponents.DotNetBar.LabelX labelImgQuality21;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboLeitores;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.GroupPanel grpLC1;
        private DevComponents.DotNetBar.LabelX lblmsg1;
        private DevComponents.DotNetBar.ItemPanel itemPanel11;
        private System.Windows.Forms.PictureBox picDig1Amostra2Sucesso;
        private DevComponents.DotNetBar.ItemPanel itemPanel12;
        private System.Windows.Forms.PictureBox picDig1Amostra1Sucesso;
        private DevComponents.DotNetBar.ItemPanel itemPanel13;
        private System.Windows.Forms.PictureBox picDig1Amostra3Sucesso;
        private DevComponents.DotNetBar.Controls.GroupPanel grpLC2;
        private DevComponents.DotNetBar.ItemPanel itemPanel9;
        private System.Windows.Forms.PictureBox picDig2Amostra3Sucesso;
        private DevComponents.DotNetBar.LabelX lblmsg2;
        private DevComponents.DotNetBar.ItemPanel itemPanel10;
        private System.Windows.Forms.PictureBox picDig2Amostra2Sucesso;
        private DevComponents.DotNetBar.ItemPanel itemPanel14;
        private System.Windows.Forms.PictureBox picDig2Amostra1Sucesso;
    }
}

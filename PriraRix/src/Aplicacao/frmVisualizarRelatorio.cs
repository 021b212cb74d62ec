/*
 * Shows the rows of a report in a read-only grid and prints them under a company header. The
 * constructor finds the row type by reflection and keeps its properties as columns, leaving out
 * byte arrays and company fields. It formats every cell once into valores, and both the grid and
 * the printout use that text. Company text and logo come from the first row through Campo and
 * Cabecalho. Printing goes through a preview dialog: BeginPrint resets linhaImpressa, and each
 * PrintPage call redraws header, title and column names, then continues from the row where the
 * previous page stopped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PriraRix.Aplicacao
{
    /// <summary>
    /// Visualizador dos relatórios: mostra as linhas numa grade, com o cabeçalho da empresa que cada linha traz,
    /// e imprime cabeçalho e linhas
    /// </summary>
    public class frmVisualizarRelatorio : DevComponents.DotNetBar.Office2007Form
    {
        #region [ Designer ]

        private Panel pnlCabecalho;
        private PictureBox picLogo;
        private Label lblEmpresa;
        private Label lblTitulo;
        private DevComponents.DotNetBar.Controls.DataGridViewX grid;
        private Panel pnlBotoes;
        private DevComponents.DotNetBar.ButtonX btoImprimir;
        private DevComponents.DotNetBar.ButtonX btoFechar;
        private PrintDocument documento;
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
            this.pnlCabecalho = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblEmpresa = new System.Windows.Forms.Label();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.grid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.pnlBotoes = new System.Windows.Forms.Panel();
            this.btoImprimir = new DevComponents.DotNetBar.ButtonX();
            this.btoFechar = new DevComponents.DotNetBar.ButtonX();
            this.documento = new System.Drawing.Printing.PrintDocument();
            this.pnlCabecalho.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.pnlBotoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCabecalho
            // 
            this.pnlCabecalho.Controls.Add(this.lblEmpresa);
            this.pnlCabecalho.Controls.Add(this.picLogo);
            this.pnlCabecalho.Controls.Add(this.lblTitulo);
            this.pnlCabecalho.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCabecalho.Name = "pnlCabecalho";
            this.pnlCabecalho.Size = new System.Drawing.Size(784, 100);
            this.pnlCabecalho.TabIndex = 0;
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(8, 6);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(64, 64);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabStop = false;
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEmpresa.BackColor = System.Drawing.Color.Transparent;
            this.lblEmpresa.Location = new System.Drawing.Point(80, 6);
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Size = new System.Drawing.Size(696, 64);
            this.lblEmpresa.TabIndex = 1;
            // 
            // lblTitulo
            // 
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(784, 24);
            this.lblTitulo.TabIndex = 2;
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.TabIndex = 3;
            // 
            // pnlBotoes
            // 
            this.pnlBotoes.Controls.Add(this.btoImprimir);
            this.pnlBotoes.Controls.Add(this.btoFechar);
            this.pnlBotoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBotoes.Name = "pnlBotoes";
            this.pnlBotoes.Size = new System.Drawing.Size(784, 34);
            this.pnlBotoes.TabIndex = 4;
            // 
            // btoImprimir
            // 
            this.btoImprimir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoImprimir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btoImprimir.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btoImprimir.Location = new System.Drawing.Point(620, 5);
            this.btoImprimir.Name = "btoImprimir";
            this.btoImprimir.Size = new System.Drawing.Size(75, 23);
            this.btoImprimir.TabIndex = 5;
            this.btoImprimir.Text = "Imprimir";
            this.btoImprimir.Click += new System.EventHandler(this.btoImprimir_Click);
            // 
            // btoFechar
            // 
            this.btoFechar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btoFechar.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btoFechar.Location = new System.Drawing.Point(701, 5);
            this.btoFechar.Name = "btoFechar";
            this.btoFechar.Size = new System.Drawing.Size(75, 23);
            this.btoFechar.TabIndex = 6;
            this.btoFechar.Text = "Fechar";
            this.btoFechar.Click += new System.EventHandler(this.btoFechar_Click);
            // 
            // documento
            // 
            this.documento.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.documento_BeginPrint);
            this.documento.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.documento_PrintPage);
            // 
            // frmVisualizarRelatorio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.pnlBotoes);
            this.Controls.Add(this.pnlCabecalho);
            this.DoubleBuffered = true;
            this.Name = "frmVisualizarRelatorio";
            this.ShowIcon = false;
            this.pnlCabecalho.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.pnlBotoes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Título de cada tipo de relatório, na ordem do enum Negocios.Relatorio
        /// </summary>
        private static readonly string[] titulos = { "Pessoas/Horários", "Lista de Presença", "Horários", "Marcações", "Histórico de Créditos", "Pagamentos", "Recibo" };

        /// <summary>
        /// Campos do cabeçalho da empresa nas linhas (com ou sem o sufixo Empresa); não entram na grade
        /// </summary>
        private static readonly string[] camposEmpresa = { "Razao", "Endereco", "Bairro", "Cidade", "UF", "Telefone", "Email" };

        /// <summary>
        /// Rows as given, in order; Campo reads company data only from the first one.
        /// </summary>
        private List<object> linhas;
        /// <summary>
        /// Properties that become columns, in the same order as the strings in each array of
        /// valores.
        /// </summary>
        private List<PropertyInfo> colunas;
        /// <summary>
        /// Formatted text of each row, one string per column; printing measures and draws these
        /// instead of reading the grid.
        /// </summary>
        private List<string[]> valores = new List<string[]>();
        /// <summary>
        /// Stays null when the first row has no Foto bytes, and the printed header then leaves no
        /// space for a logo.
        /// </summary>
        private Image logo;
        /// <summary>
        /// Index of the next row to print; it carries over from one PrintPage call to the next.
        /// </summary>
        private int linhaImpressa;

        /// <summary>
        /// Mostra as linhas de um relatório; frm é a janela principal ou uma filha dela
        /// </summary>
        public frmVisualizarRelatorio(IEnumerable<object> linhas, Negocios.Relatorio relatorio, Form frm)
        {
            InitializeComponent();
            Icon = null;
            this.linhas = linhas.ToList();
            //tipo das linhas: o da lista, ou o da primeira linha
            Type tipoLinha = (from i in linhas.GetType().GetInterfaces() where i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>) select i.GetGenericArguments()[0]).FirstOrDefault();
            // The element type is object when the caller passed a plain list of objects, so the
            // first row's runtime type is used. With no rows the type stays object, which has no
            // properties, and the grid has no columns.
            if (tipoLinha == typeof(object) && this.linhas.Count > 0)
                tipoLinha = this.linhas[0].GetType();
            // A property named RazaoEmpresa is compared as Razao, so company fields are dropped
            // under either name. Columns follow metadata token order rather than name order.
            colunas = (from p in tipoLinha.GetProperties() where p.PropertyType != typeof(byte[]) && !camposEmpresa.Contains(p.Name.EndsWith("Empresa") ? p.Name.Substring(0, p.Name.Length - 7) : p.Name) orderby p.MetadataToken select p).ToList();

            // The enum value is used as an index into titulos, so it must lie between 0 and 6.
            Text = titulos[(int)relatorio];
            lblTitulo.Text = titulos[(int)relatorio];
            lblEmpresa.Text = string.Join(Environment.NewLine, Cabecalho());
            byte[] foto = Campo("Foto") as byte[];
            if (foto != null && foto.Length > 0)
                logo = Image.FromStream(new MemoryStream(foto));
            picLogo.Image = logo;

            foreach (PropertyInfo coluna in colunas)
                grid.Columns.Add(coluna.Name, coluna.Name);
            foreach (object linha in this.linhas)
            {
                // Formatting once here keeps the grid and the printout identical.
                string[] valor = colunas.Select(c => Formatar(c.GetValue(linha, null))).ToArray();
                valores.Add(valor);
                grid.Rows.Add(valor);
            }
            documento.DocumentName = titulos[(int)relatorio];
            //acerto de MDI
            MdiParent = frm.IsMdiContainer ? frm : frm.MdiParent;
            // The form opens modeless, so the constructor returns while the report is still on
            // screen.
            Show();
        }

        private static string Formatar(object valor)
        {
            // Decimals get two places with the current culture's grouping, e.g. 1234.5 becomes
            // 1,234.50 under an English culture; null becomes an empty string.
            return valor is decimal ? ((decimal)valor).ToString("N2") : Convert.ToString(valor);
        }

        /// <summary>
        /// Valor de um campo da empresa na primeira linha (RazaoEmpresa ou Razao, conforme a classe da linha)
        /// </summary>
        private object Campo(string nome)
        {
            if (linhas.Count == 0)
                return null;
            // The Empresa-suffixed name wins when a row type has both.
            PropertyInfo p = linhas[0].GetType().GetProperty(nome + "Empresa") ?? linhas[0].GetType().GetProperty(nome);
            return p == null ? null : p.GetValue(linhas[0], null);
        }

        /// <summary>
        /// Linhas do cabeçalho: razão social, endereço, cidade e contatos
        /// </summary>
        private List<string> Cabecalho()
        {
            List<string> texto = new List<string>();
            texto.Add(Convert.ToString(Campo("Razao")));
            texto.Add(Juntar(" - ", Campo("Endereco"), Campo("Bairro")));
            texto.Add(Juntar("/", Campo("Cidade"), Campo("UF")));
            texto.Add(Juntar("   ", Campo("Telefone"), Campo("Email")));
            // A line whose fields were all blank is removed, so the header has no empty gaps.
            return texto.Where(t => t.Trim() != "").ToList();
        }

        private static string Juntar(string separador, params object[] partes)
        {
            // A blank part is skipped together with its separator, so an empty Bairro yields just
            // the address, with no trailing " - ".
            return string.Join(separador, partes.Select(p => Convert.ToString(p)).Where(p => p.Trim() != ""));
        }

        private void btoImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                using (PrintPreviewDialog visualizar = new PrintPreviewDialog())
                {
                    visualizar.Document = documento;
                    visualizar.Size = new Size(800, 600);
                    visualizar.WindowState = FormWindowState.Maximized;
                    visualizar.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the preview is shown as a message and the viewer stays open.
                MessageTop.Show(ex.Message, Text, MessageTop.Tipo.ok, this);
            }
        }

        private void btoFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void documento_BeginPrint(object sender, PrintEventArgs e)
        {
            // Without this reset, a second render (the preview, then printing from it) would start
            // past the last row and print only headers.
            linhaImpressa = 0;
        }

        /// <summary>
        /// Desenha a página numa imagem de 200 pontos por polegada e a imagem na impressora, para que saia igual
        /// na visualização e no papel (o Mono desloca o texto desenhado direto na impressora)
        /// </summary>
        private void documento_PrintPage(object sender, PrintPageEventArgs e)
        {
            // PageBounds is in hundredths of an inch, so doubling gives 200 pixels per inch; e.g.
            // an 850 by 1100 page becomes a 1700 by 2200 bitmap.
            using (Bitmap pagina = new Bitmap(e.PageBounds.Width * 2, e.PageBounds.Height * 2))
            {
                using (Graphics g = Graphics.FromImage(pagina))
                {
                    g.Clear(Color.White);
                    // Scaling by 2 lets DesenharPagina draw in the same hundredths-of-an-inch
                    // coordinates as MarginBounds.
                    g.ScaleTransform(2, 2);
                    e.HasMorePages = DesenharPagina(g, e.MarginBounds);
                }
                // Drawing the bitmap into PageBounds shrinks it back to page size.
                e.Graphics.DrawImage(pagina, e.PageBounds.X, e.PageBounds.Y, e.PageBounds.Width, e.PageBounds.Height);
            }
        }

        /// <summary>
        /// Desenha o cabeçalho da empresa, o título, os nomes das colunas e as linhas que couberem na área (em
        /// centésimos de polegada); devolve se sobraram linhas para a próxima página
        /// </summary>
        private bool DesenharPagina(Graphics g, RectangleF area)
        {
            float y = area.Top;
            using (Font fonte = new Font("Arial", 9F))
            using (Font negrito = new Font("Arial", 9F, FontStyle.Bold))
            using (Font fonteTitulo = new Font("Arial", 12F, FontStyle.Bold))
            {
                //cabeçalho da empresa, com o logo à esquerda
                float x = area.Left;
                if (logo != null)
                {
                    // The logo is scaled so its longer side is 60 units, e.g. a 200 by 100 image
                    // is drawn 60 by 30, and the header text starts 70 units to the right.
                    g.DrawImage(logo, x, y, 60F * logo.Width / Math.Max(logo.Width, logo.Height), 60F * logo.Height / Math.Max(logo.Width, logo.Height));
                    x += 70;
                }
                List<string> cabecalho = Cabecalho();
                for (int i = 0; i < cabecalho.Count; i++)
                {
                    g.DrawString(cabecalho[i], i == 0 ? negrito : fonte, Brushes.Black, x, y);
                    y += fonte.GetHeight(g) + 1;
                }
                // The rule goes below whichever is taller, the header text or the 60-unit logo.
                y = Math.Max(y, area.Top + (logo != null ? 60 : 0)) + 6;
                g.DrawLine(Pens.Black, area.Left, y, area.Right, y);
                y += 6;
                g.DrawString(Text, fonteTitulo, Brushes.Black, new RectangleF(area.Left, y, area.Width, fonteTitulo.GetHeight(g)), new StringFormat { Alignment = StringAlignment.Center });
                y += fonteTitulo.GetHeight(g) + 8;

                //larguras das colunas: o maior texto de cada uma; se não couberem, as mais largas são limitadas (o texto
                //quebra em linhas), e o que sobrar da página é repartido
                float[] larguras = new float[colunas.Count];
                for (int c = 0; c < colunas.Count; c++)
                    larguras[c] = valores.Select(v => g.MeasureString(v[c], fonte).Width).Concat(new[] { g.MeasureString(colunas[c].Name, negrito).Width }).Max() + 8;
                // Example: widths 100, 300 and 50 on a 300-wide area. The cap drops from 300 until
                // 100 + cap + 50 fits, so it stops at 150 and the middle column wraps. Scaling
                // then makes the capped widths fill the area exactly, e.g. widths 50 and 60 on a
                // 220-wide area become 100 and 120. With no columns the cap is 0, and the loop and
                // the scaling do nothing.
                float limite = larguras.DefaultIfEmpty(0).Max();
                // The loop stops at the latest when the cap reaches 0, because the sum is then 0.
                while (larguras.Sum(l => Math.Min(l, limite)) > area.Width)
                    limite--;
                float soma = larguras.Sum(l => Math.Min(l, limite));
                for (int c = 0; c < colunas.Count; c++)
                    larguras[c] = Math.Min(larguras[c], limite) * area.Width / soma;

                // Column names are repeated on every page, in bold, with the same widths as the
                // data.
                y = ImprimirLinha(g, colunas.Select(c => c.Name).ToArray(), larguras, negrito, area.Left, y);
                g.DrawLine(Pens.Black, area.Left, y, area.Right, y);
                y += 2;

                // Marks the first row of this page, so the check below knows whether this page has
                // printed a row yet.
                int primeira = linhaImpressa;
                while (linhaImpressa < valores.Count)
                {
                    // Row height is that of the tallest cell after wrapping at its column width.
                    float altura = valores[linhaImpressa].Select((v, c) => g.MeasureString(v, fonte, (int)larguras[c]).Height).DefaultIfEmpty(0).Max();
                    // A row that does not fit moves to the next page. The first row of a page is
                    // printed even if it runs past the bottom, so a very tall row cannot produce
                    // endless pages.
                    if (y + altura > area.Bottom && linhaImpressa > primeira)
                        return true;
                    y = ImprimirLinha(g, valores[linhaImpressa], larguras, fonte, area.Left, y);
                    linhaImpressa++;
                }
                return false;
            }
        }

        /// <summary>
        /// Imprime uma linha da tabela, quebrando o texto na largura de cada coluna; devolve a altura seguinte
        /// </summary>
        private static float ImprimirLinha(Graphics g, string[] textos, float[] larguras, Font fonte, float x, float y)
        {
            // Starting from the font height keeps a row whose cells are all empty one line high.
            float altura = fonte.GetHeight(g);
            for (int c = 0; c < textos.Length; c++)
            {
                SizeF tamanho = g.MeasureString(textos[c], fonte, (int)larguras[c]);
                g.DrawString(textos[c], fonte, Brushes.Black, new RectangleF(x, y, larguras[c], tamanho.Height));
                altura = Math.Max(altura, tamanho.Height);
                x += larguras[c];
            }
            // Adds a 2-unit gap before the next row.
            return y + altura + 2;
        }
    }
}

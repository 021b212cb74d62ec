/*
 * Small modal dialog that returns one file path for opening or saving, limited to the given
 * extensions. The path can be typed or picked with the system file dialog, and the OK button
 * checks it before accepting it. extensoes must contain at least one entry: its first item names
 * the default extension. ArquivoSelecionado is set only when OK succeeds.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PriraRix.Negocios;

namespace PriraRix.Aplicacao
{
    /// <summary>
    /// Escolha de um arquivo para abrir ou salvar, com as extensões aceitas. ArquivoSelecionado fica nulo
    /// quando o usuário cancela.
    /// </summary>
    public class frmDialog : DevComponents.DotNetBar.Office2007Form
    {
        private TipoDialog tipo;
        private string[] extensoes;
        private DevComponents.DotNetBar.Controls.TextBoxX txtArquivo;

        public string ArquivoSelecionado { get; private set; }

        public frmDialog(TipoDialog tipo, string[] extensoes)
            : this(tipo, extensoes, "")
        {
        }

        /// <summary>
        /// When saving with a suggested name, the box starts with the user's Personal folder plus
        /// the name and the first extension, for example "relatorio" with {".csv"} gives that
        /// folder's "relatorio.csv".
        /// </summary>
        public frmDialog(TipoDialog tipo, string[] extensoes, string nome)
        {
            this.tipo = tipo;
            this.extensoes = extensoes;
            string pasta = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            txtArquivo = new DevComponents.DotNetBar.Controls.TextBoxX { Name = "txtArquivo", Location = new Point(12, 32), Size = new Size(330, 20) };
            if (tipo == TipoDialog.Salvar && !string.IsNullOrEmpty(nome))
                txtArquivo.Text = Path.Combine(pasta, nome + extensoes[0]);
            DevComponents.DotNetBar.ButtonX btoProcurar = new DevComponents.DotNetBar.ButtonX { Name = "btoProcurar", Text = "...", Location = new Point(348, 31), Size = new Size(30, 22) };
            DevComponents.DotNetBar.ButtonX btoOk = new DevComponents.DotNetBar.ButtonX { Name = "btoOk", Text = tipo == TipoDialog.Salvar ? "Salvar" : "Abrir", Location = new Point(222, 64), Size = new Size(75, 25) };
            // Cancel closes the dialog through DialogResult, so ArquivoSelecionado stays null.
            DevComponents.DotNetBar.ButtonX btoCancelar = new DevComponents.DotNetBar.ButtonX { Name = "btoCancelar", Text = "Cancelar", Location = new Point(303, 64), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            btoProcurar.Click += new EventHandler(btoProcurar_Click);
            btoOk.Click += new EventHandler(btoOk_Click);
            Controls.Add(new DevComponents.DotNetBar.LabelX { Text = "Arquivo (" + string.Join(", ", extensoes) + "):", Location = new Point(12, 8), Size = new Size(330, 20) });
            Controls.AddRange(new Control[] { txtArquivo, btoProcurar, btoOk, btoCancelar });
            AcceptButton = btoOk;
            CancelButton = btoCancelar;
            ClientSize = new Size(390, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmDialog";
            StartPosition = FormStartPosition.CenterParent;
            Text = tipo == TipoDialog.Salvar ? "Salvar arquivo" : "Abrir arquivo";
        }

        private void btoProcurar_Click(object sender, EventArgs e)
        {
            FileDialog dialogo = tipo == TipoDialog.Salvar ? (FileDialog)new SaveFileDialog() : new OpenFileDialog();
            // The description and the pattern are the same text, for example {".csv", ".txt"}
            // gives "*.csv;*.txt|*.csv;*.txt".
            dialogo.Filter = string.Join(";", Array.ConvertAll(extensoes, x => "*" + x)) + "|" + string.Join(";", Array.ConvertAll(extensoes, x => "*" + x));
            if (dialogo.ShowDialog(this) == DialogResult.OK)
                txtArquivo.Text = dialogo.FileName;
        }

        private void btoOk_Click(object sender, EventArgs e)
        {
            string arquivo = txtArquivo.Text.Trim();
            // A save path that ends with none of the accepted extensions, ignoring case, gets the
            // first one appended, so "dados" becomes "dados.csv" while "dados.CSV" is kept.
            if (tipo == TipoDialog.Salvar && arquivo != "" && !Array.Exists(extensoes, x => arquivo.EndsWith(x, StringComparison.OrdinalIgnoreCase)))
                arquivo += extensoes[0];
            // An empty path is always refused, and for opening the file must also already exist;
            // the dialog then stays open.
            if (arquivo == "" || (tipo == TipoDialog.Abrir && !File.Exists(arquivo)))
            {
                MessageTop.Show("Informe um arquivo válido.", Text, MessageTop.Tipo.ok, this);
                return;
            }
            ArquivoSelecionado = arquivo;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

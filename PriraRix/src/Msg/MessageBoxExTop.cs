/*
 * Builds a modal WinForms dialog by hand. The caller sets the caption, text and icon and adds
 * buttons with AddButtons, then calls Show. Show lays out an icon, a wrapping label and a bottom
 * button bar, and returns the DialogResult name of the button used. The manager only hands out new
 * instances, and MessageTop maps the returned names to its own results.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Msg.MessageBoxExTop
{
    public enum MessageBoxExIcon
    {
        Information,
        Question,
    }

    //Caixa de mensagem modal com o texto, o ícone e os botões pedidos.
    //Show devolve o nome do botão pressionado ("OK", "Cancel", "Yes" ou "No").
    public class MessageBoxExTop
    {
        /// <summary>
        /// Buttons in the order they were added; AddButtons appends, so calling it twice shows both
        /// sets.
        /// </summary>
        private readonly List<DialogResult> botoes = new List<DialogResult>();

        public string Caption { get; set; }
        public string Text { get; set; }
        public MessageBoxExIcon Icon { get; set; }

        public void AddButtons(MessageBoxButtons tipo)
        {
            switch (tipo)
            {
                case MessageBoxButtons.YesNo:
                    botoes.Add(DialogResult.Yes);
                    botoes.Add(DialogResult.No);
                    break;
                case MessageBoxButtons.OKCancel:
                    botoes.Add(DialogResult.OK);
                    botoes.Add(DialogResult.Cancel);
                    break;
                default:
                    botoes.Add(DialogResult.OK);
                    break;
            }
        }

        public string Show(IWin32Window owner)
        {
            using (Form frm = new Form())
            {
                frm.Text = Caption;
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.MinimizeBox = false;
                frm.MaximizeBox = false;
                frm.ShowInTaskbar = false;
                // Without an owner the dialog is centred on the screen instead of on the parent.
                frm.StartPosition = owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

                PictureBox icone = new PictureBox();
                icone.Image = (Icon == MessageBoxExIcon.Question ? SystemIcons.Question : SystemIcons.Information).ToBitmap();
                icone.SizeMode = PictureBoxSizeMode.AutoSize;
                icone.Location = new Point(12, 12);

                Label lblTexto = new Label();
                lblTexto.Text = Text;
                lblTexto.AutoSize = true;
                lblTexto.MaximumSize = new Size(420, 0);
                lblTexto.Location = new Point(56, 12);
                // Measured with the same 420-pixel width limit, so the form size set below fits
                // the wrapped text.
                Size tamanhoTexto = lblTexto.GetPreferredSize(new Size(420, 0));

                FlowLayoutPanel pnlBotoes = new FlowLayoutPanel();
                pnlBotoes.FlowDirection = FlowDirection.RightToLeft;
                pnlBotoes.Dock = DockStyle.Bottom;
                pnlBotoes.Height = 40;
                pnlBotoes.Padding = new Padding(6);
                // The panel flows right to left, so adding from last to first leaves the buttons
                // in their added order from left to right, e.g. Sim then Não for YesNo.
                for (int i = botoes.Count - 1; i >= 0; i--)
                {
                    Button bto = new Button();
                    bto.Text = NomeBotao(botoes[i]);
                    bto.DialogResult = botoes[i];
                    bto.TabIndex = i;
                    pnlBotoes.Controls.Add(bto);
                    // Enter picks the first button and Esc the last; with a single OK, both go to
                    // that button.
                    if (i == 0) frm.AcceptButton = bto;
                    if (i == botoes.Count - 1) frm.CancelButton = bto;
                }

                frm.Controls.Add(icone);
                frm.Controls.Add(lblTexto);
                frm.Controls.Add(pnlBotoes);
                // Width is the text plus the 56-pixel label offset and a 20-pixel margin, at least
                // 260; e.g. text 300 wide gives 376. Height is the text (at least 32) plus 24 plus
                // the 40-pixel bar.
                frm.ClientSize = new Size(System.Math.Max(260, 56 + tamanhoTexto.Width + 20),
                                          System.Math.Max(32, tamanhoTexto.Height) + 24 + pnlBotoes.Height);

                // Closing with the title bar button returns Cancel, and ToString gives the enum
                // name, such as "Yes".
                return frm.ShowDialog(owner).ToString();
            }
        }

        private static string NomeBotao(DialogResult botao)
        {
            switch (botao)
            {
                case DialogResult.Yes:
                    return "Sim";
                case DialogResult.No:
                    return "Não";
                case DialogResult.Cancel:
                    return "Cancelar";
                default:
                    return "OK";
            }
        }
    }

    public static class MessageBoxExManager
    {
        /// <summary>
        /// The name is ignored; each call returns a new, empty box.
        /// </summary>
        public static MessageBoxExTop CreateMessageBox(string nome)
        {
            return new MessageBoxExTop();
        }
    }
}

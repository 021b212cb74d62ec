/*
 * Login dialog that checks a user name and password against the operator record and, on success,
 * records the operator and its permission group in the static clsOperadorAtivo. The static
 * Autenticar does the check and can be called without the form; the Entrar button calls it and
 * closes with OK only on success. Sair closes with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PriraRix.Operadores;

namespace PriraRix.Aplicacao
{
    /// <summary>
    /// Login do operador: confere usuário e senha e guarda o operador e o grupo de permissões ativos.
    /// </summary>
    public class frmLogin : DevComponents.DotNetBar.Office2007Form
    {
        private DevComponents.DotNetBar.Controls.TextBoxX txtUsuario;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSenha;
        private DevComponents.DotNetBar.ButtonX btoEntrar;
        private DevComponents.DotNetBar.ButtonX btoSair;

        public frmLogin()
        {
            txtUsuario = new DevComponents.DotNetBar.Controls.TextBoxX { Name = "txtUsuario", Location = new Point(90, 15), Size = new Size(170, 20) };
            txtSenha = new DevComponents.DotNetBar.Controls.TextBoxX { Name = "txtSenha", Location = new Point(90, 45), Size = new Size(170, 20), PasswordChar = '*' };
            btoEntrar = new DevComponents.DotNetBar.ButtonX { Name = "btoEntrar", Text = "Entrar", Location = new Point(104, 80), Size = new Size(75, 25) };
            btoSair = new DevComponents.DotNetBar.ButtonX { Name = "btoSair", Text = "Sair", Location = new Point(185, 80), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            btoEntrar.Click += new EventHandler(btoEntrar_Click);
            Controls.Add(new DevComponents.DotNetBar.LabelX { Text = "Usuário:", Location = new Point(12, 15), Size = new Size(75, 20) });
            Controls.Add(new DevComponents.DotNetBar.LabelX { Text = "Senha:", Location = new Point(12, 45), Size = new Size(75, 20) });
            Controls.AddRange(new Control[] { txtUsuario, txtSenha, btoEntrar, btoSair });
            AcceptButton = btoEntrar;
            CancelButton = btoSair;
            ClientSize = new Size(275, 115);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmLogin";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PriraRix - Login";
        }

        /// <summary>
        /// Confere o operador pelo usuário; a senha é gravada como informada no cadastro.
        /// </summary>
        public static clsUsuarioOperador Autenticar(string usuario, string senha)
        {
            clsUsuarioOperador operador = new clsUsuarioOperador().Consulta(usuario);
            // An unknown user and a wrong password give the same null, so the caller can't tell
            // them apart; the comparison is exact and case-sensitive.
            if (operador == null || operador.Senha != senha)
                return null;
            // The active operator changes only after a successful check; a failed attempt leaves
            // the previous values in place.
            clsOperadorAtivo.CodOperador = operador.Codigo;
            clsOperadorAtivo.GrupoPermissao = operador.CodigoGrupo;
            return operador;
        }

        private void btoEntrar_Click(object sender, EventArgs e)
        {
            try
            {
                if (Autenticar(txtUsuario.Text, txtSenha.Text) == null)
                {
                    // The dialog stays open and focus returns to the password box for another try.
                    MessageTop.Show("Usuário ou senha inválidos.", Text, MessageTop.Tipo.ok, this);
                    txtSenha.Focus();
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Errors from the lookup are shown and the dialog stays open, without a
                // DialogResult.
                MessageTop.Show(ex.Message, Text, MessageTop.Tipo.ok, this);
            }
        }
    }
}

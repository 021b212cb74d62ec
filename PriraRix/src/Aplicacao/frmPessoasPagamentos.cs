/*
 * Dialog for adding or editing one person's payment. The constructor stores the given record and
 * opens the form modally. When the form is shown it fills the fields if the record's Codigo is
 * positive, or sets the current time if not. Salvar validates the value, builds a fresh record
 * from the fields, and updates or inserts depending on Codigo.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using PriraRix.Negocios;

namespace PriraRix.Aplicacao
{
    public partial class frmPessoasPagamentos : Office2007Form
    {
        private clsPagamentosPessoas br;

        public clsPagamentosPessoas PagamentoPessoa
        {
            get { return br; }
            set { br = value; }
        }
        
        /// <summary>
        /// ShowDialog blocks here until the form closes, so PagamentoPessoa must be assigned first:
        /// the Shown handler runs during ShowDialog and reads it.
        /// </summary>
        public frmPessoasPagamentos(clsPagamentosPessoas PagPessoas)
        {
            InitializeComponent();
            PagamentoPessoa = PagPessoas;
            ShowDialog();
        }

        //Método para validar os dados antes de serem salvos.
        private bool ValidarDados()
        {
            if (txtValor.Text != "")
            {
                return true;
            }
            else
            {
                MessageTop.Show("O campo Valor deve ser preenchido.", "Dados Inválidos", MessageTop.Tipo.ok, this);
                txtValor.Focus();
                return false;
            }
        }

        private void txtValor_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, a comma and backspace (char code 8) get through; every other key is
            // swallowed.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != 8)
                e.Handled = true;

            //Só aceita uma vírgula
            if (e.KeyChar == ',' && (sender as TextBox).Text.IndexOf(',') > -1)
                e.Handled = true;
        }

        private void btoSairPag_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btoSalvarPag_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidarDados())
                {
                    clsPagamentosPessoas PagPessoas = new clsPagamentosPessoas();
                    PagPessoas.Codigo = PagamentoPessoa.Codigo;
                    PagPessoas.CodigoPessoa = PagamentoPessoa.CodigoPessoa;
                    // Only the date is kept, so the picker's time is dropped: 5 July 2011 14:30
                    // becomes "20110705".
                    PagPessoas.DataHora = dtiDataHora.Value.ToString("yyyyMMdd");
                    PagPessoas.Valor = Convert.ToDecimal(txtValor.Text);
                    PagPessoas.Observacao = txtObservacao.Text;
                    // A positive Codigo means an existing payment to update; zero or negative
                    // means insert. Only an update replaces PagamentoPessoa with the new record.
                    if (PagamentoPessoa.Codigo > 0)
                    {
                        //É uma atualização
                        PagamentoPessoa = PagPessoas;
                        PagPessoas.Atualizar(PagPessoas);
                    }
                    else
                    {
                        //É uma inserção
                        PagPessoas.Adicionar(PagPessoas);
                    }
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a value that does not parse as decimal, is shown here and
                // the form stays open.
                MessageTop.Show(ex.Message, this.Text, MessageTop.Tipo.ok, this);
            }
        }

        private void frmPessoasPagamentos_Shown(object sender, EventArgs e)
        {
            // Only the Salvar button is disabled; the fields stay editable.
            if (!PagamentoPessoa.PermitirSalvar)
            {
                btoSalvarPag.Enabled = false;
            }

            if (PagamentoPessoa.Codigo > 0)
            {
                dtiDataHora.Value = Convert.ToDateTime(PagamentoPessoa.DataHora);
                // Setting Text also raises TextChanged, so TextBoxMoeda runs on the loaded value.
                txtValor.Text = PagamentoPessoa.Valor.ToString("000.00");
                txtObservacao.Text = PagamentoPessoa.Observacao;
            }
            else
            {
                dtiDataHora.Value = DateTime.Now;
            }
        }

        private void txtValor_TextChanged(object sender, EventArgs e)
        {
            Utils.TextBoxMoeda(ref txtValor);
        }

    }
}

/*
 * Modal form for creating or editing one turnstile record held in an Inners object. The
 * constructor fills the combo boxes, loads the record into the controls when editing, applies the
 * permission check and then blocks in ShowDialog until the form closes. On the Mensagens tab, the
 * change handlers copy each typed line into a label over a display picture, so the operator sees a
 * preview. Saving validates the fields, copies every control back into the same Inners object and
 * calls Atualizar or Adicionar on it. The tipo field chooses between editing and creating
 * throughout.
 */
#region

using System;
using System.Globalization;
using System.Windows.Forms;
using PriraRix.Negocios;
using PriraRix.Operadores;

#endregion

namespace PriraRix.Aplicacao
{
    public partial class frmInners : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// 0 means editing an existing record. Any other value takes the creation path, although
        /// ValidarCampos runs its duplicate checks only when the value is exactly 1.
        /// </summary>
        private int tipo = 0;

        /// <summary>
        /// Replaced by the constructor argument. It is both the data being edited and the object
        /// whose Consulta, Atualizar and Adicionar methods are called.
        /// </summary>
        private Inners Equipamentos = new Inners();

        /// <summary>
        /// ShowDialog is called at the end of this constructor, so `new frmInners(...)` returns
        /// only after the form has closed. By then the passed Inners has been updated if the user
        /// saved.
        /// </summary>
        public frmInners(int tipo, Inners E)
        {
            try
            {
                InitializeComponent();
                Icon = null;
                this.tipo = tipo;
                Equipamentos = E;

                // Must run before ExibeDados, which selects combo items by index and by text.
                // CarregarCombos also sets cboTipoBiometria to index 1 as the default for new
                // records.
                CarregarCombos();
                FormatarCampos();

                if (tipo == 0)
                {
                    intNumero.Enabled = false;
                    this.ExibeDados();
                }
                else
                {
                    this.intNumero.Enabled = true;
                    // A new record starts with the number proposed by idIdentity. The field stays
                    // editable, and ValidarCampos rejects the number if it is already in use.
                    intNumero.Value = Equipamentos.idIdentity();
                }
                ValidaFuncionalidades();
                txtLiberadoLinha1.Text = "LIBERADO";
                txtBloqueadoLinha1.Text = "BLOQUEADO";
                intNumero.Select();
                ShowDialog();
            }
            catch (Exception ex)
            {
                // Any failure during setup or while the dialog is open is shown to the user, and
                // the form is then closed.
                MessageTop.Show(ex.Message, "Catracas", MessageTop.Tipo.ok, this);
                Close();
            }
        }

        /// <summary>
        /// Readers with a fixed card length force intQtd to that length and lock it. For example,
        /// "Wiegand" sets 6 digits. Any other reader, such as "Código de Barras" or "Codigo Barras
        /// serial", falls to default and unlocks intQtd so the user can choose.
        /// </summary>
        private void cboLeitor_SelectedIndexChanged(object sender, EventArgs e)
        {
            intQtd.Enabled = false;
            switch (cboLeitor.Text)
            {
                case "HID Abatrack II":
                    intQtd.Value = 8;
                    break;
                case "Motorola Abatrack II":
                    intQtd.Value = 10;
                    break;
                case "Wiegand":
                    intQtd.Value = 6;
                    break;
                case "Acura Abatrack II":
                    intQtd.Value = 14;
                    break;
                case "Wiegand FacilityCode":
                    intQtd.Value = 10;
                    break;
                case "SmartCard Abatrack II":
                    intQtd.Value = 10;
                    break;
                case "TopProx Abatrack II":
                    intQtd.Value = 14;
                    break;
                case "DMP":
                    intQtd.Value = 10;
                    break;
                case "Wiegand FacilityCode Sem Separador":
                    intQtd.Value = 8;
                    break;
                default:
                    intQtd.Enabled = true;
                    break;
            }
        }

        private void txtApresentacaoLinha1_TextChanged(object sender, EventArgs e)
        {
            // Replacing Text moves the caret, so its position is saved before and restored after
            // the accents are removed. This keeps typing in the middle of the line working.
            int cursorLocation = txtApresentacaoLinha1.SelectionStart;
            txtApresentacaoLinha1.Text = Utils.GetStringNoAccents(txtApresentacaoLinha1.Text);
            if (txtApresentacaoLinha1.Text.Length > 0)
            {
                txtApresentacaoLinha1.SelectionStart = cursorLocation;
            }
            // 16 matches the designer MaxLength of this text box.
            lblApresentacaoLinha1.Text = Utils.PreecheVazio(txtApresentacaoLinha1.Text, 16);
        }

        private void ckDiaSemana_CheckedChanged(object sender, EventArgs e)
        {
            if (ckDiaSemana.Checked)
            {
                if (txtApresentacaoLinha2.Text.Length > 12)
                {
                    txtApresentacaoLinha2.Text = txtApresentacaoLinha2.Text.Remove(12,
                        txtApresentacaoLinha2.Text.Length - 12);
                }
                lblApresentacaoLinha2.Text = Utils.PreecheVazio(txtApresentacaoLinha2.Text, 12).Substring(0, 12) + " " +
                                             DiaSemana(DateTime.Now.DayOfWeek);
                txtApresentacaoLinha2.MaxLength = 12;
            }
            else
            {
                lblApresentacaoLinha2.Text = Utils.PreecheVazio(txtApresentacaoLinha2.Text, 16);
                // Unchecking restores the full 16-character line. Text removed while the box was
                // checked is not restored.
                txtApresentacaoLinha2.MaxLength = 16;
            }
        }

        private void txtApresentacaoLinha2_TextChanged(object sender, EventArgs e)
        {
            int cursorLocation = txtApresentacaoLinha2.SelectionStart;
            txtApresentacaoLinha2.Text = Utils.GetStringNoAccents(txtApresentacaoLinha2.Text);
            if (txtApresentacaoLinha2.Text.Length > 0)
            {
                txtApresentacaoLinha2.SelectionStart = cursorLocation;
            }
            // Builds the preview the same way as ckDiaSemana_CheckedChanged, so typing and
            // toggling give the same layout.
            if (ckDiaSemana.Checked)
            {
                lblApresentacaoLinha2.Text = Utils.PreecheVazio(txtApresentacaoLinha2.Text, 12) + " " + DiaSemana(DateTime.Now.DayOfWeek);
            }
            else
            {
                lblApresentacaoLinha2.Text = Utils.PreecheVazio(txtApresentacaoLinha2.Text, 16);
            }
        }

        /// <summary>
        /// Takes the pt-BR day name, keeps its first 3 letters, upper-cases the first one and
        /// strips the accents. For example, Monday gives "segunda-feira", then "seg", then "Seg".
        /// </summary>
        private string DiaSemana(DayOfWeek dia)
        {
            var cultInfo = new CultureInfo("pt-BR");
            var dinfo = cultInfo.DateTimeFormat;
            var i = dinfo.GetDayName(dia).Substring(0, 3);
            return Utils.GetStringNoAccents(i.Substring(0, 1).ToUpper() + i.Substring(1, 2));
        }

        /// <summary>
        /// The order of assignments matters because several of them fire change handlers. The text
        /// boxes are filled before the checkboxes that can clear them, and chkPermiteCadastramento
        /// is set before txtCartaoMaster, because checking it clears the card box.
        /// chkControlaEntradas is set before cboAcionamento, whose handler unchecks it for modes
        /// other than the two entry modes.
        /// </summary>
        private void ExibeDados()
        {
            try
            {
                txtDescricao.Text = Equipamentos.Descricao;
                intNumero.Value = Equipamentos.Numero;
                intQtd.Value = Equipamentos.Qtddigcartao;
                // getLeitor1 turns the stored reader code into a combo index by looking up the
                // reader name.
                cboLeitor.SelectedIndex = getLeitor1(Equipamentos.Leitor1);
                ckBioMetrico.Checked = Equipamentos.Biometrico;
                chkControlaEntradas.Checked = Equipamentos.ControlaEntradas;
                ckHabilitaTeclado.Checked = Equipamentos.Habilitateclado;
                cboAcionamento.Text = getAcionamento(Equipamentos.Acionamento1);
                intTempoAcionamento.Value = Equipamentos.Tempoacionamento;
                txtApresentacaoLinha1.Text = Equipamentos.Apresentacaolinha1;
                txtApresentacaoLinha2.Text = Equipamentos.Apresentacaolinha2;
                ckDataHoraApresentacao.Checked = Equipamentos.Apresentacaodatahora;
                ckDiaSemana.Checked = Equipamentos.Apresentacaodiasemana;
                chkPermiteCadastramento.Checked = Equipamentos.Permitecadastramento;
                txtCartaoMaster.Text = Equipamentos.Cartaomaster;
                ckAtivo.Checked = Equipamentos.Ativo;
                rbDireita.Checked = Equipamentos.Sentido == 0;
                rbEsquerda.Checked = Equipamentos.Sentido == 1;
                txtLiberadoLinha1.Text = Equipamentos.LiberadoLinha1;
                txtLiberadoLinha2.Text = Equipamentos.LiberadoLinha2;
                ckCartaoNome.Checked = Equipamentos.LiberadoCartaoNome;
                txtBloqueadoLinha1.Text = Equipamentos.BloqueadoLinha1;
                txtBloqueadoLinha2.Text = Equipamentos.BloqueadoLinha2;
                chkMostrarMotivo.Checked = Equipamentos.BloqueadoMostrarMotivo;
                cboTipoBiometria.Enabled = ckBioMetrico.Checked;
                // TipoBiometria is stored 1-based and the combo is 0-based. A stored 3 selects
                // index 2, "Inner Bio LC". btoSalvar_Click adds the 1 back.
                cboTipoBiometria.SelectedIndex = Equipamentos.TipoBiometria - 1;
                chkConfirmacaoBiometrica.Checked = Equipamentos.ConfirmacaoBio;
               
            }
            catch (Exception ex)
            {

                // Messages from exceptions whose Source is "PriraRix" are shown as they are.
                // Anything else gets a generic message.
                if (ex.Source == "PriraRix")
                {
                    MessageTop.Show(ex.Message, Text, MessageTop.Tipo.ok, this);
                }
                else
                {
                    MessageTop.Show("Não foi possível Exibir Dados", Text, MessageTop.Tipo.ok, this);
                }
            }
        }

        private void CarregarCombos()
        {
            try
            {
                // The position of each reader in this list is its SelectedIndex, which procLeitor
                // maps to the stored code. Inserting or reordering items changes the codes that
                // are saved.
                cboLeitor.Items.Clear();
                cboLeitor.Items.Add("Código de Barras");
                cboLeitor.Items.Add("HID Abatrack II");
                cboLeitor.Items.Add("Motorola Abatrack II");
                cboLeitor.Items.Add("Wiegand");
                cboLeitor.Items.Add("Acura Abatrack II");
                cboLeitor.Items.Add("Wiegand FacilityCode");
                cboLeitor.Items.Add("SmartCard Abatrack II");
                cboLeitor.Items.Add("TopProx Abatrack II");
                cboLeitor.Items.Add("DMP");
                cboLeitor.Items.Add("Wiegand FacilityCode Sem Separador");
                cboLeitor.Items.Add("Codigo Barras serial");

                // Only 5 of the modes known to getAcionamento and setAcionamento are offered here.
                // Their text must match those switch cases exactly, because the mode is converted
                // by text, not by index.
                cboAcionamento.Items.Clear();
                cboAcionamento.Items.Add("Controla Entrada e Saída");
                cboAcionamento.Items.Add("Controla Entrada com Saída Liberada");
                cboAcionamento.Items.Add("Somente para Entrada");
                cboAcionamento.Items.Add("Somente para Saída");
                cboAcionamento.Items.Add("Liberada em ambos os sentidos");

                cboTipoBiometria.Items.Clear();
                cboTipoBiometria.Items.Add("Inner Bio");
                cboTipoBiometria.Items.Add("Inner Bio 16 Dígitos");
                cboTipoBiometria.Items.Add("Inner Bio LC");
              
                cboTipoBiometria.SelectedIndex = 1;                
            }
            catch
            {
                MessageTop.Show("Não foi possível Carregar Combos", Text, MessageTop.Tipo.ok, this);
            }
        }

        /// <summary>
        /// Runs only for operators whose permission group is greater than 0. For those, Save is
        /// enabled by the Alterar right when editing and by the Incluir right when creating.
        /// Otherwise the button keeps its designer state.
        /// </summary>
        private void ValidaFuncionalidades()
        {
            if (clsOperadorAtivo.GrupoPermissao > 0)
            {
                var Permissoes = new clsPermissoesGrupo();
                Permissoes = Permissoes.Consulta(clsOperadorAtivo.GrupoPermissao);
                if (tipo == 0)
                {
                    btoSalvar.Enabled = Permissoes.Equipamento.Alterar;
                }
                else
                {
                    btoSalvar.Enabled = Permissoes.Equipamento.Incluir;
                }
            }
        }

        private void ckCartaoNome_CheckedChanged(object sender, EventArgs e)
        {
            if (ckCartaoNome.Checked)
            {
                txtLiberadoLinha2.Clear();
                txtLiberadoLinha2.Enabled = false;
                lblDisplayLiberadoLinha2.Text = Utils.PreecheVazio("NOME");
            }
            else
            {
                lblDisplayLiberadoLinha2.Text = string.Empty;
                txtLiberadoLinha2.Enabled = true;
                txtLiberadoLinha2.Select();

            }
        }

        private void FormatarCampos()
        {
            // Replaces the designer fonts of all six preview labels with one monospaced font of 25
            // pixels, so every character of a preview line takes the same width. A single Font
            // instance is shared by the six labels.
            var fonte = new System.Drawing.FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace);
            var f = new System.Drawing.Font(fonte, 25, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Pixel);
            lblApresentacaoLinha1.Font = f;
            lblApresentacaoLinha2.Font = f;
            lblDisplayLiberadoLinha1.Font = f;
            lblDisplayLiberadoLinha2.Font = f;
            lblDisplayBloqueadoLinha1.Font = f;
            lblDisplayBloqueadoLinha2.Font = f;
            f = null;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure. Each failure shows a message,
        /// switches to the Configuração tab (index 0) and focuses the field that failed.
        /// </summary>
        private bool ValidarCampos()
        {
            if (txtDescricao.Text.Trim() == "")
            {
                MessageTop.Show("Favor preencher a Descrição", "Catracas", MessageTop.Tipo.ok, this);
                tabControlEquipamentos.SelectedTabIndex = 0;
                txtDescricao.Select();
                return false;
            }
            else if (intNumero.Text == "")
            {
                MessageTop.Show("Favor preencher a Número da catraca", "Catracas", MessageTop.Tipo.ok, this);
                tabControlEquipamentos.SelectedTabIndex = 0;
                intNumero.Select();
                return false;
            }
            else if (intQtd.Text == "")
            {
                MessageTop.Show("Favor preencher a Quantidade de Dígitos", "Catracas", MessageTop.Tipo.ok, this);
                tabControlEquipamentos.SelectedTabIndex = 0;
                intQtd.Select();
                return false;
            }
            else if (cboLeitor.SelectedIndex == -1)
            {
                MessageTop.Show("Favor selecionar o tipo do leitor", "Catracas", MessageTop.Tipo.ok, this);
                tabControlEquipamentos.SelectedTabIndex = 0;
                cboLeitor.Select();
                return false;
            }
            else if (cboAcionamento.SelectedIndex == -1)
            {
                MessageTop.Show("Favor selecionar um modo de operação", "Catracas", MessageTop.Tipo.ok, this);
                tabControlEquipamentos.SelectedTabIndex = 0;
                cboAcionamento.Select();
                return false;
            }
            else
            {
                // Only creation (tipo 1) checks that the number is free, then that the description
                // is free.
                if (tipo == 1)
                {
                    if (Equipamentos.ConsultaNumeroInner(intNumero.Value))
                    {
                        MessageTop.Show("Esse número de catraca já está sendo utilizado!!!", "Catracas", MessageTop.Tipo.ok, this);
                        tabControlEquipamentos.SelectedTabIndex = 0;
                        intNumero.Select();
                        return false;
                    }
                    else
                    {
                        if (Equipamentos.ConsultaDescricaoInner(txtDescricao.Text.Trim()))
                        {
                            MessageTop.Show("A descrição digitada já está sendo utilizada!!!", "Catracas", MessageTop.Tipo.ok, this);
                            tabControlEquipamentos.SelectedTabIndex = 0;
                            txtDescricao.Focus();
                            return false;
                        }
                    }
                }
                else
                {
                    // When editing, the description is checked for duplicates only if it differs
                    // from the loaded one, ignoring case. Keeping the record's own description
                    // therefore never counts as a duplicate.
                    if (Equipamentos.Descricao.ToLower() != txtDescricao.Text.ToLower())
                    {
                        if (Equipamentos.ConsultaDescricaoInner(txtDescricao.Text.Trim()))
                        {
                            MessageTop.Show("A descrição digitada já está sendo utilizada!!!", "Catracas", MessageTop.Tipo.ok, this);
                            tabControlEquipamentos.SelectedTabIndex = 0;
                            txtDescricao.Focus();
                            return false;
                        }
                    }
                }

                // A master card is required only when biometric enrolment on the device is
                // allowed.
                if ((chkPermiteCadastramento.Checked == true) && (txtCartaoMaster.Text == ""))
                {
                    MessageTop.Show("Favor Cadastrar o Cartão Master", "Catracas", MessageTop.Tipo.ok, this);
                    tabControlEquipamentos.SelectedTabIndex = 0;
                    txtCartaoMaster.Select();
                    return false;
                }
                else if ((intQtd.Value < txtCartaoMaster.Text.Length))
                {
                    MessageTop.Show("A quantidade de dígitos do cartão master não pode ser maior\n que a quantidade de dígitos configurada na catraca. ", "Catracas", MessageTop.Tipo.ok, this);
                    tabControlEquipamentos.SelectedTabIndex = 0;
                    txtCartaoMaster.Select();
                    return false;
                }
                else
                    return true;
            }
        }

        private void ckDataHoraApresentacao_CheckedChanged(object sender, EventArgs e)
        {
            if (ckDataHoraApresentacao.Checked)
            {
                txtApresentacaoLinha1.Clear();
                txtApresentacaoLinha1.Enabled = false;

                // The preview shows the time at the moment the box is checked. It is not refreshed
                // afterwards.
                string s = DateTime.Now.ToString("dd") +
                            "/" + DateTime.Now.ToString("MM") +
                            "/" + DateTime.Now.ToString("yyyy") + " " +
                            DateTime.Now.ToString("HH:mm");

                lblApresentacaoLinha1.Text = s;
            }
            else
            {
                lblApresentacaoLinha1.Text = string.Empty;
                txtApresentacaoLinha1.Enabled = true;
                txtApresentacaoLinha1.Select();
            }
        }

        /// <summary>
        /// Puts focus on the first editable field of the Mensagens tab when that tab is clicked.
        /// </summary>
        private void tabItemMensagens_Click(object sender, EventArgs e)
        {
            txtApresentacaoLinha1.Select();
        }

        private void ckBioMetrico_CheckedChanged(object sender, EventArgs e)
        {
            // The biometric options can be used only while biometrics is enabled. Turning it off
            // unchecks and disables them, resets the biometric type to index 0 and clears the
            // master card.
            if (ckBioMetrico.Checked)
            {
                chkPermiteCadastramento.Enabled = true;
                cboTipoBiometria.Enabled = true;
                chkConfirmacaoBiometrica.Enabled = true;
            }
            else
            {
                // Unchecking first raises chkPermiteCadastramento_CheckedChanged, which disables
                // and clears txtCartaoMaster.
                chkPermiteCadastramento.Checked = false;
                chkPermiteCadastramento.Enabled = false;
                chkConfirmacaoBiometrica.Enabled = false;
                chkConfirmacaoBiometrica.Checked = false;
                cboTipoBiometria.Enabled = false;                            
                cboTipoBiometria.SelectedIndex = 0;
                txtCartaoMaster.Clear();
            }
        }

        /// <summary>
        /// Each change of this checkbox empties the master card field. When checking, the field is
        /// enabled and focused so a card can be typed in.
        /// </summary>
        private void chkPermiteCadastramento_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPermiteCadastramento.Checked)
            {
                txtCartaoMaster.Enabled = true;
                txtCartaoMaster.Clear();
                txtCartaoMaster.Focus();
            }
            else
            {
                txtCartaoMaster.Enabled = false;
                txtCartaoMaster.Clear();
            }
        }

        private void txtLiberadoLinha1_TextChanged(object sender, EventArgs e)
        {
            lblDisplayLiberadoLinha1.Text = Utils.PreecheVazio(txtLiberadoLinha1.Text);
        }

        /// <summary>
        /// Same caret-preserving accent removal as the presentation lines. While ckCartaoNome is
        /// checked, the preview keeps the "NOME" placeholder and the box stays locked.
        /// </summary>
        private void txtLiberadoLinha2_TextChanged(object sender, EventArgs e)
        {
            int cursorLocation = txtLiberadoLinha2.SelectionStart;
            txtLiberadoLinha2.Text = Utils.GetStringNoAccents(txtLiberadoLinha2.Text);
            if (txtLiberadoLinha2.Text.Length > 0) txtLiberadoLinha2.SelectionStart = cursorLocation;
            if (ckCartaoNome.Checked)
            {
                lblDisplayLiberadoLinha2.Text = Utils.PreecheVazio("NOME");
                txtLiberadoLinha2.Enabled = false;
            }
            else
            {
                lblDisplayLiberadoLinha2.Text = Utils.PreecheVazio(txtLiberadoLinha2.Text);
                txtLiberadoLinha2.Enabled = true;
            }
        }

        private void txtBloqueadoLinha1_TextChanged(object sender, EventArgs e)
        {
            lblDisplayBloqueadoLinha1.Text = Utils.PreecheVazio(txtBloqueadoLinha1.Text);
        }

        private void txtBloqueadoLinha2_TextChanged(object sender, EventArgs e)
        {
            lblDisplayBloqueadoLinha2.Text = Utils.PreecheVazio(txtBloqueadoLinha2.Text);
            int cursorLocation = txtBloqueadoLinha2.SelectionStart;
            txtBloqueadoLinha2.Text = Utils.GetStringNoAccents(txtBloqueadoLinha2.Text);
            if (txtBloqueadoLinha2.Text.Length > 0) txtBloqueadoLinha2.SelectionStart = cursorLocation;
            // While chkMostrarMotivo is checked, the preview shows the "MOTIVO" placeholder in
            // place of the typed text, and the box stays disabled.
            if (chkMostrarMotivo.Checked)
            {
                lblDisplayBloqueadoLinha2.Text = Utils.PreecheVazio("MOTIVO");
                txtBloqueadoLinha2.Enabled = false;
            }
            else
            {
                lblDisplayBloqueadoLinha2.Text = Utils.PreecheVazio(txtBloqueadoLinha2.Text);
                txtBloqueadoLinha2.Enabled = true;
            }
        }

        /// <summary>
        /// Mirrors ckCartaoNome_CheckedChanged for the blocked-access message, using the "MOTIVO"
        /// placeholder.
        /// </summary>
        private void chkMostrarMotivo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMostrarMotivo.Checked)
            {
                txtBloqueadoLinha2.Clear();
                txtBloqueadoLinha2.Enabled = false;
                lblDisplayBloqueadoLinha2.Text = Utils.PreecheVazio("MOTIVO");
            }
            else
            {
                lblDisplayBloqueadoLinha2.Text = string.Empty;
                txtBloqueadoLinha2.Enabled = true;
                txtBloqueadoLinha2.Select();
            }
        }

        /// <summary>
        /// Nothing is copied or saved unless ValidarCampos passes. On success every control is
        /// written back into Equipamentos, which is then passed to its own Atualizar or Adicionar
        /// method.
        /// </summary>
        private void btoSalvar_Click(object sender, EventArgs e)
        {
            if (ValidarCampos())
            {
                Equipamentos.Numero = intNumero.Value;
                Equipamentos.Descricao = txtDescricao.Text.Trim();
                Equipamentos.Leitor1 = procLeitor();
                Equipamentos.Biometrico = ckBioMetrico.Checked;
                Equipamentos.ControlaEntradas = chkControlaEntradas.Checked;
                Equipamentos.Qtddigcartao = intQtd.Value;
                // Sentido is 0 for a turnstile on the right and 1 for one on the left. ExibeDados
                // reads it with the same convention.
                Equipamentos.Sentido = rbDireita.Checked == true ? 0 : 1;
                Equipamentos.Acionamento1 = setAcionamento(cboAcionamento.Text);
                Equipamentos.Tempoacionamento = intTempoAcionamento.Value;
                Equipamentos.Apresentacaolinha1 = txtApresentacaoLinha1.Text.Trim();
                Equipamentos.Apresentacaolinha2 = txtApresentacaoLinha2.Text.Trim();
                Equipamentos.Apresentacaodatahora = ckDataHoraApresentacao.Checked;
                Equipamentos.Apresentacaodiasemana = ckDiaSemana.Checked;
                // If both presentation lines are blank, date and time are switched on, so the
                // saved presentation message always has something to show.
                if (txtApresentacaoLinha1.Text.Trim() == "" && txtApresentacaoLinha2.Text.Trim() == "")
                    Equipamentos.Apresentacaodatahora = true;
                Equipamentos.LiberadoLinha1 = txtLiberadoLinha1.Text;
                Equipamentos.LiberadoLinha2 = txtLiberadoLinha2.Text;
                Equipamentos.LiberadoCartaoNome = ckCartaoNome.Checked;
                Equipamentos.BloqueadoLinha1 = txtBloqueadoLinha1.Text;
                Equipamentos.BloqueadoLinha2 = txtBloqueadoLinha2.Text;
                Equipamentos.BloqueadoMostrarMotivo = chkMostrarMotivo.Checked;
                Equipamentos.Habilitateclado = ckHabilitaTeclado.Checked;
                Equipamentos.Permitecadastramento = chkPermiteCadastramento.Checked;
                // The master card is kept only when biometrics and enrolment are both on. In every
                // other case it is saved as an empty string.
                if (ckBioMetrico.Checked && chkPermiteCadastramento.Checked)
                {
                    Equipamentos.Cartaomaster = txtCartaoMaster.Text;
                }
                else
                {
                    Equipamentos.Cartaomaster = "";
                }
                Equipamentos.Ativo = ckAtivo.Checked;
                Equipamentos.TipoBiometria = cboTipoBiometria.SelectedIndex+1;
                Equipamentos.ConfirmacaoBio = chkConfirmacaoBiometrica.Checked;

                try
                {
                    if (tipo == 0)
                    {
                        // If the save returns false, a message is shown and the form stays open
                        // with the user's input intact. The form closes only after a successful
                        // save.
                        if (!Equipamentos.Atualizar(Equipamentos))
                        {
                            MessageTop.Show("Não foi possível alterar o registro. Favor verificar os dados.", "Cadastro de Catracas", MessageTop.Tipo.ok, this);
                            return;

                        }

                    }
                    else
                        if (!Equipamentos.Adicionar(Equipamentos))
                        {
                            MessageTop.Show("Não foi possível Inserir o registro. Favor verificar os dados.", "Cadastro de Catracas", MessageTop.Tipo.ok, this);
                            return;
                        }
                }
                catch (Exception ex)
                {
                    MessageTop.Show(ex.Message, "Cadastro de Catracas", MessageTop.Tipo.ok, this);
                    return;
                }

                // Closing through the Sair handler ends ShowDialog, and control returns to the
                // constructor's caller.
                btoSair_Click(sender, e);
            }

        }


        /// <summary>
        /// Converts the reader's combo position to its stored code. Index 0 gives 0, and each later
        /// index i gives i + 1. For example, index 3 ("Wiegand") gives code 4. With no selection
        /// the result is -1, but ValidarCampos blocks that case before saving.
        /// </summary>
        private int procLeitor()
        {
            int tipoleitor = -1;
            switch (cboLeitor.SelectedIndex)
            {
                case 0: tipoleitor = 0;
                   break;
                case 1: tipoleitor = 2;
                    break;
                case 2: tipoleitor = 3;
                    break;
                case 3: tipoleitor = 4;
                    break;
                case 4: tipoleitor = 5;
                    break;
                case 5: tipoleitor = 6;
                    break;
                case 6: tipoleitor = 7;
                    break;
                case 7: tipoleitor = 8;
                    break;
                case 8: tipoleitor = 9;
                    break;
                case 9: tipoleitor = 10;
                    break;
                case 10: tipoleitor = 11;
                    break;

            }

            return tipoleitor;
        }


        private void btoSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Accepts only digits and editing keys. Any key pressed with Shift, Ctrl or Alt is
        /// suppressed, which also blocks shifted symbols and Ctrl+V.
        /// </summary>
        private void txtCartaoMaster_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Shift == true) || (e.Control == true) || (e.Alt == true))
            {
                e.SuppressKeyPress = true;
            }
            else
            {
                // 96–105 are Keys.NumPad0–NumPad9 and 48–57 are Keys.D0–D9, so digits are accepted
                // from both the keypad and the top row, along with Delete, Backspace and the left
                // and right arrows.
                if ((((int)e.KeyCode >= 96 && (int)e.KeyCode <= 105) ||
                    ((int)e.KeyCode >= 48 && (int)e.KeyCode <= 57)) ||
                    ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back || e.KeyCode == Keys.Left) || e.KeyCode == Keys.Right))
                    e.SuppressKeyPress = false;
                else
                    e.SuppressKeyPress = true;
            }
        }


        /// <summary>
        /// Turns a stored mode code into the text used to select cboAcionamento. Codes outside 0–9
        /// give an empty string.
        /// </summary>
        private string getAcionamento(int value)
        {
            switch (value)
            {
                case 0: return "Não utilizado";
                case 1: return "Controla Entrada e Saída";
                case 2: return "Somente para Entrada";
                case 3: return "Somente para Saída";
                case 4: return "Sirene";
                case 5: return "Revista";
                case 6: return "Controla Entrada com Saída Liberada";
                case 7: return "Controla Saída com Entrada Liberada";
                case 8: return "Liberada em ambos os sentidos";
                case 9: return "Catraca liberada em ambos os sentidos e bilhete é gerado conforme giro da catraca";
            }

            return "";

        }

        /// <summary>
        /// Inverse of getAcionamento, matching on the exact item text. Any text not listed,
        /// including an empty string, maps to 0.
        /// </summary>
        private int setAcionamento(string value)
        {
            switch (value)
            {
                case "Não utilizado": return 0;
                case "Controla Entrada e Saída": return 1;
                case "Somente para Entrada": return 2;
                case "Somente para Saída": return 3;
                case "Sirene": return 4;
                case "Revista": return 5;
                case "Controla Entrada com Saída Liberada": return 6;
                case "Controla Saída com Entrada Liberada": return 7;
                case "Liberada em ambos os sentidos": return 8;
                case "Catraca liberada em ambos os sentidos e bilhete é gerado conforme giro da catraca": return 9;
            }

            return 0;

        }


        /// <summary>
        /// Turns a stored reader code into a combo index by looking up the item name with
        /// FindString, which matches by prefix and returns the first hit. For example, code 6 looks
        /// up "Wiegand FacilityCode" and finds index 5 before index 9, which starts with the same
        /// words. The result is -1 when no item starts with the given name.
        /// </summary>
        int getLeitor1(int val)
        {
            int leitor = 0;
            switch (val)
            {
                case 0: leitor = cboLeitor.FindString("Código de Barras");
                    break;
                case 5: leitor = cboLeitor.FindString("Acura Abatrack II");
                    break;
                case 2: leitor = cboLeitor.FindString("HID Abatrack II");
                    break;
                case 1: leitor = cboLeitor.FindString("Magnético");
                    break;
                case 3: leitor = cboLeitor.FindString("Motorola Abatrack II");
                    break;
                case 7: leitor = cboLeitor.FindString("SmartCard Abatrack II");
                    break;
                case 8: leitor = cboLeitor.FindString("TopProx Abatrack II");
                    break;
                case 4: leitor = cboLeitor.FindString("Wiegand");
                    break;
                case 6: leitor = cboLeitor.FindString("Wiegand FacilityCode");
                    break;
                case 9: leitor = cboLeitor.FindString("DMP");
                    break;
                case 10: leitor = cboLeitor.FindString("Wiegand FacilityCode Sem Separador");
                    break;
                case 11: leitor = cboLeitor.FindString("Codigo Barras serial");
                    break;

            }

            return leitor;
        }


        /// <summary>
        /// Keeps the digit count even. An odd value is raised by one, so 7 becomes 8. Together with
        /// the designer range 4–16 and increment 2, this allows only even lengths. An empty field
        /// is set to "0".
        /// </summary>
        private void intQtd_ValueChanged(object sender, EventArgs e)
        {
            if (intQtd.Text == "")
            {
                intQtd.Text = "0";
                return;
            }
            else
            {
                if (int.Parse(intQtd.Text) % 2 != 0)
                {
                    intQtd.Text = (int.Parse(intQtd.Text) + 1).ToString();
                }
            }


        }

        /// <summary>
        /// The per-day entry limit applies only to the two modes that control entry without
        /// controlling exit, as the balloon tip on label7 says. For any other selected mode, the
        /// option is disabled and unchecked.
        /// </summary>
        private void cboAcionamento_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboAcionamento.SelectedIndex >= 0)
            {
                if ((cboAcionamento.Text == "Controla Entrada com Saída Liberada") ||
                    (cboAcionamento.Text == "Somente para Entrada"))
                {
                    chkControlaEntradas.Enabled = true;
                }
                else
                {
                    chkControlaEntradas.Enabled = false;
                    chkControlaEntradas.Checked = false;
                }
            }
            else
            {
                // With no mode selected, the option is only disabled and keeps its checked state.
                chkControlaEntradas.Enabled = false;
            }
        }
    }
}

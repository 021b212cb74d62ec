/*
 * Edits one Pessoas object in a fixed dialog with four tabs built in code by helpers that stack
 * labelled controls down a page by advancing a shared y offset. Carregar fills the lookup combos,
 * copies the person's fields into the controls and applies the operator's group permissions.
 * Salvar validates, copies the controls back into the same object, inserts or updates it and
 * records any credit change as a manual history entry. The horários and pagamentos tabs and the
 * Digitais button work only once the person has a code, which AtualizarListas rechecks after
 * loading and after each change. Horários, payments and fingerprints are written through their own
 * business classes, separately from Salvar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CyteZo.BI;
using CyteZo.UI;
using PriraRix.Negocios;
using PriraRix.Operadores;

namespace PriraRix.Aplicacao
{
    /// <summary>
    /// Cadastro de uma pessoa: dados, permissão de acesso, catracas e horários, pagamentos.
    /// Quando permissao é verdadeiro (vindo da coluna de permissão da consulta) abre na aba de acesso.
    /// </summary>
    public class frmPessoa : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// The object passed in is edited in place: Salvar writes every field to it, and the
        /// credits dialog receives it too.
        /// </summary>
        private Pessoas pessoa;
        /// <summary>
        /// Credit count at opening or at the last save; Salvar compares QtdCredito against it to
        /// decide whether to write a history entry.
        /// </summary>
        private int creditoInicial;
        private TabControl abas = new TabControl { Dock = DockStyle.Fill, Name = "abas" };
        private TextBox txtNome, txtNomeDisplay, txtCartao, txtMatricula, txtEndereco, txtBairro, txtCep, txtMunicipio, txtUf, txtTelefone, txtCelular, txtRg, txtCpf, txtEmail;
        private DateTimePicker dtpNascimento, dtpInicio, dtpFim;
        private ComboBox cboPerfil, cboPermissao, cboHorario, cboCatraca;
        private Label lblCredito;
        private CheckBox chkControlaEntradas, chkSemBio;
        private DevComponents.Editors.IntegerInput nudEntradasDia;
        private DataGridView gridHorarios, gridPagamentos;
        private Button btoSalvar, btoCreditos, btoRecibo, btoDigitais;
        /// <summary>
        /// Both flags stay true for an operator with no permission group; Carregar otherwise sets
        /// them from the group.
        /// </summary>
        private bool permitePagamento = true;
        private bool permiteDigitais = true;

        public frmPessoa(Pessoas pessoa, bool permissao)
        {
            this.pessoa = pessoa;
            // Captured before any credits dialog can change pessoa.QtdCredito, so a later save
            // sees the difference.
            this.creditoInicial = pessoa.QtdCredito;
            Name = "frmPessoa";
            Text = "Cadastro de Pessoas";
            ClientSize = new Size(560, 430);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;

            TabPage dados = Aba("Dados");
            int y = 10;
            txtNome = Campo(dados, "Nome:", ref y, 60);
            txtNomeDisplay = Campo(dados, "Nome display:", ref y, 12);
            txtCartao = Campo(dados, "Cartão:", ref y, 16);
            txtMatricula = Campo(dados, "Matrícula:", ref y, 16);
            cboPerfil = Combo(dados, "Perfil:", ref y);
            dtpNascimento = Data(dados, "Nascimento:", ref y);
            txtEndereco = Campo(dados, "Endereço:", ref y, 50);
            txtBairro = Campo(dados, "Bairro:", ref y, 30);
            txtCep = Campo(dados, "CEP:", ref y, 9);
            txtMunicipio = Campo(dados, "Município:", ref y, 30);
            txtUf = Campo(dados, "UF:", ref y, 2);
            txtTelefone = Campo(dados, "Telefone:", ref y, 14);
            txtCelular = Campo(dados, "Celular:", ref y, 14);
            txtRg = Campo(dados, "RG:", ref y, 20);
            txtCpf = Campo(dados, "CPF:", ref y, 14);
            txtEmail = Campo(dados, "E-mail:", ref y, 50);
            dados.AutoScroll = true;

            TabPage acesso = Aba("Acesso");
            y = 10;
            cboPermissao = Combo(acesso, "Permissão:", ref y);
            cboPermissao.Items.AddRange(new object[] { "Período", "Crédito", "Liberado", "Bloqueado" });
            dtpInicio = Data(acesso, "Data início:", ref y);
            dtpFim = Data(acesso, "Data fim:", ref y);
            lblCredito = new Label { Location = new Point(120, y), AutoSize = true, Name = "lblCredito" };
            acesso.Controls.Add(new Label { Text = "Créditos:", Location = new Point(10, y), AutoSize = true });
            acesso.Controls.Add(lblCredito);
            // After the credits dialog's constructor returns, the label is refreshed from the same
            // object; the history entry for that change is written by Salvar, not here.
            btoCreditos = Botao(acesso, "Créditos...", new Point(200, y - 4), delegate { new frmPessoasCredito(this.pessoa, false); lblCredito.Text = this.pessoa.QtdCredito.ToString(); });
            y += 30;
            chkControlaEntradas = new CheckBox { Text = "Controla entradas por dia", Location = new Point(10, y), AutoSize = true, Name = "chkControlaEntradas" };
            // The same 0 to 999 range is enforced when Carregar loads a stored value into this
            // input.
            nudEntradasDia = new DevComponents.Editors.IntegerInput { Location = new Point(200, y), Width = 60, MinValue = 0, MaxValue = 999, Name = "nudEntradasDia" };
            acesso.Controls.Add(chkControlaEntradas);
            acesso.Controls.Add(nudEntradasDia);
            y += 30;
            chkSemBio = new CheckBox { Text = "Pessoa sem biometria", Location = new Point(10, y), AutoSize = true, Name = "chkSemBio" };
            acesso.Controls.Add(chkSemBio);

            TabPage horarios = Aba("Catracas e horários");
            y = 10;
            cboHorario = Combo(horarios, "Horário:", ref y);
            cboCatraca = Combo(horarios, "Catraca:", ref y);
            Botao(horarios, "Adicionar", new Point(120, y), delegate { AdicionarHorario(); });
            Botao(horarios, "Remover", new Point(210, y), delegate { RemoverHorario(); });
            // Grade sizes the grid to 320 minus its top, so it fills the tab below the buttons.
            gridHorarios = Grade(horarios, y + 35);

            TabPage pagamentos = Aba("Pagamentos");
            Botao(pagamentos, "Novo", new Point(10, 8), delegate { AbrirPagamento(0); });
            // Reads the Codigo column of the data-bound payment list for the selected row; with no
            // row selected nothing opens.
            Botao(pagamentos, "Alterar", new Point(100, 8), delegate { if (gridPagamentos.CurrentRow != null) AbrirPagamento(Convert.ToInt32(gridPagamentos.CurrentRow.Cells["Codigo"].Value)); });
            btoRecibo = Botao(pagamentos, "Recibo", new Point(190, 8), delegate { if (gridPagamentos.CurrentRow != null) new frmVisualizarRelatorio(new clsRelatorioPagamentos().Recibo(Convert.ToInt32(gridPagamentos.CurrentRow.Cells["Codigo"].Value)), Negocios.Relatorio.Recibo, this); });
            gridPagamentos = Grade(pagamentos, 40);
            // Double-click opens the same payment editing as the Alterar button.
            gridPagamentos.DoubleClick += delegate { if (gridPagamentos.CurrentRow != null) AbrirPagamento(Convert.ToInt32(gridPagamentos.CurrentRow.Cells["Codigo"].Value)); };

            Panel rodape = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            btoDigitais = Botao(rodape, "Digitais", new Point(290, 8), delegate { Digitais(); });
            btoSalvar = Botao(rodape, "Salvar", new Point(380, 8), delegate { Salvar(); });
            Botao(rodape, "Sair", new Point(470, 8), delegate { Close(); });
            Controls.Add(abas);
            Controls.Add(rodape);

            Carregar();
            // Runs after Carregar, so the access tab is shown already filled.
            if (permissao)
                abas.SelectedTab = acesso;
        }

        #region Montagem da tela
        private TabPage Aba(string texto)
        {
            TabPage aba = new TabPage(texto);
            abas.TabPages.Add(aba);
            return aba;
        }

        private static TextBox Campo(Control pai, string rotulo, ref int y, int tamanho)
        {
            pai.Controls.Add(new Label { Text = rotulo, Location = new Point(10, y + 3), AutoSize = true });
            // The name drops the colon, so "Nome:" gives "txtNome"; MaxLength limits how many
            // characters can be typed.
            TextBox txt = new TextBox { Location = new Point(120, y), Width = 380, MaxLength = tamanho, Name = "txt" + rotulo.Trim(':') };
            pai.Controls.Add(txt);
            y += 26;
            return txt;
        }

        private static ComboBox Combo(Control pai, string rotulo, ref int y)
        {
            pai.Controls.Add(new Label { Text = rotulo, Location = new Point(10, y + 3), AutoSize = true });
            ComboBox cbo = new ComboBox { Location = new Point(120, y), Width = 250, DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbo" + rotulo.Trim(':') };
            pai.Controls.Add(cbo);
            y += 28;
            return cbo;
        }

        private static DateTimePicker Data(Control pai, string rotulo, ref int y)
        {
            pai.Controls.Add(new Label { Text = rotulo, Location = new Point(10, y + 3), AutoSize = true });
            // The checkbox lets the picker mean no date; it starts unchecked, and Definir and Ler
            // map unchecked to DateTime.MinValue.
            DateTimePicker dtp = new DateTimePicker { Location = new Point(120, y), Width = 120, Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false };
            pai.Controls.Add(dtp);
            y += 28;
            return dtp;
        }

        private static Button Botao(Control pai, string texto, Point local, EventHandler clique)
        {
            // Dots are removed from the name, so "Créditos..." becomes "btoCréditos".
            Button bto = new Button { Text = texto, Location = local, Width = 85, Name = "bto" + texto.Replace(".", "") };
            bto.Click += clique;
            pai.Controls.Add(bto);
            return bto;
        }

        private static DataGridView Grade(Control pai, int y)
        {
            DataGridView grid = new DataGridView { Location = new Point(10, y), Size = new Size(525, 320 - y), ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
            pai.Controls.Add(grid);
            return grid;
        }
        #endregion

        private static void Definir(DateTimePicker dtp, DateTime data)
        {
            // DateTime.MinValue leaves the picker unchecked with its own Value untouched; any
            // later date checks it and shows that date.
            dtp.Checked = data > DateTime.MinValue;
            if (dtp.Checked)
                dtp.Value = data;
        }

        private static DateTime Ler(DateTimePicker dtp)
        {
            // Unchecked gives DateTime.MinValue; checked gives the date with the time part
            // dropped.
            return dtp.Checked ? dtp.Value.Date : DateTime.MinValue;
        }

        private void Carregar()
        {
            cboPerfil.DisplayMember = "Descricao";
            cboPerfil.ValueMember = "Codigo";
            // ValueMember is set to Codigo so the profile can be selected by code below and read
            // back as a code in Salvar.
            cboPerfil.DataSource = new clsPerfilPessoas().Consultar();
            cboHorario.DisplayMember = "Descricao";
            cboHorario.DataSource = new clsHorario().listaHorarios();
            cboCatraca.DisplayMember = "Descricao";
            cboCatraca.DataSource = new Inners().ListarAtivos();

            txtNome.Text = pessoa.Nome;
            txtNomeDisplay.Text = pessoa.NomeDysplay;
            txtCartao.Text = pessoa.Cartao;
            txtMatricula.Text = pessoa.Matricula;
            if (pessoa.Perfil != null && pessoa.Perfil.Codigo > 0)
                cboPerfil.SelectedValue = pessoa.Perfil.Codigo;
            Definir(dtpNascimento, pessoa.DataNascimento);
            txtEndereco.Text = pessoa.Endereco;
            txtBairro.Text = pessoa.Bairro;
            txtCep.Text = pessoa.Cep;
            txtMunicipio.Text = pessoa.Municipio;
            txtUf.Text = pessoa.Uf;
            txtTelefone.Text = pessoa.Telefone;
            txtCelular.Text = pessoa.Celular;
            txtRg.Text = pessoa.Rg;
            txtCpf.Text = pessoa.Cpf;
            txtEmail.Text = pessoa.Email;
            // PermissoesAcesso 1 to 4 maps to index 0 to 3 (Período, Crédito, Liberado,
            // Bloqueado); any other value, such as 0, selects index 2. Salvar writes back the
            // index plus one.
            cboPermissao.SelectedIndex = pessoa.PermissoesAcesso >= 1 && pessoa.PermissoesAcesso <= 4 ? pessoa.PermissoesAcesso - 1 : 2;
            Definir(dtpInicio, pessoa.DataInicio);
            Definir(dtpFim, pessoa.DataFim);
            lblCredito.Text = pessoa.QtdCredito.ToString();
            chkControlaEntradas.Checked = pessoa.ControlaEntradaDia;
            // Clamps to the input's range: 1500 loads as 999, and -3 loads as 0.
            nudEntradasDia.Value = Math.Max(0, Math.Min(999, pessoa.QtdEntradaDia));
            chkSemBio.Checked = pessoa.PessoaSemBio;

            if (clsOperadorAtivo.GrupoPermissao > 0)
            {
                clsPermissoesGrupo permissoes = new clsPermissoesGrupo().Consulta(clsOperadorAtivo.GrupoPermissao);
                // The save right depends on the mode: Alterar for a person with a code, Incluir
                // for a new one.
                btoSalvar.Enabled = pessoa.Codigo > 0 ? permissoes.Pessoa.Alterar : permissoes.Pessoa.Incluir;
                permitePagamento = permissoes.PagamentoPessoas.Incluir || permissoes.PagamentoPessoas.Alterar;
                permiteDigitais = permissoes.Pessoa.CadastrarDigitais;
            }
            AtualizarListas();
        }

        private void AtualizarListas()
        {
            bool existe = pessoa.Codigo > 0;
            // Indexes 2 and 3 are the horários and pagamentos tabs in creation order; they and
            // Digitais stay disabled until the person has a code, and the grids are not loaded.
            abas.TabPages[2].Enabled = existe;
            abas.TabPages[3].Enabled = existe;
            btoDigitais.Enabled = existe && permiteDigitais;
            if (!existe)
                return;
            gridHorarios.DataSource = new clsHorariosPessoasInners().Consulta(pessoa.Codigo);
            gridPagamentos.DataSource = new clsPagamentosPessoas().Consultar(pessoa.Codigo);
        }

        /// <summary>
        /// Confere os dados digitados; devolve a mensagem do primeiro problema, ou null.
        /// </summary>
        private string Validar()
        {
            // The card is checked in the same Utils.Sonumeros form that Salvar stores.
            string cartao = Utils.Sonumeros(txtCartao.Text);
            if (txtNome.Text.Trim() == "")
                return "Informe o nome.";
            if (cartao == "")
                return "Informe o cartão.";
            // VerificaCartao returning false is reported as the card already being registered.
            if (!pessoa.VerificaCartao(cartao))
                return "O cartão " + cartao + " já existe no sistema.";
            if (!pessoa.VerificaMatricula(txtMatricula.Text.Trim()))
                return "A matrícula " + txtMatricula.Text.Trim() + " já existe no sistema.";
            // The CPF is validated only when Sonumeros leaves something, so an empty or
            // separator-only field passes.
            if (Utils.Sonumeros(txtCpf.Text) != "" && !Utils.ValidaCPF(txtCpf.Text))
                return "CPF inválido.";
            if (cboPerfil.SelectedValue == null)
                return "Informe o perfil.";
            // Applies only to Período (index 0): both dates must be checked and the end must not
            // precede the start, so a start on the 10th and an end on the 9th fail, while the same
            // day passes.
            if (cboPermissao.SelectedIndex == 0 && (!dtpInicio.Checked || !dtpFim.Checked || dtpFim.Value.Date < dtpInicio.Value.Date))
                return "Informe o período de acesso.";
            return null;
        }

        private void Salvar()
        {
            try
            {
                // Validation runs before any field is written, so a rejected save leaves the
                // object unchanged.
                string erro = Validar();
                if (erro != null)
                {
                    MessageTop.Show(erro, Text, MessageTop.Tipo.ok, this);
                    return;
                }
                pessoa.Nome = txtNome.Text.Trim();
                pessoa.NomeDysplay = txtNomeDisplay.Text.Trim();
                pessoa.Cartao = Utils.Sonumeros(txtCartao.Text);
                pessoa.Matricula = txtMatricula.Text.Trim();
                // The profile object is loaded again by the selected code, and Academia is
                // refreshed on every save.
                pessoa.Perfil = new clsPerfilPessoas().consulta(Convert.ToInt32(cboPerfil.SelectedValue));
                pessoa.Academia = new clsEmpresa().Consultar();
                pessoa.DataNascimento = Ler(dtpNascimento);
                pessoa.Endereco = txtEndereco.Text;
                pessoa.Bairro = txtBairro.Text;
                pessoa.Cep = Utils.Sonumeros(txtCep.Text);
                pessoa.Municipio = txtMunicipio.Text;
                pessoa.Uf = txtUf.Text;
                pessoa.Telefone = Utils.Sonumeros(txtTelefone.Text);
                pessoa.Celular = Utils.Sonumeros(txtCelular.Text);
                pessoa.Rg = txtRg.Text;
                pessoa.Cpf = Utils.Sonumeros(txtCpf.Text);
                pessoa.Email = txtEmail.Text;
                pessoa.PermissoesAcesso = cboPermissao.SelectedIndex + 1;
                pessoa.DataInicio = Ler(dtpInicio);
                pessoa.DataFim = Ler(dtpFim);
                pessoa.ControlaEntradaDia = chkControlaEntradas.Checked;
                pessoa.QtdEntradaDia = nudEntradasDia.Value;
                pessoa.PessoaSemBio = chkSemBio.Checked;

                if (pessoa.Codigo > 0)
                    pessoa.Atualizar(pessoa);
                else
                    pessoa.Adicionar(pessoa);

                // Records the net change: opened with 5 credits and raised to 8 gives a +3 Manual
                // entry, and creditoInicial becomes 8, so a second save without changes writes
                // nothing.
                if (pessoa.QtdCredito != creditoInicial)
                {
                    clsHistoricoCredito historico = new clsHistoricoCredito();
                    historico.CodigoPessoa = pessoa.Codigo;
                    historico.Cartao = pessoa.Cartao;
                    historico.CodigoOperador = clsOperadorAtivo.CodOperador;
                    historico.Quantidade = pessoa.QtdCredito - creditoInicial;
                    historico.TipoEntrada = "Manual";
                    // Timestamp stored as a yyyyMMddHHmmss string.
                    historico.Data = DateTime.Now.ToString("yyyyMMddHHmmss");
                    historico.Adicionar(historico);
                    creditoInicial = pessoa.QtdCredito;
                }
                MessageTop.Show("Dados gravados com sucesso.", Text, MessageTop.Tipo.ok, this);
                // Rechecks the code so the horários and pagamentos tabs and Digitais become usable
                // after a person is saved.
                AtualizarListas();
            }
            catch (Exception ex)
            {
                MessageTop.Show(ex.Message, Text, MessageTop.Tipo.ok, this);
            }
        }

        private void AdicionarHorario()
        {
            try
            {
                // Without both a horário and a catraca selected, nothing is added and no message
                // is shown.
                if (cboHorario.SelectedItem == null || cboCatraca.SelectedItem == null)
                    return;
                clsHorariosPessoasInners horario = new clsHorariosPessoasInners();
                horario.CodigoPessoa = pessoa.Codigo;
                // The link is stored by the horário and catraca descriptions taken from the
                // selected items.
                horario.DescHorario = ((clsHorario)cboHorario.SelectedItem).Descricao;
                horario.DescInner = ((Inners)cboCatraca.SelectedItem).Descricao;
                horario.Adicionar(horario);
                AtualizarListas();
            }
            catch (Exception ex)
            {
                MessageTop.Show(ex.Message, Text, MessageTop.Tipo.ok, this);
            }
        }

        private void RemoverHorario()
        {
            try
            {
                if (gridHorarios.CurrentRow == null)
                    return;
                DataGridViewCellCollection c = gridHorarios.CurrentRow.Cells;
                // The codigoHorario and codigoInner columns of the bound row, together with the
                // person's code, identify the link to delete.
                new clsHorariosPessoasInners().Excluir(pessoa.Codigo, Convert.ToInt32(c["codigoHorario"].Value), Convert.ToInt32(c["codigoInner"].Value));
                AtualizarListas();
            }
            catch (Exception ex)
            {
                MessageTop.Show(ex.Message, Text, MessageTop.Tipo.ok, this);
            }
        }

        /// <summary>
        /// Abre o cadastro de digitais com as digitais gravadas da pessoa e, ao fechar, executa a operação
        /// escolhida: Excluir apaga as digitais excluídas, Salvar grava a lista (as digitais em branco saem)
        /// e Enviar deixa o cartão na fila de envio (PessoasInnerOn) de cada catraca biométrica.
        /// </summary>
        private void Digitais()
        {
            try
            {
                // The same list is handed to the dialog, which may change its items; the operation
                // flags read afterwards are checked independently, so several can run in the order
                // Excluir, Salvar, Enviar.
                List<clsDigitaisHamster> digitais = new PessoasDigitais().ConsultaBiometria(pessoa.Codigo);
                Operacao operacao = new frmDigitaisHamster(digitais).Operacao;
                if (operacao.Excluir)
                    foreach (clsDigitaisHamster digital in digitais)
                        if (digital.ExcluiBiometria)
                            new PessoasDigitais().Excluir(pessoa.Codigo, digital.Tipo);
                if (operacao.Salvar)
                {
                    // Every stored fingerprint of the person is deleted first, then only entries
                    // with both templates non-empty are inserted again.
                    new PessoasDigitais().ExcluirPessDigitaisCodPessoa(pessoa.Codigo);
                    foreach (clsDigitaisHamster digital in digitais)
                        if (!string.IsNullOrEmpty(digital.Template1) && !string.IsNullOrEmpty(digital.Template2))
                        {
                            PessoasDigitais nova = new PessoasDigitais { CodigoPessoa = pessoa.Codigo, Template1 = digital.Template1, Template2 = digital.Template2, Tipo = digital.Tipo };
                            nova.Adicionar(nova);
                        }
                }
                if (operacao.Enviar)
                    foreach (Inner catraca in new clsInnersAtivos().ListarAtivosBIO().Values)
                    {
                        clsPessoasInnerOn envio = new clsPessoasInnerOn { Cartao = pessoa.Cartao, NumInner = catraca.Numero };
                        envio.Adicionar(envio);
                    }
            }
            catch (Exception ex)
            {
                MessageTop.Show(ex.Message, Text, MessageTop.Tipo.ok, this);
            }
        }

        private void AbrirPagamento(int codigo)
        {
            try
            {
                // Code 0 starts a new payment; otherwise the stored one is loaded. Either way the
                // person code and save right are set before the dialog opens, and the grid is
                // reloaded afterwards.
                clsPagamentosPessoas pagamento = codigo > 0 ? new clsPagamentosPessoas().consultar(codigo) : new clsPagamentosPessoas();
                pagamento.CodigoPessoa = pessoa.Codigo;
                pagamento.PermitirSalvar = permitePagamento;
                new frmPessoasPagamentos(pagamento);
                AtualizarListas();
            }
            catch (Exception ex)
            {
                MessageTop.Show(ex.Message, Text, MessageTop.Tipo.ok, this);
            }
        }
    }
}

/*
 * Lets the operator pick a biometric turnstile and move fingerprint users between the database
 * grid on the left and the turnstile grid on the right. The constructor builds the screen and
 * creates one Biometria bound to the status label and progress panel. Every button and the
 * turnstile combo go through Executar, which locks the controls, points biometria at the selected
 * turnstile and runs one of CarregarBase, Atualizar, Enviar, Receber or Excluir. listaBase holds
 * what CarregarBase loaded, and Receber may replace it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CyteZo;
using CyteZo.BI;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace PriraRix.Aplicacao
{
    /// <summary>
    /// Biometria das catracas (CyteZo.BI.Biometria): para a catraca biométrica escolhida, lista os usuários
    /// do módulo biométrico, envia as digitais das pessoas marcadas da base, recebe na base os usuários
    /// marcados da catraca e exclui da catraca os usuários marcados. As duas grades têm as colunas que a
    /// Biometria lê: marcação, nome, cartão e situação.
    /// </summary>
    public class frmBiometria : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Shared by every task and by btoParar; it is stopped and destroyed when the form closes.
        /// </summary>
        private Biometria biometria;
        private ComboBox cboCatraca;
        private DataGridViewX gridBase, gridCatraca;
        private LabelX lblStatus, lblBase, lblCatraca;
        private GroupPanel pnlProgresso;
        private Button btoAtualizar, btoEnviar, btoReceber, btoExcluir, btoParar;
        /// <summary>
        /// Starts empty so Receber has a list to pass by ref even before anything is loaded.
        /// </summary>
        private List<PessoasTemplates> listaBase = new List<PessoasTemplates>();

        public frmBiometria(Form mdiParent)
        {
            // Only one instance may be open under the MDI parent: an existing one is restored and
            // brought forward, and this new one is disposed without being shown.
            foreach (Form aberto in mdiParent.MdiChildren)
                if (aberto.Name == "frmBiometria")
                {
                    aberto.WindowState = FormWindowState.Normal;
                    aberto.BringToFront();
                    Dispose();
                    return;
                }
            Name = "frmBiometria";
            Text = "Biometria";
            ClientSize = new Size(820, 500);

            Panel topo = new Panel { Dock = DockStyle.Top, Height = 40 };
            topo.Controls.Add(new Label { Text = "Catraca:", Location = new Point(10, 12), AutoSize = true });
            cboCatraca = new ComboBox { Location = new Point(70, 8), Width = 300, DropDownStyle = ComboBoxStyle.DropDownList, Name = "cboCatraca" };
            // Changing the turnstile reloads the left grid for that turnstile's biometric
            // technology.
            cboCatraca.SelectedIndexChanged += delegate { Executar(CarregarBase); };
            topo.Controls.Add(cboCatraca);

            TableLayoutPanel grades = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
            grades.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            grades.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            grades.RowStyles.Add(new RowStyle(SizeType.Absolute, 24));
            grades.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            grades.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));
            lblBase = new LabelX { Dock = DockStyle.Fill, Text = "Pessoas com digitais na base", Name = "lblBase" };
            lblCatraca = new LabelX { Dock = DockStyle.Fill, Text = "Usuários na catraca", Name = "lblCatraca" };
            gridBase = Grade("gridBase");
            gridCatraca = Grade("gridCatraca");
            FlowLayoutPanel botoesBase = new FlowLayoutPanel { Dock = DockStyle.Fill };
            FlowLayoutPanel botoesCatraca = new FlowLayoutPanel { Dock = DockStyle.Fill };
            btoEnviar = Botao(botoesBase, "Enviar", delegate { Executar(Enviar); });
            btoAtualizar = Botao(botoesCatraca, "Atualizar", delegate { Executar(Atualizar); });
            btoReceber = Botao(botoesCatraca, "Receber", delegate { Executar(Receber); });
            btoExcluir = Botao(botoesCatraca, "Excluir", delegate { Executar(Excluir); });
            grades.Controls.Add(lblBase, 0, 0);
            grades.Controls.Add(lblCatraca, 1, 0);
            grades.Controls.Add(gridBase, 0, 1);
            grades.Controls.Add(gridCatraca, 1, 1);
            grades.Controls.Add(botoesBase, 0, 2);
            grades.Controls.Add(botoesCatraca, 1, 2);

            // Hidden until biometria shows it; Executar's finally hides it again after each task.
            pnlProgresso = new GroupPanel { Dock = DockStyle.Bottom, Height = 60, Text = "Comunicação", Visible = false, Name = "pnlProgresso" };
            lblStatus = new LabelX { Location = new Point(10, 8), Size = new Size(640, 20), Name = "lblStatus" };
            btoParar = new Button { Text = "Parar", Location = new Point(700, 4), Width = 85, Name = "btoParar" };
            // btoParar is left enabled while a task runs, so it can ask biometria to stop.
            btoParar.Click += delegate { biometria.Parar(); };
            pnlProgresso.Controls.Add(lblStatus);
            pnlProgresso.Controls.Add(btoParar);

            // The Fill grid is added first and the Top panel last, so docking places the top bar
            // and the bottom panel first and the grids take the space left over.
            Controls.Add(grades);
            Controls.Add(pnlProgresso);
            Controls.Add(topo);

            // Created before the combo is bound below, because binding can already raise
            // SelectedIndexChanged and run a task that uses biometria.
            biometria = new Biometria(this, ref lblStatus, ref pnlProgresso, (Configuracao)new Configuracao().Consultar());
            FormClosing += delegate { biometria.Parar(); biometria.Destroir(); };

            cboCatraca.DisplayMember = "Descricao";
            cboCatraca.DataSource = new clsInnersAtivos().ListarAtivosBIO().Values.ToList();
            MdiParent = mdiParent;
            Show();
        }

        #region Montagem da tela
        /// <summary>
        /// Builds a grid whose column order the rest of the form relies on: 0 is the check box, 1
        /// the name, 2 the card number read by Atualizar, 3 the status.
        /// </summary>
        private static DataGridViewX Grade(string nome)
        {
            DataGridViewX grid = new DataGridViewX { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, Name = nome };
            grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "", Width = 30 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Nome", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Cartão", ReadOnly = true, Width = 120 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Situação", ReadOnly = true, Width = 100 });
            return grid;
        }

        private static Button Botao(Control pai, string texto, EventHandler clique)
        {
            // The name becomes "bto" plus the caption, for example "btoEnviar".
            Button bto = new Button { Text = texto, Width = 85, Name = "bto" + texto };
            bto.Click += clique;
            pai.Controls.Add(bto);
            return bto;
        }
        #endregion

        /// <summary>
        /// Executa uma tarefa com os botões travados; a Biometria começa cada tarefa sem interrupção pedida.
        /// </summary>
        private void Executar(Action tarefa)
        {
            // With no turnstile selected, nothing runs and no message is shown.
            if (cboCatraca.SelectedItem == null)
                return;
            // Locks the task buttons and the combo so a second task can't start or the turnstile
            // can't change while one is running.
            btoAtualizar.Enabled = btoEnviar.Enabled = btoReceber.Enabled = btoExcluir.Enabled = cboCatraca.Enabled = false;
            try
            {
                biometria.ObjInner = (Inner)cboCatraca.SelectedItem;
                biometria.Interromper = false;
                tarefa();
            }
            catch (Exception ex)
            {
                // Any exception from a task, including a failed cast of the selected item, is
                // shown as a message instead of escaping the event handler.
                MessageTop.Show(ex.Message, Text, MessageTop.Tipo.ok, this);
            }
            finally
            {
                // Runs even after an error, so the form never stays locked.
                btoAtualizar.Enabled = btoEnviar.Enabled = btoReceber.Enabled = btoExcluir.Enabled = cboCatraca.Enabled = true;
                pnlProgresso.Visible = false;
            }
        }

        /// <summary>
        /// Pessoas da base com digitais da tecnologia da catraca (LC para a catraca "Inner Bio LC").
        /// </summary>
        private void CarregarBase()
        {
            // Type 3 chooses the CAMA technology; every other value falls back to NITGEN.
            int tipo = biometria.ObjInner.TipoBiometria == 3 ? CyteZo.Utils.TECNOLOGIA_CAMA : CyteZo.Utils.TECNOLOGIA_NITGEN;
            // A null result becomes an empty list, so the grid and the count show zero instead of
            // failing.
            listaBase = new clsPessoa().ListaPessoasTemplatesBase(ref lblBase, tipo) ?? new List<PessoasTemplates>();
            Preencher(gridBase, listaBase);
            // The right grid belonged to the previous turnstile, so it is cleared until Atualizar
            // reads the new one.
            gridCatraca.Rows.Clear();
            lblBase.Text = "Pessoas com digitais na base: " + gridBase.Rows.Count;
            lblCatraca.Text = "Usuários na catraca";
        }

        private static void Preencher(DataGridViewX grid, List<PessoasTemplates> pessoas)
        {
            grid.Rows.Clear();
            foreach (PessoasTemplates pessoa in pessoas)
                grid.Rows.Add(false, pessoa.nome, pessoa.cartao, "");
        }

        /// <summary>
        /// Lê a lista de usuários da catraca; as pessoas da base que já estão nela ficam em cinza, e o envio
        /// as exclui da catraca antes de mandá-las de novo.
        /// </summary>
        private void Atualizar()
        {
            biometria.AtualizarUsuariosBio(lblCatraca);
            Preencher(gridCatraca, biometria.ListaUsuarios);
            // Card numbers on both sides go through RemoveZerosEsquerda, so a turnstile value and
            // a database value that differ only in leading zeros still match.
            List<string> cartoes = biometria.ObjInner.ListaUsuarios == null ? new List<string>()
                : biometria.ObjInner.ListaUsuarios.Select(c => CyteZo.Utils.RemoveZerosEsquerda(c)).ToList();
            foreach (DataGridViewRow linha in gridBase.Rows)
                linha.DefaultCellStyle.ForeColor = cartoes.Contains(CyteZo.Utils.RemoveZerosEsquerda(linha.Cells[2].Value.ToString())) ? Color.Gray : Color.Empty;
        }

        private void Enviar()
        {
            // Commits a pending check-box edit so a box that was just clicked counts as selected.
            gridBase.EndEdit();
            biometria.EnviarUsuariosSelecionados(lblBase, gridBase, CyteZo.Utils.ItemsSelecionados(gridBase));
        }

        private void Receber()
        {
            gridCatraca.EndEdit();
            biometria.ReceberUsuariosSelecionados(ref lblCatraca, ref gridCatraca, ref gridBase, ref listaBase);
            // Redraws the left grid from listaBase, which the call may have changed, and this
            // clears the check marks.
            Preencher(gridBase, listaBase);
        }

        private void Excluir()
        {
            // Commits the last check-box click before the marked users are read.
            gridCatraca.EndEdit();
            biometria.excluirLista(ref gridCatraca, lblCatraca);
        }
    }
}

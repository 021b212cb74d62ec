/*
 * Builds an MDI child window that drives the online turnstile controller: the constructor lays out
 * a button bar and an event grid, creates one OnlineController and subscribes to its static event.
 * Iniciar runs the controller's blocking machine loop on a background thread, and Parar ends that
 * loop by clearing Ativa. When the loop returns, the thread posts back to the UI to restore the
 * stopped state. Events raised off the UI thread reach Notificar, which re-posts itself onto the
 * UI thread and inserts each event at the top of the grid. Closing the form stops the loop, waits
 * a bounded time for the thread and unsubscribes from the static event.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using EasyInnerSDK.OnLine;
using PriraRix.Negocios;
using PriraRix.Operadores;

namespace PriraRix.Aplicacao
{
    /// <summary>
    /// Monitoramento das catracas: inicia e para a máquina online, libera uma catraca, sincroniza as listas
    /// e mostra cada evento que o controlador envia.
    /// </summary>
    public class frmMonitoramento : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Created once in the constructor and shared by the button handlers, the worker thread and
        /// the closing handler; its Ativa flag is what ends the machine loop.
        /// </summary>
        private OnlineController controlador;
        /// <summary>
        /// Null until the first Iniciar; each Iniciar replaces it, so the closing handler waits
        /// only on the most recently started thread.
        /// </summary>
        private Thread maquina;
        /// <summary>
        /// Stays true when the operator has no permission group; otherwise it comes from the
        /// group's Monitoramento.Consultar right, and Habilitar combines it into the Iniciar button
        /// state.
        /// </summary>
        private bool podeIniciar = true;
        private DataGridView gridEventos;
        private ComboBox cboCatraca;
        private Button btoIniciar, btoParar, btoLiberar, btoSincronizar;
        private Label lblStatus;

        public frmMonitoramento(Form principal)
        {
            Name = "frmMonitoramento";
            Text = "Monitoramento";
            Size = new Size(900, 500);
            FlowLayoutPanel barra = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            btoIniciar = Botao(barra, "Iniciar", delegate { Iniciar(); });
            // Only clears the flag; the buttons switch to the stopped state later, when the worker
            // thread's loop actually returns and posts Habilitar(false).
            btoParar = Botao(barra, "Parar", delegate { controlador.Ativa = false; });
            cboCatraca = new ComboBox { Width = 200, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Descricao", Name = "cboCatraca" };
            barra.Controls.Add(cboCatraca);
            // The selected item is an Inners from the combo's data source, and its Numero is the
            // turnstile number handed to the controller; with nothing selected the click does
            // nothing.
            btoLiberar = Botao(barra, "Liberar catraca", delegate { if (cboCatraca.SelectedItem != null) controlador.LiberarCatraca(((Inners)cboCatraca.SelectedItem).Numero); });
            // Reloads the combo first, then raises the controller's flag, so the list shown
            // matches the active turnstiles read during synchronisation.
            btoSincronizar = Botao(barra, "Sincronizar listas", delegate { CarregarCatracas(); controlador.SincronizarListaOFF = true; });
            lblStatus = new Label { AutoSize = true, Padding = new Padding(0, 6, 0, 0), Name = "lblStatus", Text = "Parado" };
            barra.Controls.Add(lblStatus);

            gridEventos = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, Name = "gridEventos" };
            foreach (string coluna in new[] { "Catraca", "Status", "Cartão", "Nome", "Permissão", "Descrição", "Dados", "Data", "Hora" })
                gridEventos.Columns.Add(coluna, coluna);
            gridEventos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            Controls.Add(gridEventos);
            // The Fill grid is added before the Top bar so docking gives the bar its strip first
            // and the grid takes the remaining area.
            Controls.Add(barra);

            CarregarCatracas();
            clsConfiguracao conf = new clsConfiguracao();
            controlador = new OnlineController(ref conf, this);
            // The event is static, so this subscription outlives the form until the closing
            // handler removes it.
            OnlineController.OnNotificaEvento += Notificar;
            FormClosing += frmMonitoramento_FormClosing;
            // Runs while podeIniciar is still true; the permission check below can then turn
            // Iniciar off on its own.
            Habilitar(false);
            if (clsOperadorAtivo.GrupoPermissao > 0)
            {
                clsPermissoesGrupo permissoes = new clsPermissoesGrupo().Consulta(clsOperadorAtivo.GrupoPermissao);
                podeIniciar = permissoes.Monitoramento.Consultar;
                btoIniciar.Enabled = podeIniciar;
            }
            MdiParent = principal;
            Show();
        }

        private static Button Botao(Control pai, string texto, EventHandler clique)
        {
            Button bto = new Button { Text = texto, AutoSize = true, Name = "bto" + texto.Replace(" ", "") };
            bto.Click += clique;
            pai.Controls.Add(bto);
            return bto;
        }

        /// <summary>
        /// As catracas ativas, como a máquina as lê ao iniciar e ao sincronizar as listas.
        /// </summary>
        private void CarregarCatracas()
        {
            cboCatraca.DataSource = new Inners().ListarAtivos();
        }

        private void Habilitar(bool ativo)
        {
            // Iniciar is on only when stopped and permitted: running gives false, and stopped with
            // podeIniciar false also gives false.
            btoIniciar.Enabled = !ativo && podeIniciar;
            btoParar.Enabled = ativo;
            btoLiberar.Enabled = ativo;
            btoSincronizar.Enabled = ativo;
            lblStatus.Text = ativo ? "Em execução" : "Parado";
        }

        /// <summary>
        /// A máquina online roda em laço até ser parada (Ativa = false): fica numa thread própria para a tela responder.
        /// </summary>
        private void Iniciar()
        {
            // Reloaded before starting so the combo shows the same active turnstiles the machine
            // reads when it starts.
            CarregarCatracas();
            Habilitar(true);
            maquina = new Thread(delegate ()
            {
                // Blocks this thread until Ativa is set to false.
                controlador.IniciarMaquina();
                try
                {
                    // BeginInvoke throws InvalidOperationException once the window handle is gone,
                    // for example after the form closed; it is swallowed so the thread simply
                    // ends.
                    BeginInvoke(new MethodInvoker(delegate { Habilitar(false); }));
                }
                catch (InvalidOperationException)
                {
                }
            }) { IsBackground = true, Name = "MaquinaOnline" };
            maquina.Start();
        }

        private void Notificar(object sender, OnUpdateLabelEventArgs e)
        {
            clsMensagem m = e.Msg;
            // Events that arrive after disposal, or that carry no message, are dropped.
            if (IsDisposed || m == null)
                return;
            if (InvokeRequired)
            {
                try
                {
                    // Re-queues this same handler on the UI thread with a new args object wrapping
                    // the message, so the second call passes the InvokeRequired test and updates
                    // the grid.
                    BeginInvoke(new EventHandler<OnUpdateLabelEventArgs>(Notificar), sender, new OnUpdateLabelEventArgs(m));
                }
                catch (InvalidOperationException)
                {
                }
                return;
            }
            // Newest event goes on top; the Dados column joins Dados, Exec and Info, with any null
            // treated as empty.
            gridEventos.Rows.Insert(0, m.Numero, m.Status.ToString(), m.Cartao, m.Nome, m.Permissao, m.Descricao, (m.Dados ?? "") + (m.Exec ?? "") + (m.Info ?? ""), m.Data, m.Hora);
            // Caps the grid at 500 rows: inserting the 501st row at index 0 pushes the oldest one
            // to index 500, which is then removed.
            if (gridEventos.Rows.Count > 500)
                gridEventos.Rows.RemoveAt(500);
        }

        private void frmMonitoramento_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping first lets IniciarMaquina return so the Join below can finish within its
            // 5000 ms limit; if it does not, closing continues and the thread's late BeginInvoke
            // is caught.
            if (controlador.Ativa)
                controlador.Ativa = false;
            if (maquina != null)
                maquina.Join(5000);
            OnlineController.OnNotificaEvento -= Notificar;
        }
    }
}

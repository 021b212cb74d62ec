/*
 * Shows a fading startup window while a worker thread tests the database connection, then reports
 * the result and closes. Timer ticks raise the opacity and cycle the progress bar. At full opacity
 * the tick starts one worker that runs VerificaConexao, which passes its true/false result back to
 * the UI thread through Invoke into Inicializar. Inicializar stops the animation and raises
 * InicioEvento, whose first handler is always Resultado_Conexao, because the constructor
 * subscribes it before anyone else can.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using PriraRix.Negocios;
using PriraRix.Operadores;
using AlneRia.BI;
using BrasaRa.DA;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PriraRix.Aplicacao
{
    public class SplashScreen : DevComponents.DotNetBar.Office2007Form
    {
        private DevComponents.DotNetBar.LabelX lblLoading;
        private System.Windows.Forms.Timer tmrLoading;
        private System.Windows.Forms.ProgressBar prbInicio;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Stays null until the first fully opaque tick, so the null check in the tick handler
        /// keeps later ticks from starting a second worker.
        /// </summary>
        private Thread thread = null;

        public delegate void EventoUsuario(OnInicioAplicacaoEventArgs e);

        public SplashScreen()
        {
            InitializeComponent();
            tmrLoading.Enabled = true;
            EfectTime();

            // Subscribed before any outside handler, so it runs first when the event is raised.
            bs += new EventoUsuario(Resultado_Conexao);
            RodarSistema = new FecharSistema(Inicializar);
        }

        public static Queue<string> Assemblies = new Queue<string>();

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
            this.tmrLoading = new System.Windows.Forms.Timer(this.components);
            this.prbInicio = new System.Windows.Forms.ProgressBar();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.lblLoading = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // tmrLoading
            // 
            this.tmrLoading.Enabled = true;
            // 
            // prbInicio
            // 
            this.prbInicio.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.prbInicio.Location = new System.Drawing.Point(0, 212);
            this.prbInicio.Name = "prbInicio";
            this.prbInicio.Size = new System.Drawing.Size(260, 22);
            this.prbInicio.TabIndex = 3;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(3, 202);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(105, 25);
            this.labelX1.TabIndex = 5;
            this.labelX1.Text = "Por favor aguarde...";
            // 
            // lblLoading
            // 
            // 
            // 
            // 
            this.lblLoading.BackgroundStyle.Class = "";
            this.lblLoading.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoading.Image = ((System.Drawing.Image)(resources.GetObject("lblLoading.Image")));
            this.lblLoading.Location = new System.Drawing.Point(-6, -4);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(270, 250);
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "PriraRix";
            this.lblLoading.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(260, 234);
            this.ControlBox = false;
            this.Controls.Add(this.prbInicio);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.lblLoading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashScreen";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }
        #endregion

        private void tmrLoading_Tick(object sender, EventArgs e)
        {
            if (Efect)
            {
                this.Opacity += .03;
                // Form caps Opacity at 1, so after about 34 steps of 0.03 (roughly 2 s at 60 ms)
                // the value equals 1 exactly and the worker starts.
                if (Opacity == 1 && thread == null)
                {
                    thread = new Thread(new ThreadStart(VerificaConexao));
                    thread.Start();
                }
                // Maximum keeps its default of 100, which steps of 2 from 0 hit exactly, so the
                // bar wraps to 0 instead of overshooting.
                if (prbInicio.Value == prbInicio.Maximum)
                    prbInicio.Value = 0;
                else
                    prbInicio.Value += 2;
            }
        }

        /// <summary>
        /// Inicia o efeito de efeito da tela do SplashScreen
        /// </summary>
        void EfectTime()
        {
            tmrLoading.Interval = 60;
            // The designer code enables the timer but attaches no handler, so this is the only
            // Tick subscription.
            tmrLoading.Tick += new EventHandler(tmrLoading_Tick);
            tmrLoading.Enabled = true;
            Opacity = 0;
        }

        [DllImport("kernel32.dll", EntryPoint = "Sleep")]
        private static extern void Sleep(int dwMilliseconds);

        /// <summary>
        /// Thread que realiza teste e conexão, envia estado da conexão para o inicializar
        /// </summary>
        public void VerificaConexao()
        {
            Thread.Sleep(100);

            clsRegistroBI registro = new clsRegistroBI("PriraRix");

            // The database name is compared case-insensitively. Only with TipoBanco "1" are the
            // settings rewritten and saved, before the provider is chosen from them.
            if (registro.Banco.ToUpper() == "PriraRix".ToUpper() && registro.TipoBanco == "1")
            {
                registro.GravarLog = "0";
                registro.TipoBanco = "2";
                registro.gravarDados();
            }

            try
            {
                int vl_Versao = 0;
                Utils.SelecionarProvedor(registro);
                FecharSistema del = new FecharSistema(Inicializar);
                // vl_Versao is filled by ref but discarded, and only the boolean is forwarded.
                // Invoke holds this worker until Inicializar finishes on the UI thread.
                Invoke(del, new object[] { ConexaoDao.getInstance().Provedor.TestarConexao(registro.Servidor, registro.Banco, registro.Usuario, registro.Senha, ref vl_Versao) });
            }
            catch (Exception erro)
            {
                // Any failure, including provider selection, is logged and reported as false so
                // startup still completes.
                Utils.Erro("Teste conexao", erro.Message, "SplashScreen");
                FecharSistema del = new FecharSistema(Inicializar);
                Invoke(del, new object[] { false });
            }
        }

        private delegate void FecharSistema(bool e);

        FecharSistema RodarSistema;

        /// <summary>
        /// Finaliza a tela, verifica resposta da conexão
        /// </summary>
        /// <param name="e"></param>
        private void Inicializar(bool e)
        {
            // Shows the full bar and pauses the UI thread for half a second before the event
            // fires.
            prbInicio.Value = prbInicio.Maximum;
            Thread.Sleep(500);
            Efect = false;
            tmrLoading.Enabled = false;
            OnEventoInicio(new OnInicioAplicacaoEventArgs(e));
        }

        /// <summary>
        /// Evento de finalização da abertura do sistema
        /// </summary>
        public event EventoUsuario InicioEvento
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                bs += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                bs -= value;
            }
        }

        public void OnEventoInicio(OnInicioAplicacaoEventArgs e)
        {
            if (bs != null)
            {
                bs(e);
            }
        }

        private EventoUsuario bs;

        /// <summary>
        /// Retorna resultado da conexão
        /// </summary>
        /// <param name="e"></param>
        public void Resultado_Conexao(OnInicioAplicacaoEventArgs e)
        {
            Efect = false;
            if (e.Inicia)
            {
                clsAtualizaBanco atualizar = new clsAtualizaBanco();
                string vs_versao = atualizar.VerificaVersao();

                // Any version other than exactly "4.1.0" opens the modal update dialog, and the
                // operator is marked connected only after it closes.
                if ("4.1.0" != vs_versao)
                {
                    (new frmProgresso(TipoProgresso.AtualizarBase)).ShowDialog();
                }

                clsOperadorAtivo.Conectado = true;
            }
            else
            {
                Efect = false;
                clsOperadorAtivo.Conectado = false;
            }
            // This changes only the field. The invocation already running still calls the
            // remaining outside handlers, after this window has closed.
            bs -= new EventoUsuario(Resultado_Conexao);
            Visible = false;
            this.Close();
        }
        bool Efect = true;
    }
}

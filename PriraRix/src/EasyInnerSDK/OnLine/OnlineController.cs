/*
 * Drives a set of card and turnstile devices (Inner objects) through the EasyInner library from
 * one long-running call. IniciarMaquina opens the communication port and then sweeps the inner
 * list again and again, giving each inner one step of its own state machine per sweep. Each step
 * talks to the device, keeps its progress on the Inner object (EstadoAtual, CountFail and several
 * timestamps) and reports to the monitor by filling the shared msg and raising the static
 * OnNotificaEvento through EnviaEvento. A connection reads the clock, the inner's information and
 * its firmware, collects offline tickets, then sends the offline setup and lists, the online
 * setup, clock and display text, and ends in polling. In polling each card read is looked up,
 * answered on the display and followed through the turnstile turn to a stored access, and failures
 * drop the inner back to connecting or reconnecting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PriraRix.Negocios;
using PriraRix.Aplicacao;
using EasyInnerSDK.Entity;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using static EasyInnerSDK.Entity.Enumeradores;
using PriraRix;

namespace EasyInnerSDK.OnLine
{
    /// <summary>
    /// Per-run machine state lives in instance fields and on the Inner objects, while the
    /// notification event is static, so every instance reports to the same subscribers with a null
    /// sender.
    /// </summary>
    public class OnlineController 
    {

        #region Monta a maquina online
        #region Campos

        /// <summary>
        /// Checked only inside the port-open retry loop of MaquinaOnline; setting it there makes
        /// MaquinaOnline return before polling starts. Once the polling loop runs, only Ativa
        /// turning false stops it.
        /// </summary>
        private Boolean _Interrompido = false;

        public Boolean Interrompido
        {
            get { return _Interrompido; }
            set { _Interrompido = value; }
        }

        #region variaveis Propertys

        /// <summary>
        /// Read after every full sweep of the inners; when true, SincronizarLista stops the loop,
        /// clears this flag and asks IniciarMaquina to start the machine again.
        /// </summary>
        private Boolean _SincronizarListaOFF = false;

        /// <summary>
        /// Set by SincronizarLista and cleared at the start of each IniciarMaquina pass; it alone
        /// decides whether IniciarMaquina calls MaquinaOnline again after it returns.
        /// </summary>
        private Boolean _reiniciarMaquina = false;

        private List<Usuario> _lstUsuarios = new List<Usuario>();

        public List<Usuario> LstUsuarios
        {
            get { return _lstUsuarios; }
            set { _lstUsuarios = value; }
        }
        private Boolean _fechouMaquina = false;

        public Boolean FechouMaquina
        {
            get { return _fechouMaquina; }
            set { _fechouMaquina = value; }
        }

        /// <summary>
        /// Deadline in the units of EasyInner.RetornarSegundosSys; SetarTimeoutBio writes it and
        /// EsperaRespostaBio compares against it.
        /// </summary>
        private int _timeout = 0;


        public int Timeout
        {
            get { return _timeout; }
            set { _timeout = value; }
        }
        #endregion
        
        /// <summary>
        /// One message object shared by every state method: a step fills its fields and EnviaEvento
        /// hands it to subscribers and replaces it with a new instance. Fields set without a
        /// following EnviaEvento stay on it and go out with the next event unless LimparMensagem
        /// clears them first.
        /// </summary>
        clsMensagem msg = new clsMensagem();

        private Boolean ativa = false;

        /// <summary>
        /// propriedade de controle da ativação da maquina
        /// </summary>
        public Boolean Ativa
        {
            get { return ativa; }
            // Clears msg and raises the StatusMaquina event before storing the value, so a handler
            // that reads Ativa still sees the old value, and any message being built is lost;
            // MaquinaOnline therefore sets Ativa before filling msg.Exec. PararMaquina writes the
            // backing field directly, which skips this event.
            set
            {
                msg.LimparMensagem();
                msg.Descricao = "StatusMaquina";
                msg.Complemento = value.ToString();
                EnviaEvento();
                ativa = value;
            }
        }
        
        /// <summary>
        /// Propriedade template do leitor
        /// </summary>
        private byte[] _templateLeitor;

        /// <summary>
        /// Propriedade template do leitor
        /// </summary>
        public byte[] TemplateLeitor
        {
            get { return _templateLeitor; }
            set { _templateLeitor = value; }
        }
        private byte[] template;

        /// <summary>
        /// Propriedade templet do usuario
        /// </summary>
        public byte[] Template
        {
            get { return template; }
            set { template = value; }
        }

        /// <summary>
        /// Propriedade SincronizarListaOFF
        /// </summary>
        public Boolean SincronizarListaOFF
        {
            get { return _SincronizarListaOFF; }
            set { _SincronizarListaOFF = value; }
        }


        #endregion
        clsConfiguracao conf;
        
        /// <summary>
        /// Shared by every inner: ESTADO_ENVIAR_PESSOA_ON only does its work when more than 500 ms
        /// have passed since this was last set.
        /// </summary>
        DateTime TempoDigitais = System.DateTime.Now;

        /// <summary>
        /// Rebuilt whole by AtualizarListaInners; MaquinaOnline walks it in order, while
        /// LiberarCatraca, PararMaquina and SincronizarLista change entries in place.
        /// </summary>
        private EasyInnerSDK.Entity.Inner[] lstInners;

        /// <summary>
        /// Propriedade Inners
        /// </summary>
        public EasyInnerSDK.Entity.Inner[] Inners
        {
            get { return lstInners; }
            set { lstInners = value; }
        }

        /// <summary>
        /// Created in ESTADO_VERIFICAR_PLACAFIM and held in this single field, so the last
        /// biometric inner to pass that state created the current object; ESTADO_POLLING points its
        /// ObjInner at the inner being served before ESTADO_ENVIAR_PESSOA_ON uses it.
        /// </summary>
        EasyInnerSDK.Entity.Biometria objBiometria;

        PriraRix.Aplicacao.frmMonitoramento frmMonitor;

        /// <summary>
        /// Static, so subscribers hear from every controller instance; EnviaEvento raises it with a
        /// null sender and the current msg wrapped in OnUpdateLabelEventArgs.
        /// </summary>
        public static event EventHandler<OnUpdateLabelEventArgs> OnNotificaEvento;

        #region Construtor da Maquina
        /// <summary>
        /// Loads the active inners at once through AtualizarListaInners, which replaces conf with
        /// the result of conf.Consultar(), so the field may end up a different object from the one
        /// passed by ref; the caller's variable is never reassigned.
        /// </summary>
        public OnlineController(ref clsConfiguracao _conf, PriraRix.Aplicacao.frmMonitoramento frm)
        {
            conf = _conf;
            AtualizarListaInners();
            frmMonitor = frm;

        }
        #endregion

        private static DateTime _tempoReconectar;

        public static DateTime TempoReconectar
        {
            get { return _tempoReconectar; }
            set { _tempoReconectar = value; }
        }

        #region Metodos Auxiliares
        /*****************************************************************************************/
        /* Pausa o tempo processador   */
        /*****************************************************************************************/
        private static void Pausa(int Tempo)
        {
            //atrasa o programa em milissegundos
            Thread.Sleep(Tempo);
        }
        /*****************************************************************************************/
        /* Seta o timeout de resposta do Inner biometrico  */
        /*****************************************************************************************/
        internal void SetarTimeoutBio()
        {
            // Puts the deadline seven units past the current EasyInner system counter; call it
            // before a loop that polls EsperaRespostaBio.
            Timeout = (int)EasyInner.RetornarSegundosSys() + 7;
        }

        /*****************************************************************************************/
        /* Espera pela resposta de um comando do Inner biometrico  */
        /*****************************************************************************************/
        internal Boolean EsperaRespostaBio(int Ret)
        {
            // Returns true only while the command still reports a nonzero Ret and the deadline has
            // not passed, so a caller can loop on it. Ret 0 and an expired deadline both end the
            // wait with false, and the caller has to look at Ret to tell them apart. Each call
            // sleeps 1 ms first.
            Pausa(1);
            if (Ret == 0)
            {
                return false;
            }
            else if (EasyInner.RetornarSegundosSys() > Timeout)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /*****************************************************************************************/
        /* Valida o numero do usuario, so pode ser numerico       */
        /*****************************************************************************************/
        private static Boolean ValidaNumeroUsuario(ref string NumUsuario)
        {
            int i;
            // Accepts only strings int.TryParse can read, then left-pads them with zeros to ten
            // characters and writes the result back through ref: "123" becomes "0000000123". A
            // string TryParse rejects is returned unchanged with false.
            if (int.TryParse(NumUsuario, out i) == true)
            {
                while (NumUsuario.Length < 10)
                {
                    NumUsuario = "0" + NumUsuario;
                }
                return true;
            }
            return false;
        }
        /*****************************************************************************************/
        /* Trata os retornos de erros do Inner Biometrico      */
        /*****************************************************************************************/
        private void TratarRetornoErro(int Ret)
        {
            string msgRetorno = "";

            // Turns a RetornoBIO code into display text in msg.Exec; any code outside the listed
            // cases gets the undefined-message text. Nothing is raised here, so the caller must
            // call EnviaEvento to show it.
            switch ((Entity.Enumeradores.RetornoBIO)Ret)
            {
                case Entity.Enumeradores.RetornoBIO.FALHA_NA_COMUNICACAO:
                    msgRetorno = "Erro: Falha na comunicação com o Inner BIO.";
                    break;
                case Entity.Enumeradores.RetornoBIO.PROCESSANDO_ULTIMO_COMANDO:
                    msgRetorno = "Atenção: Ainda processando último Comando.";
                    break;
                case Entity.Enumeradores.RetornoBIO.FALHA_NA_COMUNICACAO_COM_PLACA_BIO:
                    msgRetorno = "Erro: Falha na comunicação com a placa BIO.";
                    break;
                case Entity.Enumeradores.RetornoBIO.INNER_BIO_NAO_ESTA_EM_MODO_MASTER:
                    msgRetorno = "Erro: Inner BIO não esta em moddo MASTER.";
                    break;
                case Entity.Enumeradores.RetornoBIO.USUARIO_JA_CADASTRADO_NO_BANCO_DE_DADOS_INNER_BIO:
                    msgRetorno = "Erro: Usuário ja cadastrado no banco de dados do Inner BIO.";
                    break;
                case Entity.Enumeradores.RetornoBIO.USUARIO_NAO_CADASTRADO_NO_BANCO_DE_DADOS_INNER_BIO:
                    msgRetorno = "Erro: Usuário não cadastrado no banco de dados Inner BIO.";
                    break;
                case Entity.Enumeradores.RetornoBIO.BASE_DE_DADOS_DE_USUARIOS_ESTA_CHEIA:
                    msgRetorno = "Erro: Base de dados de Usuários esta cheia.";
                    break;
                case Entity.Enumeradores.RetornoBIO.ERRO_NO_SEGUNDO_DEDO_DO_USUARIO:
                    msgRetorno = "Erro: Erro no segundo dedo do Usuário.";
                    break;
                case Entity.Enumeradores.RetornoBIO.SOLICITACAO_PARA_INNER_BIO_INVALIDA:
                    msgRetorno = "Erro: Solicitação para Inner BIO Inválida.";
                    break;
                default:
                    msgRetorno = "Erro: Mensagem Indefinida";
                    break;
            }
            msg.Exec = msgRetorno;
        }
        #endregion

        #region Modificações nas Listas
        internal static void ApagarListasEmMemoria()
        {

        }

        internal void RemoverInnerLista()
        {

        }
        #endregion

        #region Atualizar lista dos Inners
        /// <summary>
        /// Atualizar apenas a lista de Inners que a Maquina tem
        /// </summary>

        /*************************************************************************************/
        /* Atualizar lista de inners no sistema podendo sofrer mudancas   */
        /*************************************************************************************/

        public void AtualizarListaInners()
        {
            // Reloads the configuration first and swaps it into conf, so MaquinaOnline uses the
            // current TipoConexao and Porta. The inner array is then rebuilt from the active list
            // through toInner, so no Inner object or state from an earlier run is kept.
            conf = (clsConfiguracao)conf.Consultar();
            Inners InnersON = new Inners();
            List<Inners> LstInnersON = InnersON.ListarAtivos();

            // An empty active list gives a zero-length array, which MaquinaOnline treats as
            // nothing to run.
            Inners = new EasyInnerSDK.Entity.Inner[LstInnersON.AsQueryable().Count()];

            int i = 0;

            foreach (Inners inner in LstInnersON)
            {
                Inners[i] = inner.toInner();
                i++;
            }

        }
        #endregion

        #region Evento

        public void EnviaEvento()
        {
            // With no subscriber nothing is raised and msg is kept, so later fields keep landing
            // on the same object until a subscriber exists.
            if (OnNotificaEvento != null)
            {
                OnUpdateLabelEventArgs arg = new OnUpdateLabelEventArgs(msg);
                OnNotificaEvento(null, arg);
                // A new message is started after each raise, so a handler that keeps the old
                // object does not see it change when later states fill msg.
                msg = new clsMensagem();
            }

        }

        #endregion

        #region Metodos Auxiliares da Maquina Online


        /*************************************************************************************/
        /* Maquina Online faz toda parte Online para receber informações dos Inners   */
        /*************************************************************************************/
        private void MaquinaOnline()
        {
            try
            {

                #region Inicializar Variaveis
                int Ret = -1;
                // Loads each inner's card and time-table list (ArrayPH) through
                // Pessoas.listarHorariosPessoas before the port is opened; MontarLista later
                // stages it as the offline access list. With no inners the method returns with
                // only msg.Numero set and raises no event.
                if (Inners.Length > 0)
                {
                    for (int i = 0; i < Inners.Count(); i++)
                    {
                        DateTime dttemp = DateTime.Now;
                        Inners[i].ArrayPH = new Pessoas().listarHorariosPessoas(Inners[i].Numero);
                        // Console log of how many milliseconds each list load took.
                        Console.WriteLine("{0} Tempo para monta a lista {1} Inner {2}", DateTime.Now, DateTime.Now.Subtract(dttemp).TotalMilliseconds, Inners[i].Numero);
                    }
                }
                else
                {
                    msg.Numero = "0";
                    return;
                }
                #endregion
                EasyInner.FecharPortaComunicacao();

                #region - Define o tipo de conexão com o Inner conf.TipoConexao - 0 USB 1 Socket IP 2 Serial 3 Socket IP2

                EasyInner.DefinirTipoConexao(conf.TipoConexao); 
              
                #endregion
                #region Tenta Abrir a porta conforme conf.Porta
                // Tries up to nine times to open the port, closing it before each try and waiting
                // 200 ms times the attempt number: 200, 400 and so on up to 1800 ms, about 9 s of
                // waiting in all. Interrompido is checked before each try and ends the method at
                // once.
                int cont = 1;
                do
                {
                    if (Interrompido)
                    {
                        return;
                    }
                    EasyInner.FecharPortaComunicacao();
                    Pausa(200 * cont);
                    Ret = EasyInner.AbrirPortaComunicacao(conf.Porta);
                    cont++;
                } while ((!Interrompido && cont < 10 && Ret != 0));
                #endregion

                #region Verifica se a Maquina esta Ativa
                if (Ret == 0)
                {

                    // Each pass of this loop calls one state method for every inner whose state
                    // has a case below, so a step that blocks on one inner delays all the others.
                    // It ends when Ativa turns false, for example through PararMaquina or
                    // SincronizarLista.
                    while (Ativa)
                    {
                        #region Faz medição de Estados dos Inners
                        foreach (Inner InnerAtual in Inners)
                        {

                            // A state with no case here is passed over without change, so an inner
                            // left in such a state stays idle on every sweep.
                            switch (InnerAtual.EstadoAtual)
                            {
                                case EstadosInner.ESTADO_CONECTAR:
                                    ESTADO_CONECTAR(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_VERIFICAR_VERSAO_FIRMWARE:
                                    ESTADO_VERIFICAR_VERSAO_FIRMWARE(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_ENVIAR_CFG_OFFLINE:
                                    ESTADO_ENVIAR_CFG_OFFLINE(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_VERIFICAR_QUANTIDADE_BILHETES:
                                    ESTADO_VERIFICAR_QUANTIDADE_BILHETES_OFF(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_COLETAR_BILHETES:
                                    ESTADO_COLETAR_BILHETES(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_ENVIAR_CFG_ONLINE:
                                    ESTADO_ENVIAR_CFG_ONLINE(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_VERIFICAR_PLACA_FIM:
                                    ESTADO_VERIFICAR_PLACAFIM(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_ENVIAR_DATA_HORA:
                                    ESTADO_ENVIAR_DATA_HORA(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_ENVIAR_MSG_PADRAO:
                                    ESTADO_ENVIAR_MSG_PADRAO(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_CONFIGURAR_ENTRADAS_ONLINE:
                                    ESTADO_CONFIGURAR_ENTRADAS_ONLINE(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_CONFIGURAR_MUDANCAS_ONLINE_OFFLINE:
                                    ESTADO_CONFIGURAR_MUDANCAS_ONLINE_OFFLINE(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_POLLING:
                                    ESTADO_POLLING(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_AGUARDA_TEMPO_MENSAGEM:
                                    ESTADO_AGUARDA_TEMPO_MENSAGEM(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_ENVIAR_MSG_OK:
                                    ESTADO_ENVIAR_MSG_OK(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_ENVIAR_MSG_ACESSO_LIBERADO:
                                    ESTADO_ENVIAR_MSG_ACESSO_LIBERADO(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_LIBERA_GIRO_CATRACA:
                                    ESTADO_LIBERA_GIRO_CATRACA(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_MONITORA_GIRO_CATRACA:
                                    ESTADO_MONITORA_GIRO_CATRACA(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_PING_ONLINE:
                                    ESTADO_PING_ONLINE(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_RECONECTAR:
                                    ESTADO_RECONECTAR(InnerAtual);
                                    break;



                                #region BIOMETRIA
                                case EstadosInner.ESTADO_ENVIAR_PESSOA_ON:
                                    ESTADO_ENVIAR_PESSOA_ON(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_ENVIAR_LISTA_OFF:
                                    ESTADO_ENVIAR_LISTA_OFFLINE(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_EXCLUIR_USUARIO_ON:
                                    ESTADO_EXCLUIR_USUARIO_ON(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_VALIDAR_ACESSO:
                                    ESTADO_VALIDAR_ACESSO(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_ENVIAR_LISTA_SEM_BIO:
                                    ESTADO_ENVIAR_LISTA_PESSOA_SEM_BIO(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_ENVIAR_MSG_OFF_CATRACA:
                                    ESTADO_ENVIAR_MSG_OFF_CATRACA(InnerAtual);
                                    break;
                                case EstadosInner.ESTADO_RECEBER_INFORMACOES_INNER:
                                    ESTADO_RECEBER_INFORMACOES_INNER(InnerAtual);
                                    break;
                                    #endregion
                            }
                        }
                        // Checked only after the whole sweep, so no inner is stopped part way
                        // through a step; SincronizarLista turns Ativa off, which ends this loop,
                        // and IniciarMaquina then starts the machine again.
                        if (SincronizarListaOFF)
                        {
                            SincronizarLista();
                        }
                        #endregion
                        // A 2 ms pause per sweep keeps the loop from running flat out when no
                        // inner has work.
                        Pausa(2);
                    }
                }
                else
                {
                    // Ativa is set before msg.Exec because the Ativa setter clears msg and raises
                    // its own StatusMaquina event.
                    Ativa = false;
                    msg.Exec = "Não foi possível tentar abrir a porta de comunicação.";
                    EnviaEvento();
                }
                #endregion

                EasyInner.FecharPortaComunicacao();
                Ativa = false;
            }
            catch (Exception e)
            {
                // An exception that escapes a state method ends the machine for every inner: the
                // port is closed, Ativa goes false and the error text with its stack trace is
                // reported. State methods without their own try, such as ESTADO_VALIDAR_ACESSO,
                // end up here.
                EasyInner.FecharPortaComunicacao();
                Ativa = false;
                msg.Exec = "Não foi possível, pois: " + e.Message + " traço"+ e.StackTrace;
                EnviaEvento();
            }
        }
        #endregion

        #region Estagios da Maquina
        /*************************************************************************************/
        /* Estado de onde ocorrem conexões com o Inners                                       */
        /*************************************************************************************/
        private void ESTADO_CONECTAR(Inner InnerAtual)
        {
            try
            {
                // Errors are only written to msg.Exec without raising the event, so the text goes
                // out with whichever event is raised next.
                Conectar(InnerAtual);
            }
            catch (Exception e)
            {
                msg.Exec = "Erro:" + e.Message+"  traço"+e.StackTrace;
            }
        }

        private void Conectar(Inner InnerAtual)
        {
            int Ret = -1;
            #region Conecta com o Inner
            msg.LimparMensagem();
            msg.Numero = InnerAtual.Numero.ToString();
            msg.Status = EstadosInner.ESTADO_CONECTAR;
            EnviaEvento();

            byte strmes = 0;
            byte strdia = 0;
            byte strano = 0;
            byte strhora = 0;
            byte strminuto = 0;
            byte strsegundos = 0;

            // Reading the clock serves as the reachability test and its values are discarded.
            // Success goes on to reading the inner's information and clears CountFail; the fifth
            // failure in a row (CountFail 5) switches to ESTADO_RECONECTAR, which limits further
            // attempts to one every 10 s.
            Ret = EasyInner.ReceberRelogio(InnerAtual.Numero, ref strmes, ref strdia, ref strano, ref strhora, ref strminuto, ref strsegundos);
            if (Ret == 0)
            {
                // This second event carries only the status set here, since the EnviaEvento above
                // already swapped in a new msg when a subscriber was present.
                msg.Status = EstadosInner.ESTADO_ENVIAR_CFG_OFFLINE;

                EnviaEvento();
                InnerAtual.EstadoAtual = EstadosInner.ESTADO_RECEBER_INFORMACOES_INNER;
                InnerAtual.CountFail = 0;
                
            }
            else
            {
                InnerAtual.CountFail++;
                if (InnerAtual.CountFail > 4)
                {
                    InnerAtual.EstadoAtual = EstadosInner.ESTADO_RECONECTAR;
                }
            }
            #endregion
        }

        private void ESTADO_VERIFICAR_QUANTIDADE_BILHETES_OFF(Inner InnerAtual)
        {
            try
            {

                // Only ptr[0] decides the next state; because a new int array starts at zero, a
                // call that writes nothing takes the zero branch. A positive count is kept for
                // ColetarBilhetesInnerAcesso to count down, and zero moves on to sending the
                // offline configuration.
                int[] ptr = new int[2];
                byte indexRint = EasyInner.ReceberQuantidadeBilhetes(InnerAtual.Numero, ptr);
                if (ptr[0] > 0)
                {
                    InnerAtual.BilhetesParaColetar = ptr[0];
                    InnerAtual.EstadoAtual = EstadosInner.ESTADO_COLETAR_BILHETES;
                    
                }
                else
                {
                    InnerAtual.CountFail = 0;
                    InnerAtual.EstadoAtual = EstadosInner.ESTADO_ENVIAR_CFG_OFFLINE;
                    
                    
                }
            }
            catch (Exception e)
            {
                msg.Exec = "Erro:" + e.Message + "  traço" + e.StackTrace;               
            }
        }

        /// <summary>
        /// Sets TamanhoLista, the cap MontarLista applies to ArrayPH: 15000 entries for access-type
        /// inners, otherwise by card digits, e.g. 8 digits gives 9000 and 16 gives 5000. A digit
        /// count not listed leaves TamanhoLista at its previous value.
        /// </summary>
        private void DefinirListaAcesso(Inner InnerAtual)
        {
            EasyInner.DefinirTipoListaAcesso(1);
            if (InnerAtual.InnerAcesso)
            {
                InnerAtual.TamanhoLista = 15000;                
            }
            else
            {
                switch (InnerAtual.Qtddigcartao)
                {
                    case 4:
                        InnerAtual.TamanhoLista = 15000;
                        break;
                    case 6:
                        InnerAtual.TamanhoLista = 11250;
                        break;
                    case 8:
                        InnerAtual.TamanhoLista = 9000;
                        break;
                    case 10:
                        InnerAtual.TamanhoLista = 7500;
                        break;
                    case 12:
                        InnerAtual.TamanhoLista = 6425;
                        break;
                    case 14:
                        InnerAtual.TamanhoLista = 5625;
                        break;
                    case 16:
                        InnerAtual.TamanhoLista = 5000;
                        break;
                }
            }
        }

        private void ESTADO_VERIFICAR_VERSAO_FIRMWARE(Inner InnerAtual)
        {
            int Ret = 0;
            byte Linha = 0;
            Int16 Variacao = 0;
            byte VersaoAlta = 0;
            byte VersaoBaixa = 0;
            byte VersaoSufixo = 0;
            byte innerAcessoBio = 0;
            byte TipoModuloBio = 0;

            // The firmware fields are kept on the inner because later steps branch on them:
            // VersaoAlta below 5 picks the older card formatting and turnstile release calls, and
            // Linha decides InnerAcesso, which switches ticket collection, list size and the
            // cards-without-biometrics calls.
            Ret = EasyInner.ReceberVersaoFirmware6xx(InnerAtual.Numero, ref Linha, ref Variacao, ref VersaoAlta, ref VersaoBaixa, ref VersaoSufixo, ref innerAcessoBio, ref TipoModuloBio);
                if (Ret == 0)
                {
                    InnerAtual.VersaoFirmware = new PriraRix.Entity.Firmware();
                    InnerAtual.VersaoFirmware.Linha = Linha;
                    InnerAtual.VersaoFirmware.Variacao = Variacao;
                    InnerAtual.VersaoFirmware.VersaoAlta = VersaoAlta;
                    InnerAtual.VersaoFirmware.VersaoBaixa = VersaoBaixa;
                    InnerAtual.VersaoFirmware.VersaoSufixo = VersaoSufixo;
                    InnerAtual.VersaoFirmware.InnerAcessoBio = innerAcessoBio;
                    InnerAtual.VersaoFirmware.TipoModuloBio = TipoModuloBio;

                    // Linha values 14 and 19 mark the inner as InnerAcesso; every other value
                    // clears it.
                    if (InnerAtual.VersaoFirmware.Linha == 14 || InnerAtual.VersaoFirmware.Linha == 19)
                    {
                        InnerAtual.InnerAcesso = true;
                    }
                    else
                    {
                        InnerAtual.InnerAcesso = false;
                    }
                    // When TratarInnerBiometrico returns false, the current msg is sent and the
                    // state is left as it is, so the same firmware read runs again on the next
                    // sweep.
                    if (!InnerAtual.RetornoFW.TratarInnerBiometrico(InnerAtual, msg))
                    {
                        EnviaEvento();
                    }
                    else
                    {
                        DefinirEstadoColeta(InnerAtual);
                    }                   
                }
                else
                {
                    // The fifth failed read in a row moves to ESTADO_RECONECTAR; CountFail is not
                    // cleared here, and Conectar clears it once a clock probe succeeds.
                    InnerAtual.CountFail++;
                    if (InnerAtual.CountFail > 4)
                    {
                        InnerAtual.EstadoAtual = EstadosInner.ESTADO_RECONECTAR;
                    }
                }
        }

        private void DefinirEstadoColeta(Inner InnerAtual)
        {
            // TempoColeta starts the 5-second window without a ticket that both collection methods
            // use to decide collection is finished.
            InnerAtual.TempoColeta = DateTime.Now;
            if (InnerAtual.InnerAcesso)
            {
                InnerAtual.EstadoAtual = EstadosInner.ESTADO_VERIFICAR_QUANTIDADE_BILHETES;
            }
            else
            {
                InnerAtual.EstadoAtual = EstadosInner.ESTADO_COLETAR_BILHETES;
            }
        }

        private void ESTADO_ENVIAR_CFG_OFFLINE(Inner InnerAtual)
        {
            {
                try
                {
                    msg.LimparMensagem();
                    msg.Numero = InnerAtual.Numero.ToString();
                    msg.Status = EstadosInner.ESTADO_ENVIAR_CFG_OFFLINE;
                    EnviaEvento();

                    int Ret = -1;

                    // The calls below take no inner number; they build one configuration in the
                    // library, and only EnviarConfiguracoes(InnerAtual.Numero) addresses the
                    // device, so every setting must be made before that call.
                    EasyInner.ConfigurarInnerOffLine();


                    EnviaConfigLeitor(InnerAtual);

                    // Reader type 9 registers the variable digit counts 2 to 10 and encryption
                    // mode 2; every other reader type registers 0 and mode 0.
                    if (InnerAtual.Leitor1 == 9)
                    {
                        EasyInner.InserirQuantidadeDigitoVariavel(2);
                        EasyInner.InserirQuantidadeDigitoVariavel(4);
                        EasyInner.InserirQuantidadeDigitoVariavel(6);
                        EasyInner.InserirQuantidadeDigitoVariavel(8);
                        EasyInner.InserirQuantidadeDigitoVariavel(10);
                        EasyInner.HabilitarCriptografia(2);
                    }
                    else
                    {
                        EasyInner.InserirQuantidadeDigitoVariavel(0);
                        EasyInner.HabilitarCriptografia(0);
                    }
                    EasyInner.HabilitarTeclado(Convert.ToByte(InnerAtual.Habilitateclado), 0);
                    EasyInner.ConfigurarLeitor1((byte)InnerAtual.OperacaoLeitor1);

                    EasyInner.ConfigurarAcionamento1((byte)InnerAtual.Acionamento1, (byte)InnerAtual.Tempoacionamento);

                    if (InnerAtual.Biometrico)
                    {
                        // RetornoBioOn is reset to -1 so a 0 left from an earlier session cannot
                        // move ESTADO_EXCLUIR_USUARIO_ON along.
                        InnerAtual.RetornoBioOn = -1;                        

                        EasyInner.DefinirFuncaoDefaultSensorBiometria((byte)InnerAtual.DefaultSensorBio);

                        // With Permitecadastramento on, the master card Cartaomaster is configured
                        // together with enrollment; with it off both settings are 0 and the master
                        // card number is "0".
                        if (InnerAtual.Permitecadastramento)
                        {
                            EasyInner.CartaoMasterLiberaAcesso(1);
                            EasyInner.PermitirCadastroInnerBioVerid(1);
                            EasyInner.DefinirNumeroCartaoMaster(InnerAtual.Cartaomaster);
                        }
                        else
                        {
                            EasyInner.CartaoMasterLiberaAcesso(0);
                            EasyInner.PermitirCadastroInnerBioVerid(0);
                            EasyInner.DefinirNumeroCartaoMaster("0");
                        }

                        // TipoBiometria 2 or 3 turns the variable biometric setting on; any other
                        // type turns it off.
                        EasyInner.ConfigurarBioVariavel((InnerAtual.TipoBiometria == 2 || InnerAtual.TipoBiometria == 3) ? 1 : 0);

                    }
                    Ret = EasyInner.EnviarConfiguracoes(InnerAtual.Numero);
                    if (Ret == 0)
                    {
                        // TempoAguarde starts the 5-second retry window that
                        // ESTADO_ENVIAR_LISTA_OFFLINE and ESTADO_ENVIAR_LISTA_PESSOA_SEM_BIO allow
                        // before reconnecting.
                        InnerAtual.TempoAguarde = DateTime.Now;
                        InnerAtual.EstadoAtual = EstadosInner.ESTADO_ENVIAR_LISTA_OFF;
                        InnerAtual.CountFail = 0;
                    }
                    else
                    {
                        // The fifth failure in a row goes to ESTADO_RECONECTAR and clears
                        // CountFail.
                        InnerAtual.CountFail++;
                        if (InnerAtual.CountFail > 4)
                        {
                            InnerAtual.EstadoAtual = EstadosInner.ESTADO_RECONECTAR;
                            InnerAtual.CountFail = 0;
                        }
                    }
                }
                catch (Exception e)
                {
                    msg.Exec = "Erro:" + e.Message;
                    EnviaEvento();
                }
            }
        }

        /// <summary>
        /// Monta a lista de acesso do Inner
        /// </summary>
        /// <param name="InnerAtual"></param>
        private void MontarLista(Inner InnerAtual)
        {
            // PessoaAcesso is created here when missing, so later states that call members on it,
            // such as buscar in ESTADO_ENVIAR_PESSOA_ON, find an instance.
            EasyInner.DefinirTipoListaAcesso(1);
            if (InnerAtual.PessoaAcesso == null)
            {
                InnerAtual.PessoaAcesso = new Pessoas();
            }
            DefinirListaAcesso(InnerAtual);
            // ArrayPH is cut to TamanhoLista and the shorter array replaces the stored one, so
            // entries past the cap stay gone until MaquinaOnline reloads the list on the next
            // start. Each remaining card is then staged with its horario narrowed to a byte, and
            // EnviarListaAcesso sends the staged list afterwards.
            if (InnerAtual.ArrayPH.Length > InnerAtual.TamanhoLista)
                InnerAtual.ArrayPH = InnerAtual.ArrayPH.Take(InnerAtual.TamanhoLista).ToArray();
            for (int i = 0; i < InnerAtual.ArrayPH.Length; i++)
            {
                EasyInner.InserirUsuarioListaAcesso(InnerAtual.ArrayPH[i].cartao, (byte)InnerAtual.ArrayPH[i].horario);
            }

        }

        /// <summary>
        /// Access-type inners collect against the count read beforehand; others read until the
        /// device stops returning tickets.
        /// </summary>
        private void ESTADO_COLETAR_BILHETES(Inner InnerAtual)
        {
            if (InnerAtual.InnerAcesso)
            {
                ColetarBilhetesInnerAcesso(InnerAtual);
            }
            else
            {
                ColetarBilhetes(InnerAtual);
            }
        }

        private void ColetarBilhetes(Inner InnerAtual)
        {
            try
            {
                // Up to three read attempts per call, stopping at the first success, so at most
                // one ticket is stored per sweep and the machine returns here on the next sweep
                // until reads fail.
                Int32 contbil = 3;
                Bilhete Bilhete = new Bilhete();
                Int32 Ret = -1;
                do
                {
                    Ret = -1;
                    IniciarBilhete(Bilhete);
                    string strCartao = "";
                    int i = 0;
                    // CountFail and CountRepeatPingOnline are cleared on every attempt, whether
                    // the read succeeds or not.
                    InnerAtual.CountFail = 0;
                    InnerAtual.CountRepeatPingOnline = 0;

                    Ret = EasyInner.ColetarBilhete(InnerAtual.Numero, ref Bilhete.Tipo, ref Bilhete.Dia, ref Bilhete.Mes, ref Bilhete.Ano, ref Bilhete.Hora, ref Bilhete.Minuto, Bilhete.Cartao);
                    if (Ret == 0)
                    {
                        strCartao = "";
                        // The card text goes through Utils.Sonumeros and Utils.RemoveZerosEsquerda
                        // and is written back to Bilhete.Cartao before being cut to Qtddigcartao
                        // characters below.
                        strCartao = Bilhete.Cartao.ToString();
                        strCartao = Utils.Sonumeros(strCartao);
                        strCartao = Utils.RemoveZerosEsquerda(strCartao.ToString());
                        Bilhete.Cartao = new StringBuilder();
                        Bilhete.Cartao.Append(strCartao);
                        strCartao = "";
                        // Tickets come back with hour and minute only, so the seconds are made up:
                        // a new minute resets Segundos to 0 and each stored ticket adds one. Three
                        // tickets at 10:15 get 00, 01 and 02, and the next one at 10:16 gets 00
                        // again.
                        if (InnerAtual.Minuto != Bilhete.Minuto)
                        {
                            InnerAtual.Minuto = Bilhete.Minuto;
                            InnerAtual.Segundos = 0;
                        }
                        // Keeps the first Qtddigcartao characters, or the whole card when it is
                        // shorter: "1234567" with 4 digits gives "1234".
                        if (Bilhete.Cartao.Length > InnerAtual.Qtddigcartao)
                        {
                            i = 0;
                            for (; i < InnerAtual.Qtddigcartao; i++)
                            {
                                strCartao = strCartao + Convert.ToString(Convert.ToChar(Bilhete.Cartao[i]));
                            }
                        }
                        else
                        {
                            i = 0;
                            for (; i < Bilhete.Cartao.Length; i++)
                            {
                                strCartao = strCartao + Convert.ToString(Convert.ToChar(Bilhete.Cartao[i]));
                            }
                        }

                        RegistrarBilheteOffLine(InnerAtual, 0, Bilhete.Tipo, Bilhete.Dia, Bilhete.Mes, Bilhete.Ano, Bilhete.Hora, Bilhete.Minuto, (byte)InnerAtual.Segundos, strCartao);
                        AdicionarSegundos(InnerAtual);
                        InnerAtual.TempoColeta = DateTime.Now;
                    }
                    Pausa(10);
                    contbil--;

                } while ((contbil > 0 && Ret != 0));
                // After three failed reads the inner stays in collection until more than 5 s have
                // passed since the last stored ticket, or since DefinirEstadoColeta, and then goes
                // on to send the offline configuration.
                if (Ret != 0)
                {
                    if (Math.Abs(DateTime.Now.Subtract(InnerAtual.TempoColeta).TotalSeconds) > 5)
                    {
                        InnerAtual.EstadoAtual = EstadosInner.ESTADO_ENVIAR_CFG_OFFLINE;
                    }
                }
            }
            catch (Exception e)
            {
                msg.Exec = "Erro:" + e.Message;
                EnviaEvento();
            }

        }

        /// <summary>
        /// Collects one ticket per call for access-type inners against the count
        /// ESTADO_VERIFICAR_QUANTIDADE_BILHETES_OFF stored; card cleanup, made-up seconds and
        /// truncation follow the same rules as ColetarBilhetes through the helper methods.
        /// </summary>
        private void ColetarBilhetesInnerAcesso(Inner InnerAtual)
        {
            try
            {
                Bilhete Bilhete = new Bilhete();
                Int32 Ret = -1;
                IniciarBilhete(Bilhete);                
                string strCartao = "";

                Ret = EasyInner.ColetarBilhete(InnerAtual.Numero, ref Bilhete.Tipo, ref Bilhete.Dia, ref Bilhete.Mes, ref Bilhete.Ano, ref Bilhete.Hora, ref Bilhete.Minuto, Bilhete.Cartao);
                if (Ret == 0)
                {
                    strCartao = "";
                    strCartao = Bilhete.Cartao.ToString();
                    strCartao = Utils.Sonumeros(strCartao);
                    strCartao = Utils.RemoveZerosEsquerda(strCartao.ToString());
                    Bilhete.Cartao = new StringBuilder();
                    Bilhete.Cartao.Append(strCartao);
                    strCartao = "";
                    // LimparSegundos runs before FormatarCartao and RegistrarBilheteOffLine so the
                    // ticket uses the seconds counter of its own minute.
                    LimparSegundos(InnerAtual, Bilhete);                        
                    FormatarCartao(InnerAtual, Bilhete, ref strCartao);

                    RegistrarBilheteOffLine(InnerAtual, 0, Bilhete.Tipo, Bilhete.Dia, Bilhete.Mes, Bilhete.Ano, Bilhete.Hora, Bilhete.Minuto, (byte)InnerAtual.Segundos, strCartao);
                    AdicionarSegundos(InnerAtual);
                    InnerAtual.TempoColeta = DateTime.Now;                    
                    InnerAtual.BilhetesParaColetar -= 1;
                    // Tentativas counts returns to the count check without a ticket in between; a
                    // stored ticket clears it.
                    InnerAtual.Tentativas = 0;
                }
                else
                {                    
                    // Once the expected count is used up or nothing came for 5 s, the inner asks
                    // the device for its count again, and that state moves on to the offline
                    // configuration when the count is 0. The twelfth such return without a ticket
                    // in between goes to ESTADO_RECONECTAR instead.
                    if (InnerAtual.BilhetesParaColetar == 0 || Math.Abs(DateTime.Now.Subtract(InnerAtual.TempoColeta).TotalSeconds) > 5)
                    {
                        InnerAtual.EstadoAtual = EstadosInner.ESTADO_VERIFICAR_QUANTIDADE_BILHETES;
                        InnerAtual.Tentativas++;
                        if (InnerAtual.Tentativas > 11)
                        {
                            InnerAtual.EstadoAtual = EstadosInner.ESTADO_RECONECTAR;
                            InnerAtual.Tentativas = 0;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                msg.Exec = "Erro:" + e.Message;
                EnviaEvento();
            }
        }

        /// <summary>
        /// Wraps 59 back to 0, so a 61st ticket in the same minute reuses second 00.
        /// </summary>
        private static void AdicionarSegundos(Inner InnerAtual)
        {
            if (InnerAtual.Segundos == 59)
                InnerAtual.Segundos = 0;
            else
                InnerAtual.Segundos += 1;
        }
        

        /// <summary>
        /// Resets the made-up seconds when the ticket's minute differs from the last minute seen;
        /// tickets in the same minute keep counting up.
        /// </summary>
        private static void LimparSegundos(Inner InnerAtual, Bilhete Bilhete)
        {
            if (InnerAtual.Minuto != Bilhete.Minuto)
            {
                InnerAtual.Minuto = Bilhete.Minuto;
                InnerAtual.Segundos = 0;
            }
        }       
        

        /// <summary>
        /// Appends to the ref string instead of replacing it, so callers pass an empty string; it
        /// keeps the first Qtddigcartao characters of Bilhete.Cartao, or all of them when shorter.
        /// </summary>
        private static void FormatarCartao(Inner InnerAtual, Bilhete Bilhete, ref string strCartao)
        {
            int i = 0;
            if (Bilhete.Cartao.Length > InnerAtual.Qtddigcartao)
            {
                i = 0;
                for (; i < InnerAtual.Qtddigcartao; i++)
                {
                    strCartao = strCartao + Convert.ToString(Convert.ToChar(Bilhete.Cartao[i]));
                }
            }
            else
            {
                i = 0;
                for (; i < Bilhete.Cartao.Length; i++)
                {
                    strCartao = strCartao + Convert.ToString(Convert.ToChar(Bilhete.Cartao[i]));
                }
            }
        }
              

        /// <summary>
        /// Same cleanup as the inline code in the collection methods: Utils.Sonumeros, then
        /// Utils.RemoveZerosEsquerda, written back into a new StringBuilder and returned; the
        /// incoming strCartao value is ignored.
        /// </summary>
        private static string CarregarCartaoBilhete(Bilhete Bilhete, string strCartao)
        {
            strCartao = "";
            strCartao = Bilhete.Cartao.ToString();
            strCartao = Utils.Sonumeros(strCartao);
            strCartao = Utils.RemoveZerosEsquerda(strCartao.ToString());
            Bilhete.Cartao = new StringBuilder();
            Bilhete.Cartao.Append(strCartao);
            return strCartao;
        }

        /// <summary>
        /// Clears every field ColetarBilhete fills and gives Cartao a new empty StringBuilder for
        /// the call to write the card into.
        /// </summary>
        private static void IniciarBilhete(Bilhete Bilhete)
        {
            Bilhete.Ano = 0;
            Bilhete.Cartao = null;
            Bilhete.Cartao = new StringBuilder();
            Bilhete.Dia = 0;
            Bilhete.Hora = 0;
            Bilhete.Mes = 0;
            Bilhete.Minuto = 0;
            Bilhete.Tipo = 0;
        }

        private void ESTADO_ENVIAR_CFG_ONLINE(Inner InnerAtual)
        {
            {
                try
                {
                    msg.LimparMensagem();
                    msg.Numero = InnerAtual.Numero.ToString();
                    msg.Status = EstadosInner.ESTADO_ENVIAR_CFG_ONLINE;
                    EnviaEvento();

                    int Ret = -1;

                    // Builds the online configuration the same way as ESTADO_ENVIAR_CFG_OFFLINE,
                    // then adds the online-only date/time and keypad settings before a single
                    // EnviarConfiguracoes call.
                    EasyInner.ConfigurarInnerOnLine();


                    EnviaConfigLeitor(InnerAtual);

                    if (InnerAtual.Leitor1 == 9)
                    {
                        EasyInner.InserirQuantidadeDigitoVariavel(2);
                        EasyInner.InserirQuantidadeDigitoVariavel(4);
                        EasyInner.InserirQuantidadeDigitoVariavel(6);
                        EasyInner.InserirQuantidadeDigitoVariavel(8);
                        EasyInner.InserirQuantidadeDigitoVariavel(10);
                        EasyInner.HabilitarCriptografia(2);
                    }
                    else
                    {
                        EasyInner.InserirQuantidadeDigitoVariavel(0);
                        EasyInner.HabilitarCriptografia(0);
                    }
                    EasyInner.HabilitarTeclado(Convert.ToByte(InnerAtual.Habilitateclado), 0);
                    EasyInner.ConfigurarLeitor1((byte)InnerAtual.OperacaoLeitor1);

                    EasyInner.ConfigurarAcionamento1((byte)InnerAtual.Acionamento1, (byte)InnerAtual.Tempoacionamento);

                    if (InnerAtual.Biometrico)
                    {
                        EasyInner.DefinirFuncaoDefaultSensorBiometria((byte)InnerAtual.DefaultSensorBio);

                        if (InnerAtual.Permitecadastramento)
                        {
                            EasyInner.CartaoMasterLiberaAcesso(1);
                            EasyInner.PermitirCadastroInnerBioVerid(1);
                            EasyInner.DefinirNumeroCartaoMaster(InnerAtual.Cartaomaster);
                        }
                        else
                        {
                            EasyInner.CartaoMasterLiberaAcesso(0);
                            EasyInner.PermitirCadastroInnerBioVerid(0);
                            EasyInner.DefinirNumeroCartaoMaster("0");
                        }

                        EasyInner.ConfigurarBioVariavel((InnerAtual.TipoBiometria == 2 || InnerAtual.TipoBiometria == 3) ? 1 : 0);

                    }
                    // Passes 0 when cards have more than 14 digits and 1 otherwise; ESTADO_POLLING
                    // uses the same 14-digit limit to decide whether to compare the received time
                    // with the PC clock.
                    EasyInner.ReceberDataHoraDadosOnLine(Convert.ToByte(InnerAtual.Qtddigcartao > 14 ? 0 : 1));
                    EasyInner.DefinirConfiguracaoTecladoOnLine((byte)InnerAtual.Qtddigcartao, 1, 10, 17);
                    EasyInner.ConfigurarAcionamento1((byte)InnerAtual.Acionamento1, (byte)InnerAtual.Tempoacionamento);

                    Ret = EasyInner.EnviarConfiguracoes(InnerAtual.Numero);                    
                    if (Ret == 0)
                    {
                        // Biometric inners check the fingerprint board next, which is also where
                        // objBiometria is created; others go straight to setting the clock. The
                        // fifth failure in a row returns to ESTADO_CONECTAR.
                        if (InnerAtual.Biometrico)
                        {
                            InnerAtual.EstadoAtual = EstadosInner.ESTADO_VERIFICAR_PLACA_FIM;
                        }
                        else
                        {
                            InnerAtual.EstadoAtual = EstadosInner.ESTADO_ENVIAR_DATA_HORA;
                        }
                        InnerAtual.CountFail = 0;
                    }
                    else
                    {
                        InnerAtual.CountFail++;
                        if (InnerAtual.CountFail > 4)
                        {
                            InnerAtual.EstadoAtual = EstadosInner.ESTADO_CONECTAR;
                            InnerAtual.CountFail = 0;
                        }
                    }
                }
                catch (Exception e)
                {
                    msg.Exec = "Erro:" + e.Message;
                    EnviaEvento();
                }
            }
        }


        private void ESTADO_CONFIGURAR_MUDANCAS_ONLINE_OFFLINE(Inner InnerAtual)
        {
            try
            {
                byte entradas = 0;
                msg.LimparMensagem();
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Status = EstadosInner.ESTADO_CONFIGURAR_MUDANCAS_ONLINE_OFFLINE;
                EnviaEvento();

                int Ret = -1;


                EasyInner.DefinirMensagemPadraoMudancaOffLine(1, InnerAtual.Apresentacaolinha2);
                EasyInner.DefinirMensagemPadraoMudancaOnLine(1, InnerAtual.Apresentacaolinha2);

                // The input mask comes from ControleEntradas, with a biometric variant that also
                // passes ConfirmacaoBio as 1 or 0.
                if (InnerAtual.Biometrico)
                {
                    entradas = PriraRix.Negocios.OnLine.ControleEntradas.ConfigurarEntradasONOFFBIO(InnerAtual);

                    EasyInner.DefinirEntradasMudancaOffLineComBiometria(Convert.ToByte(InnerAtual.Habilitateclado), entradas, 0, (byte)(InnerAtual.ConfirmacaoBio ? 1 : 0),1);

                }
                else
                {
                    entradas = PriraRix.Negocios.OnLine.ControleEntradas.ConfigurarEntradasONOFF(InnerAtual);
                    EasyInner.DefinirEntradasMudancaOffLine(Convert.ToByte(InnerAtual.Habilitateclado), entradas,0,0);
                }
                EasyInner.HabilitarMudancaOnLineOffLine(2, 20);

                // Success goes on to the offline entry and exit messages; the fifth failure in a
                // row returns to ESTADO_CONECTAR with CountFail cleared.
                Ret = EasyInner.EnviarConfiguracoesMudancaAutomaticaOnLineOffLine(InnerAtual.Numero);
                if (Ret == 0)
                {
                    InnerAtual.EstadoAtual = EstadosInner.ESTADO_ENVIAR_MSG_OFF_CATRACA;
                    InnerAtual.CountFail = 0;
                }
                else
                {
                    InnerAtual.CountFail++;
                    if (InnerAtual.CountFail > 4)
                    {
                        InnerAtual.EstadoAtual = EstadosInner.ESTADO_CONECTAR;
                        InnerAtual.CountFail = 0;
                    }
                }
            }
            catch (Exception e)
            {
                msg.Exec = "Erro:" + e.Message;
                EnviaEvento();
            }
        }

        private void ESTADO_VERIFICAR_PLACAFIM(Inner InnerAtual)
        {
            try
            {
                // A new Biometria is made on every call and stored in the shared objBiometria
                // field that the polling and enrollment states use later.
                objBiometria = new Biometria();
                objBiometria.ObjInner = InnerAtual;
                {
                    int Ret = -1;
                    int PlacaFim5 = 0;
                    // Moves on once verificaFIM returns 0, or after the 102nd failure without it,
                    // so a board that never answers only delays the inner; in that case CountFail
                    // keeps its count.
                    Ret = objBiometria.verificaFIM(ref InnerAtual, PlacaFim5);
                    if (Ret == 0)
                    {
                        InnerAtual.EstadoAtual = EstadosInner.ESTADO_ENVIAR_DATA_HORA;
                        InnerAtual.CountFail = 0;
                    }
                    else
                    {
                        InnerAtual.CountFail++;
                        if (InnerAtual.CountFail > 101)
                        {
                            InnerAtual.EstadoAtual = EstadosInner.ESTADO_ENVIAR_DATA_HORA;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                msg.Exec = "Erro:" + e.Message + e.StackTrace;
                EnviaEvento();

            }
        }

        private void ESTADO_ENVIAR_DATA_HORA(Inner InnerAtual)
        {
            {
                try
                {
                    msg.LimparMensagem();
                    msg.Numero = InnerAtual.Numero.ToString();
                    msg.Status = EstadosInner.ESTADO_ENVIAR_DATA_HORA;
                    EnviaEvento();

                    int Ret = -1;
                    // Drops the sub-second part and sends a two-digit year, e.g. 2025 becomes 25.
                    DateTime Agora = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                    Ret = EasyInner.EnviarRelogio(InnerAtual.Numero, (byte)Agora.Day, (byte)Agora.Month, Convert.ToByte(Agora.Year.ToString().Substring(2, 2)), (byte)Agora.Hour, (byte)Agora.Minute, (byte)Agora.Second);
                    if (Ret == 0)
                    {
                        // Clears the flag VerificarDataHora sets, so the clock is resent only
                        // after a new drift is seen.
                        InnerAtual.AtualizarDataHora = false;
                        InnerAtual.EstadoAtual = EstadosInner.ESTADO_ENVIAR_MSG_PADRAO;
                        InnerAtual.CountFail = 0;
                    }
                    else
                    {
                        InnerAtual.CountFail++;
                        if (InnerAtual.CountFail > 4)
                        {
                            InnerAtual.CountFail = 0;
                            InnerAtual.EstadoAtual = EstadosInner.ESTADO_CONECTAR;
                        }
                    }
                }
                catch (Exception e)
                {
                    msg.Exec = "Erro:" + e.Message;
                    EnviaEvento();
                }
            }
        }

        private void ESTADO_ENVIAR_MSG_PADRAO(Inner InnerAtual)
        {
            {
                try
                {

                    msg.LimparMensagem();
                    msg.Numero = InnerAtual.Numero.ToString();
                    msg.Status = EstadosInner.ESTADO_ENVIAR_MSG_PADRAO;
                    EnviaEvento();

                    int Ret = -1;
                    if (InnerAtual.Apresentacaodiasemana)
                    {
                        string str = "";
                        if (InnerAtual.Apresentacaolinha1 != "")
                        {
                            str = Utils.VerificaNulo(InnerAtual.Apresentacaolinha1).PadRight(16, ' ') + diaDaSemanaDDD(Utils.VerificaNulo(InnerAtual.Apresentacaolinha2));
                        }
                        else
                        {
                            str = diaDaSemanaDDD(Utils.VerificaNulo(InnerAtual.Apresentacaolinha2));
                        }
                        Ret = EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, Convert.ToByte(InnerAtual.Apresentacaodatahora), str);
                    }
                    else
                    {
                        if (InnerAtual.Apresentacaodatahora)
                        {
                            Ret= EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, Convert.ToByte(InnerAtual.Apresentacaodatahora), Utils.VerificaNulo(InnerAtual.Apresentacaolinha2));
                        }
                        else
                        {
                            Ret = EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, Convert.ToByte(InnerAtual.Apresentacaodatahora), Utils.VerificaNulo(InnerAtual.Apresentacaolinha1).PadRight(16, ' ') + Utils.VerificaNulo(InnerAtual.Apresentacaolinha2).PadRight(16, ' '));
                        }
                        
                    }
                    // Success goes on to the online input setup, so every return to the standard
                    // message also resends that setup before polling resumes. The twelfth failure
                    // in a row returns to ESTADO_CONECTAR.
                    if (Ret == 0)
                    {
                        InnerAtual.EstadoAtual = EstadosInner.ESTADO_CONFIGURAR_ENTRADAS_ONLINE;
                        InnerAtual.CountFail = 0;
                        EnviaEvento();
                    }
                    else
                    {
                        InnerAtual.CountFail++;
                        if (InnerAtual.CountFail > 11)
                        {
                            InnerAtual.EstadoAtual = EstadosInner.ESTADO_CONECTAR;
                            InnerAtual.CountFail = 0;
                        }
                    }
                }
                catch (Exception e)
                {
                    msg.Exec = "Erro:" + e.Message + e.StackTrace;
                    // Raises the event directly rather than through EnviaEvento, so msg is not
                    // replaced and the error text stays on it.
                    if (OnNotificaEvento != null)
                    {
                        OnUpdateLabelEventArgs arg = new OnUpdateLabelEventArgs(msg);
                        OnNotificaEvento(null, arg);
                    }
                }
            }
        }


        private void ESTADO_CONFIGURAR_ENTRADAS_ONLINE(Inner InnerAtual)
        {
            try
            {
                msg.LimparMensagem();
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Status = EstadosInner.ESTADO_CONFIGURAR_ENTRADAS_ONLINE;
                EnviaEvento();

                int Ret = -1;
                byte entradas = 0;
                
                #region Biometria
                // The input mask comes from ControleEntradas by biometric and keypad settings; a
                // plain card inner uses one of two fixed values chosen by Sentido.
                if (InnerAtual.Biometrico)
                {
                    if (InnerAtual.Habilitateclado)
                    {
                        entradas = PriraRix.Negocios.OnLine.ControleEntradas.ConfigurarEntradaBioTeclado(InnerAtual);
                    }
                    else
                    {
                        entradas = PriraRix.Negocios.OnLine.ControleEntradas.ConfigurarEntradasBio(InnerAtual);
                    }
                }
                else
                {
                    if (InnerAtual.Habilitateclado)
                    {
                        entradas = PriraRix.Negocios.OnLine.ControleEntradas.ConfigurarEntradasTeclado(InnerAtual);
                    }
                    else
                    {
                        entradas = InnerAtual.Sentido == 0 ? (byte)130 : (byte)136;
                    }
                }
                #endregion
                Ret = EasyInner.EnviarFormasEntradasOnLine(InnerAtual.Numero, (byte)InnerAtual.Qtddigcartao, 1, entradas, 15, 17);
                if (Ret == 0)
                {
                    InnerAtual.CountFail = 0;
                    // Entering polling is announced with an empty Descricao.
                    InnerAtual.EstadoAtual = EstadosInner.ESTADO_POLLING;
                    msg.LimparMensagem();
                    msg.Status = EstadosInner.ESTADO_POLLING;
                    msg.Descricao = "";
                    EnviaEvento();
                }
                else
                {
                    InnerAtual.CountFail++;
                    if (InnerAtual.CountFail > 11)
                    {
                        InnerAtual.EstadoAtual = EstadosInner.ESTADO_CONECTAR;
                        InnerAtual.CountFail = 0;
                    }
                }
            }
            catch (Exception e)
            {
                msg.Exec = "Erro:" + e.Message + e.StackTrace;
                EnviaEvento();
            }
        }

        private void ESTADO_POLLING(Inner InnerAtual)
        {
            try
            {


                int Ret = -1;

                byte Origem = 0, Complemento = 0;
                byte Dia = 0, Mes = 0, Ano = 0, Hora = 0, Minuto = 0, Segundo = 0;
                StringBuilder Cartao = new StringBuilder();

                // A 0 return is handled as an event received; its values go into
                // InnerAtual.BilheteOnline, which ESTADO_VALIDAR_ACESSO, ProcessarBilheteGiro and
                // RegistrarBilheteOnLine read later.
                Ret = EasyInner.ReceberDadosOnLine(InnerAtual.Numero, ref Origem, ref Complemento, Cartao, ref Dia, ref Mes, ref Ano, ref Hora, ref Minuto, ref Segundo);
                if (Ret == 0)
                {
                    InnerAtual.BilheteOnline.Origem = Origem;
                    InnerAtual.BilheteOnline.Complemento = Complemento;
                    InnerAtual.BilheteOnline.Dia = Dia;
                    InnerAtual.BilheteOnline.Mes = Mes;
                    InnerAtual.BilheteOnline.Ano = Ano;
                    InnerAtual.BilheteOnline.Hora = Hora;
                    InnerAtual.BilheteOnline.Minuto = Minuto;
                    InnerAtual.BilheteOnline.Segundo = Segundo;
                    InnerAtual.BilheteOnline.Cartao = Cartao;

                    // An event with origin 'A' or '*', or with complement 'B', 'C' or '#', that
                    // carries no card only redisplays the standard message; the byte fields are
                    // compared with the characters' codes.
                    if ((InnerAtual.BilheteOnline.Origem == 'A' || InnerAtual.BilheteOnline.Origem == '*' || InnerAtual.BilheteOnline.Complemento == 'B' || InnerAtual.BilheteOnline.Complemento == 'C' || InnerAtual.BilheteOnline.Complemento == '#') && InnerAtual.BilheteOnline.Cartao.ToString() == "")
                    {
                        InnerAtual.EstadoAtual = EstadosInner.ESTADO_ENVIAR_MSG_PADRAO;
                        return;
                    }

                    // Origin 13 is ignored and the inner stays in polling.
                    if (InnerAtual.BilheteOnline.Origem == 13)
                    {
                        return;
                    }

                    // Only for cards of up to 14 digits, matching the date/time flag sent in
                    // ESTADO_ENVIAR_CFG_ONLINE.
                    if (InnerAtual.Qtddigcartao <= 14)
                    {
                        VerificarDataHora(InnerAtual);
                    }

                    // A year of 255 is replaced by the PC date and time, all six fields together.
                    if (InnerAtual.BilheteOnline.Ano == 255)
                    {
                        InnerAtual.BilheteOnline.Dia = (byte)DateTime.Now.Day;
                        InnerAtual.BilheteOnline.Mes = (byte)DateTime.Now.Month;
                        InnerAtual.BilheteOnline.Ano = Convert.ToByte(DateTime.Now.Year.ToString().Substring(2));
                        InnerAtual.BilheteOnline.Hora = (byte)DateTime.Now.Hour;
                        InnerAtual.BilheteOnline.Minuto = (byte)DateTime.Now.Minute;
                        InnerAtual.BilheteOnline.Segundo = (byte)DateTime.Now.Second;
                    }

                    // An empty result keeps ESTADO_VERIFICAR_PLACA_FIM when
                    // ProcessarCartaoRecebido set it, and otherwise redisplays the standard
                    // message.
                    InnerAtual.CartaoProcessado = ProcessarCartaoRecebido(InnerAtual);

                    if (InnerAtual.CartaoProcessado != "")
                        InnerAtual.EstadoAtual = EstadosInner.ESTADO_VALIDAR_ACESSO;
                    else if (InnerAtual.EstadoAtual != EstadosInner.ESTADO_VERIFICAR_PLACA_FIM)
                        InnerAtual.EstadoAtual = EstadosInner.ESTADO_ENVIAR_MSG_PADRAO;

                    
                }
                else
                {
                    // No event: more than 5 s after the last good ping (TempoAguarde) the inner
                    // pings, with polling saved as the state to return to. Within that window a
                    // biometric inner checks for pending enrollments in ESTADO_ENVIAR_PESSOA_ON,
                    // which comes back to polling when there are none.
                    if (Math.Abs(DateTime.Now.Subtract(InnerAtual.TempoAguarde).TotalSeconds) > 5)
                    {
                        InnerAtual.EstadoAterior = InnerAtual.EstadoAtual;
                        InnerAtual.EstadoAtual = EstadosInner.ESTADO_PING_ONLINE;
                    }
                    else
                    {
                        if (InnerAtual.Biometrico)
                        {
                            InnerAtual.EstadoAtual = EstadosInner.ESTADO_ENVIAR_PESSOA_ON;
                            objBiometria.ObjInner = InnerAtual;
                        }
                        InnerAtual.TemporizadorErroComSerial = DateTime.MinValue;
                    }
                }

            }
            catch (Exception e)
            {
                msg.Exec = "Erro:" + e.Message + e.StackTrace;
                EnviaEvento();
                // An exception here forces a reconnect and is also logged through Utils.Erro.
                InnerAtual.EstadoAtual = EstadosInner.ESTADO_RECONECTAR;
                PriraRix.Utils.Erro(e.Message, e.StackTrace, this.GetType().Name.ToString());
            }
        }

        private string ProcessarCartaoRecebido(Inner InnerAtual)
        {
            // Uses at most the first 16 characters, then Utils.Sonumeros and FormatarCartao. A
            // result shorter than Qtddigcartao with complement 255 returns empty and moves the
            // inner to ESTADO_VERIFICAR_PLACA_FIM instead of validating.
            string strCartao = InnerAtual.BilheteOnline.Cartao.Length > 16 ? InnerAtual.BilheteOnline.Cartao.ToString().Substring(0, 16) : InnerAtual.BilheteOnline.Cartao.ToString();
            strCartao = Utils.Sonumeros(strCartao);
            strCartao = FormatarCartao(InnerAtual, strCartao);
            if (strCartao.Length < Convert.ToInt32(InnerAtual.Qtddigcartao) && InnerAtual.BilheteOnline.Complemento == 255)
            {
                InnerAtual.EstadoAtual = InnerAtual.EstadoAtual = EstadosInner.ESTADO_VERIFICAR_PLACA_FIM;
                return "";
            }
            return strCartao;
        }

        private string FormatarCartao(Inner InnerAtual, string CartaoRecebido)
        {
            int i = 0;
            StringBuilder strCartao = new StringBuilder();
            StringBuilder CartaoPacote = new StringBuilder();
            CartaoPacote.Append(Utils.RemoveZerosEsquerda(CartaoRecebido.ToString()));
            // Complement 'B' or 'C', or origin '#', keeps the whole card; any other event is cut
            // to Qtddigcartao characters. Both firmware branches keep the first min(length,
            // Qtddigcartao) characters: "12345678" with 6 digits gives "123456". VersaoFirmware is
            // set in ESTADO_VERIFICAR_VERSAO_FIRMWARE, which the connect sequence passes before
            // polling.
            if (InnerAtual.BilheteOnline.Complemento != 'B' && InnerAtual.BilheteOnline.Complemento != 'C' && InnerAtual.BilheteOnline.Origem != '#')
            {
                #region Cartão antigo
                if (InnerAtual.VersaoFirmware.VersaoAlta < 5)
                {
                    if (CartaoPacote.Length > InnerAtual.Qtddigcartao)
                    {
                        i = 0;
                        for (; i < InnerAtual.Qtddigcartao; i++)
                        {
                            strCartao.Append(Convert.ToString(Convert.ToChar(CartaoPacote[i])));
                        }
                    }
                    else
                    {
                        i = 0;
                        for (; i < CartaoPacote.Length; i++)
                        {
                            strCartao.Append(Convert.ToString(Convert.ToChar(CartaoPacote[i])));
                        }
                    }

                }
                #endregion
                #region Cartão Novo
                else
                {
                    int length = CartaoPacote.Length <= InnerAtual.Qtddigcartao ? CartaoPacote.Length : InnerAtual.Qtddigcartao;
                    i = 0;
                    for (; i < length; i++)
                    {
                        strCartao.Append(Convert.ToString(Convert.ToChar(CartaoPacote[i])));
                    }
                }
                #endregion
            }
            else
            {
                strCartao.Append(Utils.RemoveZerosEsquerda(CartaoPacote.ToString()));
            }
            return strCartao.ToString();
        }

        private void VerificarDataHora(Inner InnerAtual)
        {
            // Both dates use the two-digit year as the year number, e.g. 25. A gap above 5 s, such
            // as 10:00:00 on the device against 10:00:07 on the PC, sets AtualizarDataHora, and
            // the clock is resent after the next turnstile turn.
            DateTime DataRecebida = new DateTime((int)InnerAtual.BilheteOnline.Ano, (int)InnerAtual.BilheteOnline.Mes, (int)InnerAtual.BilheteOnline.Dia, (int)InnerAtual.BilheteOnline.Hora, (int)InnerAtual.BilheteOnline.Minuto, (int)InnerAtual.BilheteOnline.Segundo);
            DateTime DataAtual = new DateTime((DateTime.Now.Year) % 100, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

            TimeSpan tempo = DataRecebida.Subtract(DataAtual);
            if (Math.Abs(tempo.TotalSeconds) > 5)
            {
                InnerAtual.AtualizarDataHora = true;
            }
        }

        /// <summary>
        /// Picks the next state from the person's permission and, for each refusal, writes the
        /// refusal text to the display at once and starts the 2-second message timer. Liberado
        /// leads to ESTADO_ENVIAR_MSG_OK; a status with no case keeps the default ESTADO_POLLING
        /// and sends nothing to the display.
        /// </summary>
        private EstadosInner NotificaAcesso(Inner InnerAtual)
        {
            EstadosInner EstadoProx = EstadosInner.ESTADO_POLLING;
            if (InnerAtual.PessoaAcesso == null || InnerAtual.PessoaAcesso.Cartao == null)
            {
                // With BloqueadoMostrarMotivo the second line names the reason, here NAO EXISTE;
                // without it the configured blocked lines are shown.
                if (InnerAtual.BloqueadoMostrarMotivo)
                {
                    EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 0, Utils.VerificaNulo(InnerAtual.BloqueadoLinha1).PadRight(16, ' ') + "NAO EXISTE".PadRight(16, ' '));
                }
                else
                {
                    if (InnerAtual.BloqueadoLinha2 != null)
                    {

                        EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 0, Utils.VerificaNulo(InnerAtual.BloqueadoLinha1).PadRight(16, ' ') + Utils.VerificaNulo(InnerAtual.BloqueadoLinha2).PadRight(16, ' '));
                    }
                    else
                    {
                        EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 0, Utils.VerificaNulo(InnerAtual.BloqueadoLinha1).PadRight(16, ' ') + "".PadRight(16, ' '));
                    }
                }
                InnerAtual.TempoMensagem = DateTime.Now;
                EstadoProx = EstadosInner.ESTADO_AGUARDA_TEMPO_MENSAGEM;
            }
            else
            {
                // The photo goes into the shared msg, which ESTADO_VALIDAR_ACESSO sends after this
                // returns.
                msg.Foto = InnerAtual.PessoaAcesso.Foto;
                switch (InnerAtual.PessoaAcesso.StatusPermissao)
                {
                    case EasyInnerSDK.Entity.Enumeradores.StatusPessoasPemissaoAcesso.Liberado:
                        EstadoProx = EstadosInner.ESTADO_ENVIAR_MSG_OK;
                        
                        break;
                    case EasyInnerSDK.Entity.Enumeradores.StatusPessoasPemissaoAcesso.Bloqueado:
                        if (InnerAtual.BloqueadoMostrarMotivo)
                        {
                            EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 0, Utils.VerificaNulo(InnerAtual.BloqueadoLinha1).PadRight(16, ' ') + "SISTEMA".PadRight(16, ' '));
                        }
                        else
                        {
                            EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 0, Utils.VerificaNulo(InnerAtual.BloqueadoLinha1).PadRight(16, ' ') + Utils.VerificaNulo(InnerAtual.BloqueadoLinha2).PadRight(16, ' '));
                        }
                        InnerAtual.TempoMensagem = DateTime.Now;
                        EstadoProx = EstadosInner.ESTADO_AGUARDA_TEMPO_MENSAGEM;
                        break;
                    case EasyInnerSDK.Entity.Enumeradores.StatusPessoasPemissaoAcesso.BloqueadoPorCredito:
                        if (InnerAtual.BloqueadoMostrarMotivo)
                        {
                            EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 0, Utils.VerificaNulo(InnerAtual.BloqueadoLinha1).PadRight(16, ' ') + "SEM CREDITOS".PadRight(16, ' '));
                        }
                        else
                        {
                            EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 0, Utils.VerificaNulo(InnerAtual.BloqueadoLinha1).PadRight(16, ' ') + Utils.VerificaNulo(InnerAtual.BloqueadoLinha2).PadRight(16, ' '));
                        }
                        InnerAtual.TempoMensagem = DateTime.Now;
                        EstadoProx = EstadosInner.ESTADO_AGUARDA_TEMPO_MENSAGEM;
                        break;
                    case EasyInnerSDK.Entity.Enumeradores.StatusPessoasPemissaoAcesso.BloqueadoPorHorario:
                        if (InnerAtual.BloqueadoMostrarMotivo)
                        {
                            EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 0, Utils.VerificaNulo(InnerAtual.BloqueadoLinha1).PadRight(16, ' ') + "HORARIO".PadRight(16, ' '));
                        }
                        else
                        {
                            EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 0, Utils.VerificaNulo(InnerAtual.BloqueadoLinha1).PadRight(16, ' ') + Utils.VerificaNulo(InnerAtual.BloqueadoLinha2).PadRight(16, ' '));
                        }
                        InnerAtual.TempoMensagem = DateTime.Now;
                        EstadoProx = EstadosInner.ESTADO_AGUARDA_TEMPO_MENSAGEM;
                        break;
                    case EasyInnerSDK.Entity.Enumeradores.StatusPessoasPemissaoAcesso.BloqueadoPorInner:
                        if (InnerAtual.BloqueadoMostrarMotivo)
                        {
                            EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 0, Utils.VerificaNulo(InnerAtual.BloqueadoLinha1).PadRight(16, ' ') + "Catraca".PadRight(16, ' '));
                        }
                        else
                        {
                            EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 0, Utils.VerificaNulo(InnerAtual.BloqueadoLinha1).PadRight(16, ' ') + Utils.VerificaNulo(InnerAtual.BloqueadoLinha2).PadRight(16, ' '));
                        }
                        InnerAtual.TempoMensagem = DateTime.Now;
                        EstadoProx = EstadosInner.ESTADO_AGUARDA_TEMPO_MENSAGEM;
                        break;
                    case EasyInnerSDK.Entity.Enumeradores.StatusPessoasPemissaoAcesso.BloqueadoPorPeriodo:
                        if (InnerAtual.BloqueadoMostrarMotivo)
                        {
                            EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 0, Utils.VerificaNulo(InnerAtual.BloqueadoLinha1).PadRight(16, ' ') + "PERIODO".PadRight(16, ' '));
                        }
                        else
                        {
                            EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 0, Utils.VerificaNulo(InnerAtual.BloqueadoLinha1).PadRight(16, ' ') + Utils.VerificaNulo(InnerAtual.BloqueadoLinha2).PadRight(16, ' '));
                        }
                        InnerAtual.TempoMensagem = DateTime.Now;
                        EstadoProx = EstadosInner.ESTADO_AGUARDA_TEMPO_MENSAGEM;
                        break;
                    case EasyInnerSDK.Entity.Enumeradores.StatusPessoasPemissaoAcesso.BloqueadoPorAcessosDia:
                        if (InnerAtual.BloqueadoMostrarMotivo)
                        {
                            EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 0, Utils.VerificaNulo(InnerAtual.BloqueadoLinha1).PadRight(16, ' ') + "LIMITE DIARIO".PadRight(16, ' '));
                        }
                        else
                        {
                            EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 0, Utils.VerificaNulo(InnerAtual.BloqueadoLinha1).PadRight(16, ' ') + Utils.VerificaNulo(InnerAtual.BloqueadoLinha2).PadRight(16, ' '));
                        }
                        InnerAtual.TempoMensagem = DateTime.Now;
                        EstadoProx = EstadosInner.ESTADO_AGUARDA_TEMPO_MENSAGEM;
                        break;
                    default:
                        break;
                }
            }
            return EstadoProx;
        }

        private void ESTADO_ENVIAR_MSG_OK(Inner InnerAtual)
        {
            try
            {
                msg.LimparMensagem();
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Status = EstadosInner.ESTADO_ENVIAR_MSG_OK;
                EnviaEvento();

                int Ret = -1;

                // The flag is set and cleared in the same call, so it is false after every pass
                // and the message goes out each time this state runs.
                if (!InnerAtual.FlagMensagemTemporizada)
                {
                    if (InnerAtual.PessoaAcesso != null)
                    {
                        if (InnerAtual.LiberadoCartaoNome)
                        {
                            if (InnerAtual.PessoaAcesso.NomeDysplay.ToString() != "")
                            {
                                Ret = EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 0, Utils.VerificaNulo(InnerAtual.LiberadoLinha1).PadRight(16, ' ') + Utils.VerificaNulo(InnerAtual.PessoaAcesso.NomeDysplay).PadRight(16, ' '));
                            }
                            else
                            {
                                Ret = EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 0, Utils.VerificaNulo(InnerAtual.LiberadoLinha1).PadRight(16, ' ') + Utils.VerificaNulo(InnerAtual.PessoaAcesso.Cartao).PadRight(16, ' '));
                            }
                                
                        }
                        else
                        {
                            Ret = EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 0, Utils.VerificaNulo(InnerAtual.LiberadoLinha1).PadRight(16, ' ') + Utils.VerificaNulo(InnerAtual.LiberadoLinha2).PadRight(16, ' '));
                            
                        }
                    }
                    InnerAtual.FlagMensagemTemporizada = true;
                }

                // Always moves on to releasing the turnstile, even when no person is set and
                // nothing was shown.
                InnerAtual.EstadoAtual = EstadosInner.ESTADO_LIBERA_GIRO_CATRACA;
                InnerAtual.FlagMensagemTemporizada = false;
            }
            catch (Exception e)
            {
                msg.Exec = "Erro:" + e.Message + e.StackTrace;
                EnviaEvento();
            }
        }

        private void ESTADO_ENVIAR_MSG_ACESSO_LIBERADO(Inner InnerAtual)
        {
            {
                try
                {
                    int Ret = -1;

                    #region Passa apenas entre 1.5 e 2 segundos essa mensagem e o led verde fica ligado até ser desligado.
                    // Only a manual release (LiberacaoManual.Liberar, set by LiberarCatraca) shows
                    // the text; either way the next state releases the turnstile.
                    if (!InnerAtual.FlagMensagemTemporizada)
                    {
                        if (InnerAtual.LiberacaoManual == Entity.Enumeradores.LiberacaoManual.Liberar)
                        {
                            Ret = EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 1, "Acesso liberado");
                        }
                        InnerAtual.FlagMensagemTemporizada = true;
                    }
                    #endregion
                    InnerAtual.EstadoAtual = EstadosInner.ESTADO_LIBERA_GIRO_CATRACA;
                    InnerAtual.FlagMensagemTemporizada = false;
                }
                catch (Exception e)
                {
                    msg.Exec = "Erro:" + e.Message;
                    EnviaEvento();
                }
            }
        }

        private void ESTADO_ENVIAR_LISTA_OFFLINE(Inner InnerAtual)
        {
            {
                try
                {
                    int Ret = -1;
                    // The list is staged and sent again on each retry; failures retry until 5 s
                    // after TempoAguarde, set when the offline configuration succeeded, and then
                    // reconnect.
                    MontarLista(InnerAtual);
                    Ret = EasyInner.EnviarListaAcesso(InnerAtual.Numero);

                    if (Ret == 0)
                    {
                        // With ConfirmacaoBio the list of people without fingerprints goes next;
                        // otherwise the online/offline switch settings.
                        if (InnerAtual.ConfirmacaoBio)
                        {
                            InnerAtual.EstadoAtual = EstadosInner.ESTADO_ENVIAR_LISTA_SEM_BIO;
                        }
                        else
                        {
                            InnerAtual.EstadoAtual = EstadosInner.ESTADO_CONFIGURAR_MUDANCAS_ONLINE_OFFLINE;
                        }
                    }
                    else
                    {
                        if (Math.Abs(DateTime.Now.Subtract(InnerAtual.TempoAguarde).TotalSeconds) > 5)
                        {
                            InnerAtual.EstadoAtual = EstadosInner.ESTADO_RECONECTAR;
                        }
                    }
                    InnerAtual.FlagMensagemTemporizada = false;
                }
                catch (Exception e)
                {
                    msg.Exec = "Erro:" + e.Message;
                    EnviaEvento();
                }
            }
        }

        private void ESTADO_LIBERA_GIRO_CATRACA(Inner InnerAtual)
        {
            try
            {
                msg.LimparMensagem();
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Status = EstadosInner.ESTADO_LIBERA_GIRO_CATRACA;
                EnviaEvento();
                int Ret = -1;

                // For a card access (Desabilitar), Acionamento1 picks the release: 1 and 8 free
                // both directions after a short beep, 2 and 6 free entry, 3 and 7 free exit, and
                // Sentido other than 0 uses the inverted calls. Value 0 only beeps and waits out
                // the message time, and any other value leaves Ret at -1, which counts as a
                // failure.
                if (InnerAtual.LiberacaoManual == Entity.Enumeradores.LiberacaoManual.Desabilitar)
                {
                    switch (InnerAtual.Acionamento1)
                    {
                        case 1:
                            EasyInner.AcionarBipCurto(InnerAtual.Numero);
                            // Firmware with VersaoAlta below 5 uses the older release call; later
                            // firmware uses the Pacote variant.
                            if (InnerAtual.VersaoFirmware.VersaoAlta < 5)
                            {
                                Ret = EasyInner.LiberarCatracaDoisSentidos(InnerAtual.Numero);
                            }
                            else
                            {
                                Ret = EasyInner.LiberarCatracaDoisSentidosPacote(InnerAtual.Numero);
                            }
                            break;
                        case 2:
                            if (InnerAtual.Sentido == 0)
                            {
                                Ret = EasyInner.LiberarCatracaEntrada(InnerAtual.Numero);
                            }
                            else
                            {
                                Ret = EasyInner.LiberarCatracaEntradaInvertida(InnerAtual.Numero);
                            }
                            break;
                        case 3:
                            if (InnerAtual.Sentido == 0)
                            {
                                Ret = EasyInner.LiberarCatracaSaida(InnerAtual.Numero);
                            }
                            else
                            {
                                Ret = EasyInner.LiberarCatracaSaidaInvertida(InnerAtual.Numero);
                            }
                            break;
                        case 6:
                            if (InnerAtual.Sentido == 0)
                            {
                                Ret = EasyInner.LiberarCatracaEntrada(InnerAtual.Numero);
                            }
                            else
                            {
                                Ret = EasyInner.LiberarCatracaEntradaInvertida(InnerAtual.Numero);
                            }

                            break;
                        case 7:
                            if (InnerAtual.Sentido == 0)
                            {
                                Ret = EasyInner.LiberarCatracaSaida(InnerAtual.Numero);
                            }
                            else
                            {
                                Ret = EasyInner.LiberarCatracaSaidaInvertida(InnerAtual.Numero);
                            }
                            break;
                        case 8:
                            EasyInner.AcionarBipCurto(InnerAtual.Numero);
                            if (InnerAtual.VersaoFirmware.VersaoAlta < 5)
                            {
                                Ret = EasyInner.LiberarCatracaDoisSentidos(InnerAtual.Numero);
                            }
                            else
                            {
                                Ret = EasyInner.LiberarCatracaDoisSentidosPacote(InnerAtual.Numero);
                            }
                            break;
                        case 0:
                            Ret = 0;
                            EasyInner.AcionarBipCurto(InnerAtual.Numero);
                            InnerAtual.TempoMensagem = DateTime.Now;
                            InnerAtual.EstadoAtual = EstadosInner.ESTADO_AGUARDA_TEMPO_MENSAGEM;
                            return;
                        default:
                            break;
                    }
                }
                else
                {
                    // A manual release frees both directions; any LiberacaoManual value other than
                    // Desabilitar or Liberar calls nothing and leaves Ret at -1.
                    if (InnerAtual.LiberacaoManual == Entity.Enumeradores.LiberacaoManual.Liberar)
                    {
                        EasyInner.AcionarBipCurto(InnerAtual.Numero);
                        if (InnerAtual.VersaoFirmware.VersaoAlta < 5)
                        {
                            Ret = EasyInner.LiberarCatracaDoisSentidos(InnerAtual.Numero);
                        }
                        else
                        {
                            Ret = EasyInner.LiberarCatracaDoisSentidosPacote(InnerAtual.Numero);
                        }
                    }
                }
                // Success starts watching for the turn; the seventh failure in a row returns to
                // ESTADO_CONECTAR without clearing CountFail, which Conectar clears on success.
                if (Ret == 0)
                {
                    InnerAtual.EstadoAtual = EstadosInner.ESTADO_MONITORA_GIRO_CATRACA;
                }
                else
                {
                    InnerAtual.CountFail++;
                    if (InnerAtual.CountFail > 6)
                    {
                        InnerAtual.EstadoAtual = EstadosInner.ESTADO_CONECTAR;
                    }
                }
            }
            catch (Exception e)
            {
                msg.Exec = "Erro:" + e.Message;
            }
        }

        private void ESTADO_AGUARDA_TEMPO_MENSAGEM(Inner InnerAtual)
        {
            try
            {
                // Waits without blocking: each sweep checks whether more than 2000 ms have passed
                // since TempoMensagem, then turns off the red LED lit by ESTADO_VALIDAR_ACESSO and
                // restores the standard message.
                if (Math.Abs(DateTime.Now.Subtract(InnerAtual.TempoMensagem).TotalMilliseconds) > 2000)
                {
                    EasyInner.DesligarLedVermelho(InnerAtual.Numero);
                    InnerAtual.EstadoAtual = EstadosInner.ESTADO_ENVIAR_MSG_PADRAO;
                }
            }
            catch (Exception e)
            {
                msg.Exec = "Erro:" + e.Message;
            }
        }

        private void ESTADO_MONITORA_GIRO_CATRACA(Inner InnerAtual)
        {
            {
                try
                {
                    msg.LimparMensagem();
                    msg.Numero = InnerAtual.Numero.ToString();
                    msg.Status = EstadosInner.ESTADO_MONITORA_GIRO_CATRACA;
                    string strTexto = string.Empty;

                    int Ret = -1;

                    byte Origem = 0, Complemento = 0;
                    StringBuilder Cartao = new StringBuilder();
                    byte Dia = 0, Mes = 0, Ano = 0, Hora = 0, Minuto = 0, Segundo = 0;

                    // Waits for the device to report the turn or its absence; an hour of 255 is
                    // replaced by the full PC date and time.
                    Ret = EasyInner.ReceberDadosOnLine(InnerAtual.Numero, ref Origem, ref Complemento, Cartao, ref Dia, ref Mes, ref Ano, ref Hora, ref Minuto, ref Segundo);
                    if (Ret == 0)
                    {
                        if (Hora == 255)
                        {
                            Hora = (byte)DateTime.Now.Hour;
                            Minuto = (byte)DateTime.Now.Minute;
                            Segundo = (byte)DateTime.Now.Second;
                            Dia = (byte)DateTime.Now.Day;
                            Mes = (byte)DateTime.Now.Month;
                            Ano = Convert.ToByte(DateTime.Now.Year.ToString().Substring(2));
                        }
                        msg.LimparMensagem();
                        msg.Numero = InnerAtual.Numero.ToString();
                        msg.Origem = Origem.ToString();
                        msg.Complemento = Complemento.ToString();
                        msg.PosicaoCatraca = InnerAtual.Sentido;

                        msg.Hora = Hora.ToString().PadLeft(2, '0') + ":" + Minuto.ToString().PadLeft(2, '0') + ":" + Segundo.ToString().PadLeft(2, '0');

                        Bilhete BilheteGiro = new Bilhete();

                        BilheteGiro.Origem = Origem;
                        BilheteGiro.Complemento = Complemento;
                        BilheteGiro.Dia = Dia;
                        BilheteGiro.Mes = Mes;
                        BilheteGiro.Ano = Ano;
                        BilheteGiro.Hora = Hora;
                        BilheteGiro.Minuto = Minuto;
                        BilheteGiro.Segundo = Segundo;
                        ProcessarBilheteGiro(InnerAtual, BilheteGiro);
                    }
                    else
                    {
                        // No event for 5 s since TempoAguarde sends the inner to ping and back
                        // here through EstadoAterior, so monitoring can last well beyond 5 s.
                        if (Math.Abs(DateTime.Now.Subtract(InnerAtual.TempoAguarde).TotalSeconds) >= 5)
                        {
                            InnerAtual.EstadoAterior = InnerAtual.EstadoAtual;
                            InnerAtual.EstadoAtual = EstadosInner.ESTADO_PING_ONLINE;
                            InnerAtual.CountFail = 0;
                        }
                    }
                }
                catch (Exception e)
                {
                    msg.Exec = "Erro:" + e.Message;
                    EnviaEvento();
                }
            }
        }

        /// <summary>
        /// Origin 5 is handled as no turn and origin 6 as a turn, as the messages say; any other
        /// origin changes nothing and monitoring goes on.
        /// </summary>
        private void ProcessarBilheteGiro(Inner InnerAtual, Bilhete BilheteGiro)
        {
            if (BilheteGiro.Origem == 5)
            {
                msg.Dados = "Não girou a catraca!";
                InnerAtual.EstadoAtual = EstadosInner.ESTADO_ENVIAR_MSG_PADRAO;
                // A manual release ends without an event and LiberacaoManual goes back to
                // Desabilitar, so later releases are card-driven again.
                if (InnerAtual.LiberacaoManual == Entity.Enumeradores.LiberacaoManual.Desabilitar)
                {
                    EnviaEvento();
                }
                else
                {
                    InnerAtual.LiberacaoManual = Entity.Enumeradores.LiberacaoManual.Desabilitar;
                }
            }
            else if (BilheteGiro.Origem == 6)
            {
                msg.Dados = "Girou a catraca!";

                // With Sentido 0, complement 0 means entry; any other Sentido swaps the meaning,
                // so Sentido 1 with complement 0 is Saída.
                if (InnerAtual.Sentido == 0)
                {
                    if (BilheteGiro.Complemento == 0)
                    {
                        msg.Descricao = "Entrada";
                    }
                    else
                    {
                        msg.Descricao = "Saída";
                    }
                }
                else
                {
                    if (BilheteGiro.Complemento == 0)
                    {
                        msg.Descricao = "Saída";
                    }
                    else
                    {
                        msg.Descricao = "Entrada";
                    }
                }

                // When the card event in BilheteOnline had origin 1, 2, 3, 12 or 37, its
                // complement is rewritten to 'B' for entry or 'C' for exit.
                if (InnerAtual.BilheteOnline.Origem == 1 || InnerAtual.BilheteOnline.Origem == 12 || InnerAtual.BilheteOnline.Origem == 37 || InnerAtual.BilheteOnline.Origem == 2 || InnerAtual.BilheteOnline.Origem == 3)
                {
                    if (msg.Descricao == "Entrada")
                    {
                        InnerAtual.BilheteOnline.Complemento = (byte)'B';
                    }
                    else if (msg.Descricao == "Saída")
                    {
                        InnerAtual.BilheteOnline.Complemento = (byte)'C';
                    }
                }
                

                // Only card accesses are stored; a manual release is only reset.
                // RegistrarBilheteOnLine rethrows its errors, which land in the catch of
                // ESTADO_MONITORA_GIRO_CATRACA with the inner still in that state.
                if (InnerAtual.LiberacaoManual == Entity.Enumeradores.LiberacaoManual.Desabilitar)
                {
                    RegistrarBilheteOnLine(InnerAtual, BilheteGiro, InnerAtual.PessoaAcesso.Codigo,0);

                    EnviaEvento();
                }
                else
                {
                    InnerAtual.LiberacaoManual = Entity.Enumeradores.LiberacaoManual.Desabilitar;
                }
                // A clock drift seen during polling is fixed now, and ESTADO_ENVIAR_DATA_HORA then
                // continues to the standard message.
                if (InnerAtual.AtualizarDataHora)
                {
                    InnerAtual.EstadoAtual = EstadosInner.ESTADO_ENVIAR_DATA_HORA;
                }
                else
                {
                    InnerAtual.EstadoAtual = EstadosInner.ESTADO_ENVIAR_MSG_PADRAO;
                }
            }

        }

        private void RegistrarBilheteOnLine(Inner InnerAtual, Bilhete BilheteGiro, Int32 codUsuario, Int32 Original)
        {
            try
            {
                PriraRix.Negocios.clsAcessos acessos = new PriraRix.Negocios.clsAcessos();
                acessos.Inners = InnerAtual.Numero;
                acessos.Cartao = InnerAtual.CartaoProcessado;
                // With Sentido 0 the raw complement is stored; otherwise 0 becomes 1 and any
                // nonzero value becomes 0, so stored values follow the Sentido 0 meaning.
                acessos.Complemento = InnerAtual.Sentido != 0 ? (BilheteGiro.Complemento != 0 ? 0 : 1) : (BilheteGiro.Complemento);
                acessos.Origem = InnerAtual.BilheteOnline.Origem;
                acessos.Original = Original;
                // Date and time as yyMMddHHmmss: year 25, month 3, day 7 at 09:05:02 gives
                // "250307090502".
                acessos.Datahora = BilheteGiro.Ano.ToString().PadLeft(2, '0') + BilheteGiro.Mes.ToString().PadLeft(2, '0') + BilheteGiro.Dia.ToString().PadLeft(2, '0') + BilheteGiro.Hora.ToString().PadLeft(2, '0') + BilheteGiro.Minuto.ToString().PadLeft(2, '0') + BilheteGiro.Segundo.ToString().PadLeft(2, '0');
                acessos.CodigoPessoa = codUsuario;
                acessos.Adicionar(acessos);

                // Credit-based people lose one credit on entry only; the history line records -1
                // with the event time built as year 2000 plus the two-digit year.
                if (InnerAtual.PessoaAcesso.PermissoesAcesso == PriraRix.Negocios.clsPermissoesAcesso.Credito)
                {
                    Boolean Entrada = false;

                    if (InnerAtual.Sentido == 0)
                    {
                        if (BilheteGiro.Complemento == 0)
                        {
                            Entrada = true;
                        }
                        else
                        {
                            Entrada = false;
                        }
                    }
                    else
                    {
                        if (BilheteGiro.Complemento == 0)
                        {
                            Entrada = false;
                        }
                        else
                        {
                            Entrada = true;
                        }
                    }

                    Console.WriteLine("girou credito");

                    if (Entrada)
                    {
                        InnerAtual.PessoaAcesso.AtualizaCreditos(InnerAtual.PessoaAcesso.Codigo);
                        PriraRix.Negocios.clsHistoricoCredito History = new PriraRix.Negocios.clsHistoricoCredito();
                        History.CodigoPessoa = InnerAtual.PessoaAcesso.Codigo;
                        History.Cartao = InnerAtual.PessoaAcesso.Cartao;
                        History.CodigoOperador = PriraRix.Operadores.clsOperadorAtivo.CodOperador;
                        History.Quantidade = -1;
                        History.TipoEntrada = "Automática";
                        History.Data = new System.DateTime(2000 + BilheteGiro.Ano, BilheteGiro.Mes, BilheteGiro.Dia, BilheteGiro.Hora, BilheteGiro.Minuto, BilheteGiro.Segundo).ToString("yyyyMMddHHmmss");
                        History.Adicionar(History);
                    }
                }
            }
            catch (Exception e)
            {
                msg.Exec = "Erro:" + e.Message;
                EnviaEvento();
                // Rethrows after reporting, so the caller's catch reports the error a second time.
                throw;
            }
        }

        private void RegistrarBilheteOffLine(Inner InnerAtual, Int32 Original, byte Tipo, byte Dia, byte Mes, byte Ano, byte Hora, byte Minuto, byte Segundo, string strCartao)
        {
            try
            {
                bool adicionarAcesso = false;

                PriraRix.Negocios.clsAcessos Acesso = new PriraRix.Negocios.clsAcessos();
                Acesso.Inners = InnerAtual.Numero;
                Acesso.Cartao = strCartao;

                // Only ticket types 10, 110, 11 and 111 are handled; any other type returns before
                // the lookup and the record, and both accepted branches store Tipo as origin and
                // complement.
                if (Tipo == 10 || Tipo == 110)
                {
                    Acesso.Complemento = Tipo;
                    Acesso.Origem = Tipo;
                }
                else if (Tipo == 11 || Tipo == 111)
                {
                    Acesso.Complemento = Tipo;
                    Acesso.Origem = Tipo;
                }
                else
                {
                    return;
                }

                msg.LimparMensagem();

                #region --- pessoas
                // PessoaAcesso is replaced by a new lookup for this card, and only a card that
                // buscar resolves (non-null Cartao) is stored as an access.
                InnerAtual.PessoaAcesso = new Pessoas();
                InnerAtual.PessoaAcesso.buscar(strCartao, InnerAtual.Numero);

                msg.Status = InnerAtual.EstadoAtual;
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Descricao = "OFF LINE";
                msg.Foto = null;

                msg.Inner = InnerAtual.Numero.ToString();
                msg.Origem = Tipo.ToString();
                msg.Complemento = Tipo.ToString();
                msg.Cartao = strCartao;
                msg.Data = Dia.ToString().PadLeft(2, '0') + "/" + Mes.ToString().PadLeft(2, '0') + "/" + Ano.ToString().PadLeft(2, '0');
                msg.Hora = Hora.ToString().PadLeft(2, '0') + ":" + Minuto.ToString().PadLeft(2, '0') + ":" + Segundo.ToString().PadLeft(2, '0');
                if (InnerAtual.PessoaAcesso.Cartao != null)
                {
                    msg.Nome = InnerAtual.PessoaAcesso.Nome;

                    msg.Permissao = MsgPermissao(InnerAtual.PessoaAcesso.StatusPermissao);                    

                    //------------Registrando o Bilhete--------------
                    Acesso.Original = Original;
                    Acesso.Datahora = Ano.ToString().PadLeft(2, '0') + Mes.ToString().PadLeft(2, '0') + Dia.ToString().PadLeft(2, '0') + Hora.ToString().PadLeft(2, '0') + Minuto.ToString().PadLeft(2, '0') + Segundo.ToString().PadLeft(2, '0');
                    Acesso.CodigoPessoa = InnerAtual.PessoaAcesso.Codigo;
                    adicionarAcesso = Acesso.Adicionar(Acesso);
                }
                else
                {
                    msg.Nome = "DESCONHECIDO";
                    msg.Permissao = StatusPessoasPemissaoAcesso.Bloqueado.ToString();
                }
                // The event is raised only when Adicionar reports success, so unknown cards and
                // failed inserts are not shown.
                if (adicionarAcesso)
                {
                    EnviaEvento();
                }
                #endregion

                Console.WriteLine("Validou bilhete {0} Origem {1} ", adicionarAcesso.ToString(), msg.Origem);
                // Lets pending Windows Forms messages run before the loop continues.
                Application.DoEvents();

            }
            catch (Exception e)
            {
                msg.Exec = "Erro:" + e.Message;
                EnviaEvento();
                // Rethrows so the collection method reports the error in its own catch; the
                // ticket's seconds, TempoColeta and remaining count are then not advanced.
                throw;
            }
        }

        /// <summary>
        /// A successful ping restarts the 5-second TempoAguarde window and returns to
        /// EstadoAterior, the polling or monitoring state that sent the inner here; the seventh
        /// failure in a row goes to ESTADO_CONECTAR.
        /// </summary>
        private void ESTADO_PING_ONLINE(Inner InnerAtual)
        {
            try
            {

                int Ret = -1;
                msg.Status = EstadosInner.ESTADO_PING_ONLINE;
                msg.Numero = InnerAtual.Numero.ToString();
                DateTime Agora = System.DateTime.Now;
                Ret = EasyInner.PingOnLine(InnerAtual.Numero);
                if (Ret == 0)
                {
                    msg.Descricao = "PING_OK";
                    InnerAtual.TempoAguarde = System.DateTime.Now;
                    InnerAtual.CountFail = 0;
                    InnerAtual.EstadoAtual = InnerAtual.EstadoAterior;
                    Console.WriteLine(InnerAtual.EstadoAterior + " ao Ping");
                }
                else
                {
                    InnerAtual.CountFail++;
                    if (InnerAtual.CountFail > 6)
                    {
                        InnerAtual.EstadoAtual = EstadosInner.ESTADO_CONECTAR;
                        InnerAtual.CountFail = 0;
                    }
                }
            }
            catch (Exception e)
            {
                msg.Exec = "Erro:" + e.Message;
                EnviaEvento();
            }
        }

        /// <summary>
        /// Estado de reconexão
        /// </summary>
        /// <param name="InnerAtual"></param>
        private void ESTADO_RECONECTAR(Inner InnerAtual)
        {
            try
            {
                //Verifica se o Inner já tentou reconectar a uns 10 segundos
                if (DateTime.Now.Subtract(InnerAtual.TempoReconectar).TotalSeconds < 10)
                {
                    return;
                }

                // Uses the per-inner TempoReconectar, not the static property of this class; an
                // unset DateTime lies far in the past, so the first attempt runs at once.
                InnerAtual.TempoReconectar = DateTime.Now;
                msg.LimparMensagem();
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Status = EstadosInner.ESTADO_RECONECTAR;
                EnviaEvento();

                // Conectar picks the next state; after a failure with CountFail already above 4
                // the inner stays here and waits another 10 s.
                Conectar(InnerAtual);
            }
            catch (Exception e)
            {
                msg.Exec = "Erro:" + e.Message;
                EnviaEvento();
            }
        }


        #endregion

        #region Inicio e Parada da Maquina
        /// <summary>
        /// Inicia a maquina online
        /// </summary>
        public void IniciarMaquina()
        {
            try
            {
                // MaquinaOnline blocks until Ativa turns false; the loop runs it again only when
                // SincronizarLista asked for a restart, each time with a reloaded configuration
                // and inner list.
                do
                {
                    _reiniciarMaquina = false;
                    AtualizarListaInners();
                    // Setting Ativa raises the StatusMaquina event before the port is opened.
                    Ativa = true;
                    MaquinaOnline();
                } while (_reiniciarMaquina);
            }
            catch (Exception e)
            {
                Ativa = false;
                msg.Exec = "Erro:"+e.Message;
                EnviaEvento();
            }


        }

        /// <summary>
        /// Marks every inner with that number for a manual release by overwriting its state,
        /// whatever it was doing; the main loop carries it out on its next sweep. An unknown number
        /// changes nothing.
        /// </summary>
        public void LiberarCatraca(int _numInner)
        {
            IEnumerable<Inner> innersComNumero = Inners.Where(i => i.Numero == _numInner);
            foreach (Inner i in innersComNumero)
            {
                i.LiberacaoManual = Entity.Enumeradores.LiberacaoManual.Liberar;
                i.EstadoAtual = Entity.Enumeradores.EstadosInner.ESTADO_ENVIAR_MSG_ACESSO_LIBERADO;
            }
        }


        #region ParaMaquina
        /*************************************************************************************/
        /* Maquina parada significa que o processamento foi finalizado           */
        /*************************************************************************************/
        internal void PararMaquina()
        {
            try
            {
                // Writes the backing field, so no StatusMaquina event is raised here; the while
                // loop in MaquinaOnline stops at its next check and then sets Ativa to false,
                // which raises it.
                if (Ativa)
                {
                    ativa = false;
                    EasyInner.FecharPortaComunicacao();
                    foreach (Inner InnerAtual in Inners)
                    {
                        msg.LimparMensagem();
                        msg.Numero = InnerAtual.Numero.ToString();
                        msg.Status = Entity.Enumeradores.EstadosInner.ESTADO_CONECTAR;
                        EnviaEvento();
                        InnerAtual.EstadoAtual = Entity.Enumeradores.EstadosInner.ESTADO_CONECTAR;
                    }
                }
            }
            catch (Exception e)
            {
                msg.Exec = "Erro:"+e.Message;
                EnviaEvento();
            }
        }
        #endregion
        #endregion
        private string diaDaSemanaDDD(string msgLinha2)
        {
            string resultado = msgLinha2;
            resultado = resultado.PadRight(13, ' ');

            DateTime dt = DateTime.Today;

            switch (dt.DayOfWeek)
            {
                case DayOfWeek.Friday:
                    resultado = resultado + "Sex";
                    break;
                case DayOfWeek.Monday:
                    resultado = resultado + "Seg";
                    break;
                case DayOfWeek.Saturday:
                    resultado = resultado + "Sab";
                    break;
                case DayOfWeek.Sunday:
                    resultado = resultado + "Dom";
                    break;
                case DayOfWeek.Thursday:
                    resultado = resultado + "Qui";
                    break;
                case DayOfWeek.Tuesday:
                    resultado = resultado + "Ter";
                    break;
                case DayOfWeek.Wednesday:
                    resultado = resultado + "Qua";
                    break;
            }

            return resultado;
        }

        private string MsgPermissao(StatusPessoasPemissaoAcesso StatusAcesso)
        {
            // Statuses without a case, such as Liberado or Bloqueado, are shown by their enum
            // name.
            string retorno = StatusAcesso.ToString();
            switch (StatusAcesso)
            {
                case EasyInnerSDK.Entity.Enumeradores.StatusPessoasPemissaoAcesso.BloqueadoPorCredito:
                    retorno = "Bloqueado por crédito";
                    break;
                case EasyInnerSDK.Entity.Enumeradores.StatusPessoasPemissaoAcesso.BloqueadoPorHorario:
                    retorno = "Bloqueado por horário";
                    break;
                case EasyInnerSDK.Entity.Enumeradores.StatusPessoasPemissaoAcesso.BloqueadoPorInner:
                    retorno = "Bloqueado Catraca";
                    break;
                case EasyInnerSDK.Entity.Enumeradores.StatusPessoasPemissaoAcesso.BloqueadoPorPeriodo:
                    retorno = "Bloqueado por período";
                    break;
                case EasyInnerSDK.Entity.Enumeradores.StatusPessoasPemissaoAcesso.BloqueadoPorAcessosDia:
                    retorno = "Bloqueado por limite diário";
                    break;
                default:
                    break;
            }
            return retorno;
        }

        private void SincronizarLista()
        {
            // Stops the loop first; the restart flag makes IniciarMaquina call
            // AtualizarListaInners and MaquinaOnline again, so ArrayPH is reloaded for every inner
            // before polling resumes.
            PararMaquina();
            foreach (Inner InnerAtual in Inners)
            {

                InnerAtual.SincronizarLista = true;
                InnerAtual.EstadoAtual = EstadosInner.ESTADO_CONECTAR;
                msg.LimparMensagem();
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Status = EstadosInner.ESTADO_ENVIAR_CFG_OFFLINE;
                EnviaEvento();
            }
            SincronizarListaOFF = false;
            _reiniciarMaquina = true;
        }
        #endregion

        /// <summary>
        /// Values 0, 1 and 9 set the reader type to Leitor1 with card pattern 1 and Qtddigcartao
        /// digits, 11 does the same with reader type 5, and the others call a fixed proximity
        /// setup; values outside 0 to 11 configure no reader. Types above 1 also set the default
        /// proximity function: 10 for an access-type inner with Acionamento1 7, DefaultSensorProx
        /// otherwise.
        /// </summary>
        private void EnviaConfigLeitor(Inner InnerAtual)
        {
            switch (InnerAtual.Leitor1)
            {
                case 0:
                    EasyInner.ConfigurarTipoLeitor((byte)InnerAtual.Leitor1);
                    EasyInner.DefinirPadraoCartao(1);
                    EasyInner.DefinirQuantidadeDigitosCartao((byte)InnerAtual.Qtddigcartao);
                    break;
                case 1:
                    EasyInner.ConfigurarTipoLeitor((byte)InnerAtual.Leitor1);
                    EasyInner.DefinirPadraoCartao(1);
                    EasyInner.DefinirQuantidadeDigitosCartao((byte)InnerAtual.Qtddigcartao);
                    break;
                case 2:
                    EasyInner.ConfigurarLeitorProximidadeHIDAbaTrack2();
                    break;
                case 3:
                    EasyInner.ConfigurarLeitorProximidadeMotorolaAbaTrack2();
                    break;
                case 4:
                    EasyInner.ConfigurarLeitorProximidadeWiegand();
                    break;
                case 5:
                    EasyInner.ConfigurarLeitorProximidadeAcura();
                    break;
                case 6:
                    EasyInner.ConfigurarLeitorProximidadeWiegandFacilityCode();
                    break;
                case 7:
                    EasyInner.ConfigurarLeitorProximidadeSmartCardAcura();
                    break;
                case 8:
                    EasyInner.ConfigurarLeitorProximidadeAcura();
                    break;
                case 9:
                    EasyInner.ConfigurarTipoLeitor((byte)InnerAtual.Leitor1);
                    EasyInner.DefinirPadraoCartao(1);
                    EasyInner.DefinirQuantidadeDigitosCartao((byte)InnerAtual.Qtddigcartao);
                    break;
                case 10:
                    EasyInner.ConfigurarLeitorWiegandFacilityCodeSemSeparador();
                    break;
                case 11:
                    EasyInner.ConfigurarTipoLeitor(5);
                    EasyInner.DefinirPadraoCartao(1);
                    EasyInner.DefinirQuantidadeDigitosCartao((byte)InnerAtual.Qtddigcartao);
                    break;
            }
            if (InnerAtual.Leitor1 > 1)
            {
                if (InnerAtual.InnerAcesso && InnerAtual.Acionamento1 == 7)
                {
                    EasyInner.DefinirFuncaoDefaultLeitoresProximidade(10);
                }
                else
                    EasyInner.DefinirFuncaoDefaultLeitoresProximidade((byte)InnerAtual.DefaultSensorProx);
            }
        }

        #region Biometria

        private void ESTADO_ENVIAR_PESSOA_ON(Inner InnerAtual)
        {
            try
            {
                // The 500 ms gate uses the shared TempoDigitais: a call inside the window moves
                // TempoDigitais to now and does nothing else, and the work path never resets it,
                // so once the window has passed each later call does the work.
                if (Math.Abs(DateTime.Now.Subtract(TempoDigitais).TotalMilliseconds) > 500)
                {
                    // Reads the pending enrollments for this inner and handles only the first one
                    // per call.
                    InnerAtual.PessoasInnerON = new PriraRix.Negocios.clsPessoasInnerOn().MostrarPessoasInner(InnerAtual.Numero);
                    if (InnerAtual.PessoasInnerON.Count > 0)
                    {
                        PriraRix.Negocios.OnLine.EnviarDigitalOn config = new PriraRix.Negocios.OnLine.EnviarDigitalOn();

                        // Looks up the person through the existing PessoaAcesso instance, which
                        // MontarLista makes sure exists, and replaces it with the result.
                        InnerAtual.PessoaAcesso = InnerAtual.PessoaAcesso.buscar(InnerAtual.PessoasInnerON[0].Cartao, InnerAtual.Numero);                        

                        if (InnerAtual.PessoaAcesso != null)
                        {
                            // While the fingerprint is transferred, the display shows a blocked
                            // maintenance text.
                            EasyInner.EnviarMensagemPadraoOnLine(InnerAtual.Numero, 0, "BLOQUEADO".PadRight(16,' ') + "EM MANUTENCAO".PadRight(16,' '));

                            // EstadoEnvioOn sends the fingerprint and RetornoEnvioOn.getRetornoBio
                            // turns its result into the code kept in RetornoBioOn; the code below
                            // treats 0 as success.
                            InnerAtual.RetornoBioOn = (int)config.EstadoEnvioOn(objBiometria, InnerAtual, InnerAtual.PessoaAcesso.Cartao);

                            PriraRix.Negocios.OnLine.RetornoEnvioOn retorno = new PriraRix.Negocios.OnLine.RetornoEnvioOn(this, InnerAtual.PessoaAcesso, InnerAtual, objBiometria, msg);

                            InnerAtual.RetornoBioOn = retorno.getRetornoBio(InnerAtual.RetornoBioOn);

                            if (InnerAtual.RetornoBioOn == 0)
                            {
                                InnerAtual.EstadoAtual = EstadosInner.ESTADO_ENVIAR_MSG_PADRAO;
                                EnviaEvento();
                            }
                            else
                            {
                                // Any other result deletes the user's fingerprint through
                                // ExcluirDigitalOn and then stores getRetornoBio(4), leaving the
                                // inner in ESTADO_EXCLUIR_USUARIO_ON until RetornoBioOn reads 0.
                                InnerAtual.EstadoAtual = EstadosInner.ESTADO_EXCLUIR_USUARIO_ON;
                                PriraRix.Negocios.OnLine.ExcluirDigitalOn exclusao = new PriraRix.Negocios.OnLine.ExcluirDigitalOn(InnerAtual, objBiometria);
                                InnerAtual.RetornoBioOn = (int)exclusao.TratarEstadoEnvioOn(InnerAtual.PessoaAcesso.Cartao);

                                InnerAtual.RetornoBioOn = retorno.getRetornoBio(4);
                            }
                        }
                        else
                        {
                            // A card with no matching person is dropped from the pending table and
                            // the in-memory list; the state stays here so the next call reads the
                            // table again.
                            InnerAtual.PessoasInnerON[0].DeletePessoasInner(InnerAtual.PessoasInnerON[0].Cartao);
                            InnerAtual.PessoasInnerON.RemoveAt(0);
                            InnerAtual.PessoaAcesso = new Pessoas();
                        }

                    }
                    else
                    {
                        InnerAtual.EstadoAtual = EstadosInner.ESTADO_POLLING;
                    }
                }
                else
                {
                    TempoDigitais = System.DateTime.Now;
                }

                InnerAtual.EstadoAterior = EstadosInner.ESTADO_ENVIAR_PESSOA_ON;
            }
            catch (Exception e)
            {
                msg.Exec = "Erro:" + e.Message + e.StackTrace;
                EnviaEvento();
                InnerAtual.EstadoAtual = EstadosInner.ESTADO_RECONECTAR;
                PriraRix.Utils.Erro(e.Message, e.StackTrace, this.GetType().Name.ToString());
            }
        }

        /*************************************************************************************/
        /* Após excluir pessoa empurra ela para o polling  */
        /*************************************************************************************/
        private void ESTADO_EXCLUIR_USUARIO_ON(Inner InnerAtual)
        {
            try
            {
                // Waits here until RetornoBioOn is 0 and then goes back to check for more
                // enrollments; this method never changes RetornoBioOn itself.
                if (InnerAtual.RetornoBioOn == 0)
                {
                    InnerAtual.EstadoAtual = EstadosInner.ESTADO_ENVIAR_PESSOA_ON;
                }
                InnerAtual.EstadoAterior = EstadosInner.ESTADO_EXCLUIR_USUARIO_ON;
            }
            catch (Exception e)
            {
                msg.Exec = "Erro:" + e.Message + "  traço" + e.StackTrace;
                EnviaEvento();
            }
        }
        #endregion

        #region Biometria

        /// <summary>
        /// Looks up the person for the card cut in ESTADO_POLLING, fills msg with the ON LINE
        /// details and lets NotificaAcesso pick the next state. Any outcome other than a release
        /// lights the red LED and gives a long beep. There is no try block, so an exception here
        /// reaches the catch in MaquinaOnline and stops the machine.
        /// </summary>
        private void ESTADO_VALIDAR_ACESSO(Inner InnerAtual)
        {
            msg.LimparMensagem();
            InnerAtual.PessoaAcesso = new Pessoas().buscar(InnerAtual.CartaoProcessado,InnerAtual.Numero);

            msg.Status = EstadosInner.ESTADO_VALIDAR_ACESSO;
            msg.Numero = InnerAtual.Numero.ToString();
            // A card with no person, or a person without a card, is still reported, as
            // DESCONHECIDO with Bloqueado permission.
            if (InnerAtual.PessoaAcesso != null && InnerAtual.PessoaAcesso.Cartao != null)
            {
                msg.Descricao = "ON LINE";
                msg.Foto = InnerAtual.PessoaAcesso.Foto;
                msg.Inner = InnerAtual.Numero.ToString();
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Origem = InnerAtual.BilheteOnline.Origem.ToString();
                msg.Complemento = InnerAtual.BilheteOnline.Complemento.ToString();
                msg.Cartao = InnerAtual.CartaoProcessado;
                msg.Nome = InnerAtual.PessoaAcesso.Nome;
                msg.Data = InnerAtual.BilheteOnline.Dia.ToString().PadLeft(2, '0') + "/" + InnerAtual.BilheteOnline.Mes.ToString().PadLeft(2, '0') + "/" + InnerAtual.BilheteOnline.Ano.ToString().PadLeft(2, '0');
                msg.Hora = InnerAtual.BilheteOnline.Hora.ToString().PadLeft(2, '0') + ":" + InnerAtual.BilheteOnline.Minuto.ToString().PadLeft(2, '0') + ":" + InnerAtual.BilheteOnline.Segundo.ToString().PadLeft(2, '0');
                msg.Permissao = MsgPermissao(InnerAtual.PessoaAcesso.StatusPermissao);
                Console.WriteLine("inner = {0} Cartão encontrado {1}", InnerAtual.Numero, InnerAtual.PessoaAcesso.Cartao);
            }
            else
            {
                msg.Descricao = "ON LINE";
                msg.Foto = null;
                msg.Inner = InnerAtual.Numero.ToString();
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Origem = InnerAtual.BilheteOnline.Origem.ToString();
                msg.Complemento = InnerAtual.BilheteOnline.Complemento.ToString();
                msg.Cartao = InnerAtual.CartaoProcessado;
                msg.Nome = "DESCONHECIDO";
                msg.Data = InnerAtual.BilheteOnline.Dia.ToString().PadLeft(2, '0') + "/" + InnerAtual.BilheteOnline.Mes.ToString().PadLeft(2, '0') + "/" + InnerAtual.BilheteOnline.Ano.ToString().PadLeft(2, '0');
                msg.Hora = InnerAtual.BilheteOnline.Hora.ToString().PadLeft(2, '0') + ":" + InnerAtual.BilheteOnline.Minuto.ToString().PadLeft(2, '0') + ":" + InnerAtual.BilheteOnline.Segundo.ToString().PadLeft(2, '0');
                msg.Permissao = StatusPessoasPemissaoAcesso.Bloqueado.ToString();
            }
            
            InnerAtual.EstadoAtual = NotificaAcesso(InnerAtual);
            if (InnerAtual.EstadoAtual != EstadosInner.ESTADO_ENVIAR_MSG_OK)
            {
                EasyInner.LigarLedVermelho(InnerAtual.Numero);
                EasyInner.AcionarBipLongo(InnerAtual.Numero);
            }
            
            EnviaEvento();
            
        }

        private void ESTADO_ENVIAR_LISTA_PESSOA_SEM_BIO(Inner InnerAtual)
        {
            int Ret = -1;
            //Verifica se tem alguem que ainda não foi biometrizado no cliente
            if (MontarListaSemBio(InnerAtual))
            {
                // Access-type inners use the TipoBiometria 1 call or the InnerAcesso variant,
                // matching the calls MontarListaSemBio used to stage the cards.
                if (InnerAtual.InnerAcesso)
                {
                    if (InnerAtual.TipoBiometria == 1)
                        Ret = EasyInner.EnviarListaUsuariosSemDigitalBio(InnerAtual.Numero);
                    else
                        Ret = EasyInner.EnviarListaUsuariosSemDigitalBioInnerAcesso(InnerAtual.Numero);
                }
                else
                    Ret = EasyInner.EnviarListaUsuariosSemDigitalBio(InnerAtual.Numero);
                if (Ret == 0)
                {
                    // Blocks the whole loop for 700 ms, so every inner waits, before moving on to
                    // the online/offline switch settings.
                    System.Threading.Thread.Sleep(700);
                    InnerAtual.EstadoAtual = EstadosInner.ESTADO_CONFIGURAR_MUDANCAS_ONLINE_OFFLINE;
                }
                else
                {
                    // Failed sends, and failed staging below, retry until 5 s after TempoAguarde
                    // and then reconnect.
                    if (Math.Abs(DateTime.Now.Subtract(InnerAtual.TempoAguarde).TotalSeconds) > 5)
                    {
                        InnerAtual.EstadoAtual = EstadosInner.ESTADO_RECONECTAR;
                    }
                }
            }
            else if (Math.Abs(DateTime.Now.Subtract(InnerAtual.TempoAguarde).TotalSeconds) > 5)
            {
                InnerAtual.EstadoAtual = EstadosInner.ESTADO_RECONECTAR;
            }
        }


        private void ESTADO_ENVIAR_MSG_OFF_CATRACA(Inner InnerAtual)
        {
            int Ret = -1;
            InnerAtual.EstadoAterior = InnerAtual.EstadoAtual;

            // Defines the offline entry, exit and standard texts and sends them in one call;
            // success goes on to the online configuration, and the fifth failure in a row
            // reconnects with CountFail cleared.
            EasyInner.DefinirMensagemEntradaOffLine(1, "Entrada OK");
            EasyInner.DefinirMensagemSaidaOffLine(1, "Saida OK");
            EasyInner.DefinirMensagemPadraoOffLine(1, InnerAtual.Apresentacaolinha2);

            Ret = EasyInner.EnviarMensagensOffLine(InnerAtual.Numero);
           
            if (Ret == 0)
            {
                InnerAtual.EstadoAtual = EstadosInner.ESTADO_ENVIAR_CFG_ONLINE;
                InnerAtual.CountFail = 0;
            }
            else
            {
                InnerAtual.CountFail++;
                if (InnerAtual.CountFail > 4)
                {
                    InnerAtual.EstadoAtual = EstadosInner.ESTADO_RECONECTAR;
                    InnerAtual.CountFail = 0;
                }
            }


        }

        /// <summary>
        /// Stages the cards ListarCartoesSemBio returns: up to 8000 for access-type inners, and for
        /// other inners up to 250, each cut to its first 10 characters. Staging stops at the first
        /// nonzero Ret. Returns true when the list is empty or the last call returned 0, so an
        /// empty list still leads to an empty send.
        /// </summary>
        private bool MontarListaSemBio(Inner InnerAtual)
        {
            int Ret = -1;
            List<string> Lista = new Pessoas().ListarCartoesSemBio();
            if (Lista.Count > 0)
            {
                for(int i=0; i < Lista.Count; i++)
                {
                    if (InnerAtual.InnerAcesso)
                    {
                        if (InnerAtual.TipoBiometria == 1)
                            Ret = EasyInner.IncluirUsuarioSemDigitalBio(Lista[i]);
                        else
                            Ret = EasyInner.IncluirUsuarioSemDigitalBioInnerAcesso(Lista[i]);
                        // Breaking after index 7999 keeps the count at 8000; the 249 check below
                        // gives 250.
                        if (i == 7999)
                            break;
                    }
                    else
                    {
                        string cartao = Lista[i].Length > 10 ? Lista[i].Substring(0, 10) : Lista[i];
                        Ret = EasyInner.IncluirUsuarioSemDigitalBio(cartao);
                        if (i == 249)
                            break;
                    }
                    
                    if (Ret != 0)
                        break;
                }
            }

            return (Ret != 0 && Lista.Count > 0) ? false : true;
        }

        /// <summary>
        /// Reads the inner's information block into InformacoesInner and lets
        /// RetornoInfoInner.TratarInfoInner judge it, sending msg when it returns false; the
        /// firmware read follows either way. The fifth failed read in a row goes to
        /// ESTADO_RECONECTAR.
        /// </summary>
        private void ESTADO_RECEBER_INFORMACOES_INNER(Inner InnerAtual)
        {
            byte PlacaComunicacao = 0, TipoEstruturaRetorno = 0, QtdUsuarios = 0, QtdDigitais = 0, QtdEventos = 0, QtdDigitaisRestantes = 0, LugaresLivresLista = 0;
            byte[] mUsoFuturo = new byte[4];
            byte[] LvreBio = new byte[4];
            byte[] LvreAcesso = new byte[4];
            byte[] QtdEventosPessoas = new byte[2];
            byte[] QtdUsersPessoas = new byte[2];
            byte[] DigitalImpressa = new byte[4];
            int Ret = -1;
            Ret = EasyInner.ReceberInformacoesInner(InnerAtual.Numero, ref PlacaComunicacao, ref TipoEstruturaRetorno, ref QtdUsuarios, ref QtdDigitais, ref QtdEventos, ref QtdDigitaisRestantes, ref LugaresLivresLista, mUsoFuturo, LvreBio, LvreAcesso, QtdEventosPessoas, QtdUsersPessoas, DigitalImpressa);
            if (Ret == 0)
            {
                InnerAtual.InfoInner = new PriraRix.Negocios.OnLine.InformacoesInner(PlacaComunicacao, TipoEstruturaRetorno,
                    QtdUsuarios, QtdDigitais, QtdEventos, QtdDigitaisRestantes, LugaresLivresLista, mUsoFuturo,
                    LvreBio, LvreAcesso, QtdEventosPessoas, QtdUsersPessoas, DigitalImpressa);
                if (!InnerAtual.RetornoInfoInner.TratarInfoInner(InnerAtual, msg))
                {
                    EnviaEvento();
                }
                InnerAtual.EstadoAtual = EstadosInner.ESTADO_VERIFICAR_VERSAO_FIRMWARE;
            }
            else
            {
                InnerAtual.CountFail++;
                if (InnerAtual.CountFail > 4)
                {
                    InnerAtual.EstadoAtual = EstadosInner.ESTADO_RECONECTAR;
                }
            }
        }
        #endregion
    }
}

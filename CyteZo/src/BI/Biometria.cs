/*
 * Drives biometric user maintenance on an Inner device over comTCP: it connects, identifies the
 * firmware and board, then lists, downloads, uploads or deletes users' fingerprint templates,
 * showing progress in the supplied label, panel and grids. The public operations
 * AtualizarUsuariosBio, ReceberUsuariosSelecionados, EnviarUsuariosSelecionados and excluirLista
 * first call Conectar, which reads objInner.Numero, so ObjInner must be assigned before any of
 * them. Conectar fills in objInner's firmware version, technology and board type, and
 * DefinirTecnologia derives from those fields the protocol variant for every packet that
 * processarBio builds or parses. Each exchange follows the same order: EnviarComando, then
 * MontarSolicitacaoResposta, then ReceberRespostaRequisicao, then a status byte whose position
 * depends on the firmware version. The shared Interromper flag is passed by ref into the transport
 * calls and stops every loop, and each of those four operations closes the port when it ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Msg.MessageBoxExTop;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Brimeno.ComunicacaoBio.Comunicacao;
using CyteZo.BI;
using TopRecursos;
using TopTemplate;
using Brimeno.ComunicacaoBio.Enumeradores;

namespace CyteZo.BI
{
    /// <summary>
    /// Every method shares objInner, comTCP, processarBio, objNitgen and the person fields, so
    /// state set by one call is what later calls read, for example the firmware version and board
    /// type that Conectar fills in.
    /// </summary>
    public class Biometria
    {
        #region "ENUMERADORES"
        
        //Status da comunicação dos monitores
        private enum msgStatus : int
        {
            Conectada = 0,
            Desconectada = 1,
        }
        #endregion

        #region "CONSTRUTOR"

        /// <summary>
        /// The ref parameters are only read: their current references are copied into Lb and Pn, so
        /// reassigning the caller's variables later does not affect this instance. objNitgen is
        /// created through its guarded setter and comTCP is created once here, but ObjInner is not
        /// set and must be assigned before Conectar runs.
        /// </summary>
        public Biometria(Form fPai, ref LabelX ll, ref GroupPanel _pn, Configuracao con)
		{
            FrPai = fPai;
            Lb = ll;
            Pn = _pn;
            conf = con;
            objNitgen = new Nitgen();
            comTCP = new ComunicacaoInner();
        }
        #endregion

        #region "PROPRIEDADES"
        public Form FrPai { get; set; }
        /// <summary>
        /// Builds the request packets and parses the replies for every exchange, and each call is
        /// given the protocol variant chosen by DefinirTecnologia.
        /// </summary>
        private InterfaceBioBrimeno processarBio = new InterfaceBioBrimeno();
        private ComunicacaoInner comTCP;
        private Nitgen _objNitgen;

        /// <summary>
        /// The setter stores a value only while the backing field is null, so once the constructor
        /// has filled it, later assignments through this property leave the existing object in
        /// place; Destroir clears the field directly.
        /// </summary>
        public Nitgen objNitgen
        {
            get { return _objNitgen; }
            set
            {
                if ((_objNitgen == null))
                {
                    _objNitgen = value;
                }
            }
        }

        /// <summary>
        /// Within this class only Conectando, set by the two list methods, and FalhaAoConectar, set
        /// by Conectar after a timed-out attempt, are ever assigned. ToString turns the value into
        /// display text.
        /// </summary>
        public Biometria.Status EstadoBIO { get; set; } = Biometria.Status.Parado;
        public GroupPanel Pn { get; set; }
        public LabelX Lb { get; set; } = new LabelX();
        /// <summary>
        /// Shared person object: its listarPessoas is called before the list and send loops, and
        /// those loops then look people up through its BuscarPessoasTemplates methods.
        /// </summary>
        clsPessoa objPessoa = new clsPessoa();
        /// <summary>
        /// Overwritten by every card lookup, so after a list or download it holds the last person
        /// looked up.
        /// </summary>
        PessoasTemplates objPessoaTemplate = new PessoasTemplates();
        List<clsPessoa> listaPessoas = new List<clsPessoa>();
        /// <summary>
        /// Rebuilt by the list methods with one entry for each card the device reports, each entry
        /// being the lookup result for that card.
        /// </summary>
        List<PessoasTemplates> listaUsuarios = new List<PessoasTemplates>();
        /// <summary>
        /// Read for QtdTemplatesBio, which decides between one and two templates per upload and,
        /// for some boards, the user capacity.
        /// </summary>
        Configuracao conf;
        private Inner objInner;
        #endregion

        #region "DELLEGATES & ENUMERADORES"
        //enumerador de status
        public enum Status
        {
            Conectando,
            SolicitandoUsuarios,
            EnviandoUsuario,
            ExcluindoUsuario,
            FalhaAoConectar,
            RecebendoUsuário,
            Parado
        }
        #endregion

        #region "ROTINAS"
        /// <summary> Função para executar o Delay da tarefa.
        private static void Pausa(int Tempo)
		{
            // Blocks the calling thread. The loops pair it with Application.DoEvents so that
            // pending window messages, which may call Parar, are still processed while waiting.
            Thread.Sleep(Tempo);
        }
        public clsPessoa ObjPessoa 
        {
            get { return objPessoa; }
            set { objPessoa = value; }
        }
        public PessoasTemplates ObjPessoaTemplate
        {
            get { return objPessoaTemplate; }
            set { objPessoaTemplate = value; }
        }
        
        /// <summary>
        /// Backing field passed by ref into every comTCP call so the transport sees a stop request.
        /// Within this class it is only ever set to true (by Parar, Conectar and
        /// LoopingEnviarDigitais), and Conectar returns false while it is true, so it must be
        /// cleared before a new operation starts.
        /// </summary>
        private bool interromper;
        public Inner ObjInner
		{
			get
			{
				return objInner;
			}
			set
			{
				objInner = value;
			}
		}

        public List<clsPessoa> ListaPessoas
        {
            get
            {
                return listaPessoas;
            }
            set
            {
                listaPessoas = value;
            }
        }

        public List<PessoasTemplates> ListaUsuarios
        {
            get
            {
                return listaUsuarios;
            }
            set
            {
                listaUsuarios = value;
            }
        }
        public bool Interromper
        {
            get
            {
                return interromper;
            }
            set
            {
                interromper = value;
            }
        }

        /// <summary>
        /// Any exception from comTCP.FecharPorta is discarded, including the NullReferenceException
        /// raised once Destroir has set comTCP to null, so the retry paths and finally blocks can
        /// call this without guarding.
        /// </summary>
        public void FecharPorta()
        {
            try
            {
                comTCP.FecharPorta();
            }
            catch { }
        }
        #endregion

        #region "ROTINAS AUXILIARES"
        /// <summary>
        /// Maps EstadoBIO to a translated resource string; Parado, and any value that is not
        /// listed, gives an empty string.
        /// </summary>
        public override string ToString()
        {
            //retorna o status enviado nos eventos 
            string retorno = "";

            switch (this.EstadoBIO)
            {
                case Status.Conectando:
                    retorno = Utils.traduzir().ResolveResString(54);
                    break;
                case Status.EnviandoUsuario:
                    retorno = Utils.traduzir().ResolveResString(55);
                    break;
                case Status.ExcluindoUsuario:
                    retorno = Utils.traduzir().ResolveResString(56);
                    break;
                case Status.FalhaAoConectar:
                    retorno = Utils.traduzir().ResolveResString(57);
                    break;
                case Status.RecebendoUsuário:
                    retorno = Utils.traduzir().ResolveResString(58);
                    break;
                case Status.SolicitandoUsuarios:
                    retorno = Utils.traduzir().ResolveResString(59);
                    break;
                case Status.Parado:
                    retorno = "";
                    break;
            }
            return retorno;
        }

        /// <summary> Função que solicita à thread que seja parada o mais rápido possível.
        public void Parar()
		{
            // Only raises the flag. Each loop checks it between steps and the comTCP calls receive
            // it by ref, so the step currently running ends before the operation stops.
            Interromper = true;
        }

        #endregion

        #region "ROTINAS BIOMETRIA"

        /// <summary>
        /// Repeats connection attempts until one succeeds, a stop is requested or the error limit
        /// is hit. Each attempt opens the port and polls for a 6-byte reply for up to 15 seconds.
        /// After a reply it reads the firmware if that is still unknown, identifies the board with
        /// verificaFIM and checks that TipoBiometria 3 goes only with an LC board. It returns true
        /// only in that consistent case and then leaves the port open for the caller to use.
        /// </summary>
        private bool Conectar()
		{
            bool conectou;
            int segundos;
            int errors;
            string strTexto;
            DateTime dInicio;
            byte[] MemoriaLivre;
            try
            {
                conectou = false;
                segundos = 0;
                errors = 0;
                Pn.Visible = true;
                Lb.Text = Utils.traduzir().ResolveResString(60);
                do
                {
                    comTCP.NumeroInner = objInner.Numero;
                    // segundos only drives the dot animation in AtualizarTexto and is not a
                    // measure of time; the 15-second limit is taken from dInicio.
                    segundos++;
                    strTexto = "";
                    dInicio = DateTime.Now;
                    if ((comTCP.AbrirPorta(Utils.PortaCominicacao)))
                    {
                        conectou = false;
                        // Exits when the device answers or when 15 seconds have passed since
                        // dInicio; Math.Abs makes the check independent of the order of the
                        // subtraction.
                        do
                        {
                            AtualizarTexto(ref segundos, ref strTexto);
                            Application.DoEvents();
                            Pausa(300);
                            Application.DoEvents();
                            // Polls with code 217 and expects exactly 6 bytes; a reply of any
                            // other length counts as no answer, and the poll repeats about every
                            // 300 ms.
                            MemoriaLivre = comTCP.ReceberDadosTeste(objInner.Numero, 217, 6, ref interromper);
                            conectou = (MemoriaLivre.Length == 6);
                            if (Interromper)
                            {
                                comTCP.FecharPorta();
                                Pausa(50);
                                return false;
                            }
                        } while (!(Math.Abs(dInicio.Subtract(DateTime.Now).TotalSeconds) >= 15 || conectou));
                        if (conectou)
                        {
                            // A value of 0 means the version has not been read for this Inner yet.
                            // Later packet layouts and the position of the status byte depend on
                            // it.
                            if (objInner.VersaoSuperiorFirmware == 0)
                            {
                                VERIFICAR_VERSAO_FIRMWARE(objInner.Numero);
                            }
                            //ajuste para o caso de tiver biometria fim838
                            if (verificaFIM(ref objInner, 0))
                            {
                                // TipoBiometria 3 must pair with an LC board, and any other
                                // TipoBiometria must pair with a non-LC board; either mismatch
                                // rejects the connection and closes the port.
                                if (((objInner.TipoBiometria != 3) && (objInner.TipoPlacaFim == PlacaFim.LC)) ||
                                    ((objInner.TipoBiometria == 3) && (objInner.TipoPlacaFim != PlacaFim.LC)))
                                {
                                    MessageTop.Show("O equipamento está configurado incorretamente. Por favor, verifique!", Application.ProductName, MessageTop.Tipo.OK, this.FrPai);
                                    FecharPorta();
                                    return false;
                                }
                                else
                                {
                                    return true;
                                }
                            }
                            else if (((objInner.TipoBiometria != 3) && (objInner.TipoPlacaFim == PlacaFim.LC)) ||
                                    ((objInner.TipoBiometria == 3) && (objInner.TipoPlacaFim != PlacaFim.LC)))
                            {
                                // Reached when verificaFIM got no usable reply but the configured
                                // TipoBiometria and the stored board type disagree; the port is
                                // left open on this path. When they agree, execution falls
                                // through, the port is closed and the attempt is retried.
                                MessageTop.Show("A placa biométrica não está respondendo corretamente. Por favor, verifique!", Application.ProductName, MessageTop.Tipo.OK, this.FrPai);
                                return false;
                            }
                        }
                        else
                        {
                            // A timed-out attempt only records the state; the outer loop still
                            // closes the port and tries again.
                            EstadoBIO = Status.FalhaAoConectar;
                        }
                    }
                    Pausa(300);
                    FecharPorta();
                    // errors is tested before it is incremented, so the values 0 to 3 pass and the
                    // message appears after the fifth failed attempt. Setting Interromper then
                    // ends the outer loop, and Conectar returns false.
                    if (errors++ > 3)
                    {
                        MessageTop.Show(Utils.traduzir().ResolveResString(62), Application.ProductName, MessageTop.Tipo.OK, this.FrPai);
                        Interromper = true;
                    }
                } while (!(Interromper));
            }
            catch (Exception error)
            { 
                // Any exception, including one from a null objInner or Pn, is written to the
                // console and reported as a failed connection.
                Console.WriteLine(error.Message);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Advances cont and picks the dot string by divisibility. At cont 19, 38, 57 or 76 the
        /// text is ".", at 49 it is "..", and at 79 it is "..." and cont restarts at 0, so 98 is
        /// never reached. Between those values strTexto keeps its previous string, because Conectar
        /// holds it by ref across the polls of one attempt.
        /// </summary>
        private void AtualizarTexto(ref int cont, ref string strTexto)
		{
            cont = cont + 1;
            if ((cont % 19) == 0)
            {
                strTexto = ".";
            }
            else if ((cont % 49) == 0)
            {
                strTexto = "..";
            }
            else if ((cont % 79) == 0)
            {
                strTexto = "...";
                cont = 0;
            }

            // Resource 61 has two placeholders: |1 receives the dots turned into spaces and |2
            // receives the dots themselves, so ".." fills them with two spaces and "..".
            Lb.Text = Utils.traduzir().ResolveResString(61).Replace("|1", strTexto.Replace('.', ' ')).Replace("|2", strTexto);
        }

        /// <summary> Método que solicita a versão do firmware e a quantidade de usuários.
        public bool VERIFICAR_VERSAO_FIRMWARE(int NumeroInner)
		{
            byte[] arrRetorno;
            arrRetorno = new byte[16];
            // Reads 16 bytes with code 250. The preallocated array is replaced by whatever
            // ReceberDados returns, and only a non-empty reply updates objInner.
            arrRetorno = comTCP.ReceberDados(NumeroInner, 250, 16, ref interromper);
            if ((arrRetorno.Length > 0))
            {
                // Byte 0 equal to 14 marks InnerAcesso. For those devices the biometric flag comes
                // from byte 6, and otherwise from byte 0 being 6. Byte 3 becomes
                // VersaoSuperiorFirmware and byte 7 becomes TecnologiaBio, the two fields that
                // DefinirTecnologia uses. A non-empty reply shorter than 8 bytes makes these index
                // reads throw.
                objInner.InnerAcesso = (arrRetorno[0] == 14);
                objInner.Biometrico = (objInner.InnerAcesso) ? (arrRetorno[6] == 1) : (arrRetorno[0] == 6);
                objInner.VersaoSuperiorFirmware = arrRetorno[3];
                objInner.TecnologiaBio = arrRetorno[7];
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary> Lista todos os usuários/cartões biométricos cadastradadas na memória do Inner. Retorna preenchido o a variável (objInner.QtdUsrsBIOBufferCatraca).
        public void listarPessoasCatraca(ref LabelX lblPessoasCatraca)
		{
            // Pages through the device's user list. Each pass requests page Sequencia, reads the
            // announced page size with code 222, appends the page to objInner.Pacote and rebuilds
            // ListaUsuarios from objInner.ListaUsuarios after comTCP.ListaAsc. The loop stops on
            // Interromper or once Sequencia passes the TotalPacote2 value reported by
            // TratarRespostaListaUsuarios.
            byte Sequencia = 0, Crc8 = 120;
            Int32 contUsuario = 0;
            Int16 tamanhoPacote = 0;
            byte TotalPacote2 = 0;
            byte[] envia = new byte[0], Retorno = new byte[0];
            ListaUsuarios.Clear();
            StringBuilder sbBufferTemp = new StringBuilder();

            Pn.Visible = true;

            objPessoa.listarPessoas();
            Lb.Text = Utils.traduzir().ResolveResString(63);
            EstadoBIO = Status.Conectando;
            // Pacote and objInner.ListaUsuarios are reset only once, before paging, so pages
            // accumulate across the passes.
            objInner.Pacote = new byte[0];
            objInner.ListaUsuarios = new List<string>();
            do
            {
                // Cleared on every pass and refilled from the whole accumulated
                // objInner.ListaUsuarios, so it does not grow with each page; after the last pass
                // it mirrors that list.
                ListaUsuarios.Clear(); //a cada repetição limpa lista

                Lb.Text = Utils.traduzir().ResolveResString(63);

                Lb.Text = Utils.traduzir().ResolveResString(65);

                envia = processarBio.MontarSolicitarListaUsuarios(DefinirTecnologia(objInner), Sequencia, ref Crc8);
                //envia para o inner a requisição
                comTCP.EnviarComando(objInner, Crc8, envia, ref interromper);
                // cria o pacote de solicitação para capturar a resposta
                processarBio.MontarSolicitacaoResposta(DefinirTecnologia(objInner), ref Crc8, ref tamanhoPacote);

                // Firmware 6 and later place the status byte at index 1 of the reply, and older
                // firmware at index 0. The same rule recurs in every exchange below.
                int inicioArrayResposta = (objInner.VersaoSuperiorFirmware >= 6) ? 1 : 0;
                //Recebe a resposta do pacote enviado para o Inner
                comTCP.ReceberRespostaRequisicao(objInner, ref Crc8, tamanhoPacote, inicioArrayResposta, 1, ref envia, ref interromper);
                if ((envia != null && envia.Length > 0))
                {
                    //se resultado for zero é porque o comando foi executado corretamente.
                    if ((envia[inicioArrayResposta] != 0))
                    {
                        // Updates Sequencia, TotalPacote2 and tamanhoPacote from the reply, and
                        // Sequencia is then advanced so the next pass asks for the following page.
                        // A zero status leaves Sequencia unchanged, so the next pass requests the
                        // same page again.
                        processarBio.TratarRespostaListaUsuarios(DefinirTecnologia(objInner), ref envia, ref Sequencia, ref TotalPacote2, ref tamanhoPacote);
                        Sequencia++; //incrementa sequencia
                        //solicita a listas de usuarios de acordo com calculo do tamanho do pacote recebido
                        Retorno = comTCP.ReceberDados(objInner.Numero, 222, tamanhoPacote, ref interromper);
                        if ((Retorno.Length > 0))
                        {
                            //concatenando lista
                            if ((objInner.Pacote.Length > 0))
                            {
                                // Each new page overwrites the last byte of the accumulated
                                // buffer. For example, with a 100-byte Pacote and tamanhoPacote
                                // 50, LenConcat is 99, the buffer grows to 150 bytes, a 50-byte
                                // page fills bytes 99 to 148, and byte 149 stays zero.
                                int LenConcat = (objInner.Pacote.Length > 0) ? objInner.Pacote.Length - 1 : 0;
                                envia = objInner.Pacote;
                                Array.Resize(ref envia, (tamanhoPacote + LenConcat + 1));
                                Array.Copy(Retorno, 0, envia, LenConcat, Retorno.Length);
                                objInner.Pacote = envia;
                            }
                            else
                            {
                                objInner.Pacote = Retorno;
                            }
                            comTCP.ListaAsc(objInner);
                            foreach (string user in objInner.ListaUsuarios)
                            {

                                //Buscar na base de dados as pessoas.
                                objPessoaTemplate = ObjPessoa.BuscarPessoasTemplatesInList(Utils.RemoveZerosEsquerda(user.ToString()));
                                //incrementa contador
                                contUsuario++;
                                // Each device card is looked up after Utils.RemoveZerosEsquerda,
                                // and the shared objPessoaTemplate that the lookup returns is the
                                // object added.
                                ListaUsuarios.Add(objPessoaTemplate);

                            }
                        }

                    }
                }

                // Resource 9 receives the count in |1 and a fixed 0 in |2, and it is refreshed
                // after every pass.
                lblPessoasCatraca.Text = Utils.traduzir().ResolveResString(9).Replace("|1", ListaUsuarios.Count().ToString()).Replace("|2", "0");
                if (Interromper)
                {
                    Console.WriteLine("Errooooo");
                    return;
                }
                Application.DoEvents();
            } while (!(Interromper || Sequencia > TotalPacote2)); //Fim do loop
        }

        
        /// <summary>
        /// Deletes from the device every grid row whose column 0 checkbox is ticked. Column 2 is
        /// the card, column 1 feeds the label text and column 3 shows progress and the result.
        /// EditedFormattedValue is read, so a tick that is still being edited also counts. A
        /// successful delete also removes the card from objInner.ListaUsuarios. Exceptions hide the
        /// panel and are rethrown, and finally always closes the port.
        /// </summary>
        public void excluirLista(ref DataGridViewX grid, LabelX lblPessoasCatraca)
		{
            int Retorno = -1;
            Pn.Visible = true;
            Lb.Text = Utils.traduzir().ResolveResString(54) + "...";
            DateTime dInicio = DateTime.Now;

            int tentativas = 0;
            try
            {
                //Abrir conexão com o equipamento
                if (Conectar())
                {
                    for (int i = 0; i < grid.Rows.Count; i++)
                    {
                        DataGridViewCheckBoxCell check = grid[0, i] as DataGridViewCheckBoxCell;
                        if (check.EditedFormattedValue.Equals(true))
                        {
                            tentativas = 0;
                            if ((objInner.VersaoSuperiorFirmware == 0))
                            {
                                VERIFICAR_VERSAO_FIRMWARE(objInner.Numero);
                            }
                            // tentativas++ < 10 compares before incrementing, so the body runs for
                            // tentativas 0 through 10, which is at most 11 calls per row; a result
                            // of 1 or a stop request ends the retries early.
                            do
                            {
                                Utils.MoverScrollGrid(grid, grid.Rows[i].Index);
                                grid[3, i].Value = Utils.traduzir().ResolveResString(34);
                                Lb.Text = Utils.traduzir().ResolveResString(75).Replace("|1", grid[1, i].Value.ToString());
                                //enviar usuario por usuario da lista
                                Retorno = SolicitarExclusaoUsuario(grid[2, i].Value.ToString());
                                Application.DoEvents();
                                if (Retorno == 1 || Interromper)
                                {
                                    break;
                                }
                            } while (tentativas++ < 10);

                            if ((Retorno != 1))
                            {
                                grid[3, i].Value = Utils.traduzir().ResolveResString(88);
                                Application.DoEvents();
                                Pausa(400);
                            }
                            else
                            {
                                string cartao = grid[2, i].Value.ToString();
                                // The match is an exact string comparison with the grid's column 2
                                // text, and every equal entry is removed.
                                objInner.ListaUsuarios.RemoveAll(delegate (string a) { return a == cartao; });
                                grid[3, i].Value = Utils.traduzir().ResolveResString(76);
                            }
                        }
                        if (Interromper)
                        {
                            break;
                        }
                    }

                    //Fim do processo
                    Pn.Visible = false;
                }
            }
            catch (Exception er)
            {
                Pn.Visible = false;
                throw;
            }
            finally
            {
                FecharPorta();
            }
        }

        /// <summary>
        /// Asks the device for its board information (request type bArq 1) and fills in the card
        /// digit count, user capacity, BioLight and TipoPlacaFim on inner. The request is built and
        /// sent for objInner while the results go to inner; Conectar passes objInner itself, so
        /// there both name the same object. Any non-zero status returns true, even when the board
        /// code matches no case. A zero status writes resource 77 to the label and returns false,
        /// and a failed send or an empty reply also returns false.
        /// </summary>
        public bool verificaFIM(ref Inner inner, int iOnLine)
		{
            byte Sequencia = 0;
            Int16 tamanhoPacote = 0;
            byte[] Retorno = new byte[0];
            byte bArq = 1; //informativo

            //Enviando a solicitação do tipo da maquina 0/Admin 253, 3/Bio 255
            Retorno = processarBio.MontarRequisicao(DefinirTecnologia(objInner),bArq, ref Sequencia);
            if (comTCP.EnviarComando(objInner, Sequencia, Retorno, ref interromper))
            {
                //cria o pacote de solicitação para capturar a resposta
                processarBio.MontarSolicitacaoResposta(DefinirTecnologia(objInner), ref Sequencia, ref tamanhoPacote);

                int inicioArrayResposta = (objInner.VersaoSuperiorFirmware >= 6) ? 1 : 0;
                //Recebe a resposta do pacote enviado para o Inner
                comTCP.ReceberRespostaRequisicao(objInner, ref Sequencia, tamanhoPacote, inicioArrayResposta, 10, ref Retorno, ref interromper);
                if ((Retorno != null && Retorno.Length > 0))
                {
                    //se resultado for zero é porque o comando foi executado corretamente.
                    if ((Retorno[inicioArrayResposta] != 0))
                    {
                        //o arquivo eeprom foi trocado em 2/11/2020. Os tipos de placas estavam alteradas em relação ao Firmwarre. Por isso que foi alterado no enum tambem
                        if ((inner.VersaoSuperiorFirmware >= 6))
                        {
                            // From firmware 6 the board is reported as a model string, and every
                            // such board gets 16 card digits and BioLight false. LC technology
                            // takes precedence over the string. "5360" gives 1000 users, "5060"
                            // gives 10000, and any other string is treated as FIM6060 with 10000.
                            String placa = processarBio.TratarRespostaModeloPlaca(DefinirTecnologia(inner), ref Retorno);
                            inner.QtdDigitosCartaoBio = 16;
                            inner.BioLight = false;
                            if (DefinirTecnologia(inner) == TypeComunicacaoBio.LC)
                            {
                                inner.MaxUsrsBIO = 3000;
                                inner.TipoPlacaFim = PlacaFim.LC;
                            }
                            else if (placa == "5360")
                            {
                                inner.MaxUsrsBIO = 1000;
                                inner.TipoPlacaFim = PlacaFim.FIM5360;
                            }
                            else if (placa == "5060")
                            {
                                inner.MaxUsrsBIO = 10000;
                                inner.TipoPlacaFim = PlacaFim.FIM5060;
                            }
                            else
                            {
                                inner.MaxUsrsBIO = 10000;
                                inner.TipoPlacaFim = PlacaFim.FIM6060;
                            }
                        }
                        else
                        {
                            // Older firmware reports a numeric board code in byte 1, right after
                            // the status byte at index 0. Codes that are not listed leave every
                            // field as it was, and code 2 sets the digits, capacity and BioLight
                            // but not TipoPlacaFim.
                            switch (Retorno[1])
                            {
                                case 1:
                                    inner.QtdDigitosCartaoBio = 8;
                                    inner.MaxUsrsBIO = 100;
                                    inner.BioLight = true;
                                    inner.TipoPlacaFim = PlacaFim.FIM10;
                                    break;
                                case 2:
                                    inner.QtdDigitosCartaoBio = 8;
                                    inner.MaxUsrsBIO = 100;
                                    inner.BioLight = true;
                                    break;
                                case 4:
                                    inner.QtdDigitosCartaoBio = 10;
                                    inner.MaxUsrsBIO = 4000;
                                    inner.TipoPlacaFim = PlacaFim.FIM01;
                                    break;
                                case 80:
                                    // Code 80: firmware below 5 gives 10 digits and 5000 users.
                                    // From firmware 5 it gives 16 digits, with 5000 users when
                                    // QtdTemplatesBio is 2 and 10000 otherwise.
                                    inner.QtdDigitosCartaoBio = ((inner.VersaoSuperiorFirmware < 5)) ? 10 : 16;
                                    if ((inner.VersaoSuperiorFirmware < 5))
                                    {
                                        inner.MaxUsrsBIO = 5000;
                                    }
                                    else
                                    {
                                        inner.MaxUsrsBIO = ((conf.QtdTemplatesBio == 2) ? 5000 : 10000);
                                    }
                                    inner.TipoPlacaFim = PlacaFim.FIM5060;
                                    break;
                                case 82:
                                    inner.MaxUsrsBIO = 5000;
                                    inner.QtdDigitosCartaoBio = 10;
                                    inner.TipoPlacaFim = PlacaFim.FIM5260;
                                    break;
                                case 83:
                                    // Code 83 before firmware 5 is a BioLight board with 1000
                                    // users. From firmware 5 it is not BioLight, and its capacity
                                    // is 1000 when two templates per user are configured and 2000
                                    // otherwise.
                                    if ((inner.VersaoSuperiorFirmware < 5))
                                    {
                                        inner.MaxUsrsBIO = 1000;
                                        inner.BioLight = true;
                                    }
                                    else
                                    {
                                        inner.MaxUsrsBIO = ((conf.QtdTemplatesBio == 2) ? 1000 : 2000);
                                        inner.BioLight = false;
                                    }
                                    inner.TipoPlacaFim = PlacaFim.FIM5360;
                                    break;
                                case 48:
                                    inner.MaxUsrsBIO = 100;
                                    inner.QtdDigitosCartaoBio = 8;
                                    inner.BioLight = true;
                                    inner.TipoPlacaFim = PlacaFim.FIM3030;
                                    break;
                                case 64:
                                    inner.MaxUsrsBIO = 100;
                                    inner.QtdDigitosCartaoBio = 8;
                                    inner.BioLight = true;
                                    inner.TipoPlacaFim = PlacaFim.FIM3040;
                                    break;
                                case 51:
                                    inner.MaxUsrsBIO = 4000;
                                    inner.QtdDigitosCartaoBio = 10;
                                    inner.TipoPlacaFim = PlacaFim.FIM2030;
                                    break;
                                case 52:
                                    inner.MaxUsrsBIO = 4000;
                                    inner.QtdDigitosCartaoBio = 10;
                                    inner.TipoPlacaFim = PlacaFim.FIM2040;
                                    break;
                                case 96:
                                    inner.MaxUsrsBIO = 10000;
                                    inner.QtdDigitosCartaoBio = 10;
                                    inner.TipoPlacaFim = PlacaFim.FIM4060;
                                    break;
                            }
                        }
                        return true;
                    }
                    else
                    {
                        Lb.Text = Utils.traduzir().ResolveResString(77);
                    }
                }
            }
            return false;
        }

        /// <summary> Função que chama rotina para receber a qtd de usuários cadastrados de acordo com a variável PacoteSolicitacao.Usuario (03h= Biometria)
        public void ReceberQuatidadeUsrs()
		{
            // Same exchange as verificaFIM but with request type 3. On a non-zero status the count
            // parsed by TrataNumeroUsuarios is stored in ObjInner.QtdUsrsBIO; any failure leaves
            // the previous value in place.
            byte Sequencia = 0;
            Int16 tamanhoPacote = 0;
            byte[] Retorno = new byte[0];
            byte bUsuario = 3;

            //Enviando a solicitação do tipo da maquina 0/Admin 253, 3/Bio 255
            Retorno = processarBio.MontarRequisicao(DefinirTecnologia(objInner), bUsuario, ref Sequencia);
            if (comTCP.EnviarComando(objInner, Sequencia, Retorno, ref interromper))
            {
                //cria o pacote de solicitação para capturar a resposta
                processarBio.MontarSolicitacaoResposta(DefinirTecnologia(objInner), ref Sequencia, ref tamanhoPacote);

                int inicioArrayResposta = (objInner.VersaoSuperiorFirmware >= 6) ? 1 : 0;
                //Recebe a resposta do pacote enviado para o Inner
                comTCP.ReceberRespostaRequisicao(objInner, ref Sequencia, tamanhoPacote, inicioArrayResposta, 10, ref Retorno, ref interromper);
                if ((Retorno != null && Retorno.Length > 0))
                {
                    //se resultado for zero é porque o comando foi executado corretamente.
                    if ((Retorno[inicioArrayResposta] != 0))
                    {
                        ObjInner.QtdUsrsBIO = Convert.ToInt32(processarBio.TrataNumeroUsuarios(DefinirTecnologia(objInner), ref Retorno));
                    }
                }
            }
        }

        /// <summary>
        /// Downloads the templates of the ticked rows of gridInner (column 0 true, card in column
        /// 2) and stores them locally through SolicitarUsuarioBio, unticking each row that
        /// succeeds. An exception ends the whole batch: the catch marks the row at index i as
        /// failed and swallows the error. finally then scrolls back to the first row, hides the
        /// panel and closes the port.
        /// </summary>
        public void ReceberUsuariosSelecionados(ref LabelX lblStatusInner, ref DataGridViewX gridInner, ref DataGridViewX gridbase, ref List<PessoasTemplates> lstBase)
		{
            int i = 0;
            List<DataGridViewRow> list = null;
            try
            {
                int retorno = 0; //meio sem sentido junto com tentativasReceberTemplate
                int tentativasReceberTemplate = 0;
                Pn.Visible = true;
                Lb.Text = Utils.traduzir().ResolveResString(54) + "...";
                // Cleared here and refilled by InserirPessoasDigitaisBase with one entry per
                // downloaded card.
                ListaPessoas.Clear();
                //Abrir conexão com o equipamento
                if (Conectar())
                {
                    if ((objInner.VersaoSuperiorFirmware == 0))
                    {
                        VERIFICAR_VERSAO_FIRMWARE(objInner.Numero);
                    }
                    byte tecBio = objInner.TecnologiaBio;
                    //Filtra itens selecionados para envio
                    list = gridInner.Rows.Cast<DataGridViewRow>().Where(sel => (sel.Cells[0].Value != null && (bool)sel.Cells[0].Value)).ToList();
                    for (i = 0; i < list.Count; i++)
                    {
                        Lb.Text = Utils.traduzir().ResolveResString(78).Replace("|1", list[i].Cells[1].Value.ToString());
                        tentativasReceberTemplate = 0;
                        // tentativasReceberTemplate++ < 50 tests before incrementing, so each row
                        // allows up to 51 calls; a result of 1 or a stop request breaks out after
                        // the current call.
                        do
                        {
                            //Status Loop
                            list[i].Cells[3].Value = "<<";
                            Application.DoEvents();
                            retorno = System.Convert.ToInt32(SolicitarUsuarioBio(list[i].Cells[2].Value.ToString(), ref lblStatusInner, ref lstBase, ref gridInner));
                            if ((retorno == 1))
                            {
                                Utils.MoverScrollGrid(gridInner, list[i].Index);
                                list[i].Cells[0].Value = false;
                                list[i].Cells[3].Value = Utils.traduzir().ResolveResString(79);
                            }
                            else
                            {
                                list[i].Cells[3].Value = Utils.traduzir().ResolveResString(81);
                            }
                            if (Interromper || retorno == 1)
                            {
                                break;
                            }

                        } while (tentativasReceberTemplate++ < 50);

                        retorno = (retorno == 3) ? 1 : retorno;

                        if (Interromper)
                        {
                            // Returning here still runs finally, which hides the panel again,
                            // scrolls to the top and closes the port.
                            Pn.Visible = false;
                            return;
                        }
                    }
                }
            }
            catch (Exception er)
            {
                if (list != null)
                {
                    list[i].Cells[3].Value = Utils.traduzir().ResolveResString(81);
                }
            }
            finally
            {
                if ((gridInner.Rows.Count > 0))
                {
                    //trazer o scroll para o primeiro registro da tabela.
                    gridInner.FirstDisplayedScrollingRowIndex = gridInner.Rows[0].Index;
                }
                Pn.Visible = false;
                FecharPorta();
            }
        }

        /// <summary>
        /// Stores one downloaded card's two templates as lowercase hex strings, two characters per
        /// byte, so byte 10 becomes "0a". HAMSTER templates are first converted by
        /// converte400para404 and cut to 404 bytes, while other technologies are encoded whole. If
        /// the card lookup returns no card, a person is inserted with the placeholder name from
        /// resource 80 and then given the fingerprints. Otherwise the person's fingerprints for
        /// this TecnologiaBio are deleted and added again. lstBase gains an entry only when no
        /// entry has the same card, and ListaPessoas always receives the person.
        /// </summary>
        private void InserirPessoasDigitaisBase(List<PessoasTemplates> lstBase, byte[] Template1, byte[] Template2, string cartao)
		{
            clsPessoa Pessoa = new clsPessoa();

            Pessoa.Cartao = cartao;
            Pessoa.PessoasDigitais = new clsDigitaisHamster();
            if ((DefinirTecnologia(objInner) == TypeComunicacaoBio.HAMSTER))
            {
                Pessoa.PessoasDigitais.Template1 = MontaStringTemplate400(Template1);
                Pessoa.PessoasDigitais.Template2 = MontaStringTemplate400(Template2);
            }
            else
            {
                Pessoa.PessoasDigitais.Template1 = MontaStringTemplate404(Template1);
                Pessoa.PessoasDigitais.Template2 = MontaStringTemplate404(Template2);
            }

            clsDigitaisHamster DigitaisHamster = new clsDigitaisHamster();
            objPessoaTemplate = objPessoa.BuscarPessoasTemplates(Utils.RemoveZerosEsquerda(Pessoa.Cartao));

            DigitaisHamster = new clsDigitaisHamster();
            DigitaisHamster.CodigoPessoa = objPessoaTemplate.codigo;
            DigitaisHamster.Template1 = Pessoa.PessoasDigitais.Template1;
            DigitaisHamster.Template2 = Pessoa.PessoasDigitais.Template2;
            DigitaisHamster.Tipo = objInner.TecnologiaBio;
            if (objPessoaTemplate.cartao == null)
            {
                try
                {
                    Pessoa.Nome = Utils.traduzir().ResolveResString(80);
                    Pessoa.Cartao = Utils.RemoveZerosEsquerda(Utils.RemoveZerosEsquerda(Pessoa.Cartao));
                    if ((Pessoa.Inserir()))
                    {
                        Pessoa.PessoasDigitais.CodigoPessoa = Pessoa.Codigo;
                        Pessoa.PessoasDigitais.Tipo = objInner.TecnologiaBio;
                        DigitaisHamster.CodigoPessoa = Pessoa.PessoasDigitais.CodigoPessoa;
                        Pessoa.PessoasDigitais.Adicionar(Pessoa.PessoasDigitais);
                        objPessoaTemplate.cartao = Pessoa.Cartao;
                        objPessoaTemplate.nome = Pessoa.Nome;
                        objPessoaTemplate.codigo = Pessoa.Codigo;
                        if ((lstBase.Count(a => a.cartao == Pessoa.Cartao) <= 0))
                        {
                            lstBase.Add(objPessoaTemplate);
                        }
                    }
                }
                catch (Exception er)
                {
                    Console.WriteLine(er.StackTrace);
                    // Logged and rethrown, so the failure propagates through SolicitarUsuarioBio
                    // into the batch catch of ReceberUsuariosSelecionados.
                    throw;
                }
            }
            else
            {
                Pessoa.Codigo = objPessoaTemplate.codigo;
                Pessoa.Nome = objPessoaTemplate.nome;
                Pessoa.PessoasDigitais.CodigoPessoa = Pessoa.Codigo;
                Pessoa.PessoasDigitais.Excluir(Pessoa.Codigo, objInner.TecnologiaBio);
                Pessoa.PessoasDigitais.Adicionar(DigitaisHamster);

                if ((lstBase.Count(a => a.cartao == Pessoa.Cartao) <= 0))
                {
                    lstBase.Add(new PessoasTemplates() { cartao = Pessoa.Cartao, nome = Pessoa.Nome ?? Utils.traduzir().ResolveResString(80) });
                }
            }
            DigitaisHamster = null;
            ListaPessoas.Add(Pessoa);

        }

        /// <summary>
        /// Reads exactly the first 404 bytes of the converted template, giving 808 hex characters;
        /// a conversion result shorter than 404 bytes makes the index access throw.
        /// </summary>
        private string MontaStringTemplate400(byte[] template)
		{
            string retorno = "";
            template = converte400para404(template);
            for (int i = 0; i < 404; i++)
            {
                retorno += template[i].ToString("x").PadLeft(2, '0');
            }
            return retorno;
        }

        /// <summary>
        /// Encodes every byte of the array, so the string is twice as long as the template.
        /// </summary>
        private string MontaStringTemplate404(byte[] Template)
		{
            var retorno = "";
            foreach (Byte b in Template)
            {
                retorno += b.ToString("x").PadLeft(2, '0');

            }
            return retorno;
        }

        /// <summary>
        /// Uploads the ticked rows of grid. It returns false only when Conectar fails. Once
        /// connected it returns true whether the loop finished or was stopped, and only the label
        /// text (resource 90 or 91) tells the two apart. Exceptions are not caught here, but
        /// finally closes the port on every path.
        /// </summary>
        public bool EnviarUsuariosSelecionados(LabelX statusBase, DataGridViewX grid, int qtAtualizar)
		{
            try
            {
                Pn.Visible = true;
                Lb.Text = Utils.traduzir().ResolveResString(83);
                //Filtra itens selecionados para envio
                Utils.ItemsSelecionados(grid);
                //Abrir conexão com o equipamento
                if (Conectar())
                {
                    DateTime dInicio = DateTime.Now;
                    //Verificar se há necessidade de enviar a base inteira.
                    objPessoa.listarPessoas();
                    LoopingEnviarDigitais(statusBase, ref grid);
                }
                else
                {
                    return false;
                }
                if ((Interromper))
                {
                    Lb.Text = Utils.traduzir().ResolveResString(90);
                }
                else
                {
                    Lb.Text = Utils.traduzir().ResolveResString(91);
                }
                return true;
            }
            finally
            {
                FecharPorta();
            }
        }

        /// <summary>
        /// For each ticked row, rows drawn in gray are first deleted from the device by card, and
        /// the delete must return COMANDO_OK before the templates are sent. A full-database result
        /// (RET_BaseDeDadosCheia) marks the row, sets Interromper and ends the loop, while other
        /// failures only mark the row. Rows that succeed are unticked, and the status label shows
        /// the total row count and the number still ticked.
        /// </summary>
        private void LoopingEnviarDigitais(LabelX statusBase, ref DataGridViewX grid)
		{
            String s1 = null;

            Enumeradores.RetornoBIO RetornoBIOe = Enumeradores.RetornoBIO.COMANDO_OK;

            List<DataGridViewRow> list = grid.Rows.Cast<DataGridViewRow>().Where(sel => (sel.Cells[0].Value != null && (bool)sel.Cells[0].Value)).ToList();
            for (int j = 0; j < list.Count; j++)
            {
                list[j].Cells[3].Value = Utils.traduzir().ResolveResString(85);
                Utils.MoverScrollGrid(grid, list[j].Index);
                Lb.Text = Utils.traduzir().ResolveResString(25);
                Application.DoEvents();
                // Before firmware 5 the delete uses only the last 8 card characters on BioLight
                // boards and the last 10 on others; for example "0012345678901" becomes "45678901"
                // on a BioLight board. The upload below always passes the full card.
                if (objInner.VersaoSuperiorFirmware < 5)
                {
                    if (objInner.BioLight == true)
                    {
                        if (list[j].Cells[2].Value.ToString().Length > 8)
                        {
                            s1 = list[j].Cells[2].Value.ToString().Substring(list[j].Cells[2].Value.ToString().Length - 8);
                        }
                        else
                        {
                            s1 = list[j].Cells[2].Value.ToString();
                        }
                    }
                    else
                    {
                        if (list[j].Cells[2].Value.ToString().Length > 10)
                        {
                            s1 = list[j].Cells[2].Value.ToString().Substring(list[j].Cells[2].Value.ToString().Length - 10);
                        }
                        else
                        {
                            s1 = list[j].Cells[2].Value.ToString();
                        }
                    }
                }
                else
                {
                    s1 = list[j].Cells[2].Value.ToString();
                }

                RetornoBIOe = Enumeradores.RetornoBIO.COMANDO_OK;

                if ((list[j].DefaultCellStyle.ForeColor == Color.Gray))
                {
                    RetornoBIOe = ExcluirUsuario(s1);
                }

                if (RetornoBIOe == Enumeradores.RetornoBIO.COMANDO_OK)
                {
                    // Both branches reach MontarEnviarTemplate, which itself chooses one or two
                    // templates from the firmware and the configuration.
                    if (objInner.VersaoSuperiorFirmware < 5)
                    {
                        RetornoBIOe = enviarDigital(list[j].Cells[2].Value.ToString());
                    }
                    else
                    {
                        RetornoBIOe = EnviarDigitalVariavel(list[j].Cells[2].Value.ToString());
                    }

                    if (RetornoBIOe == Enumeradores.RetornoBIO.COMANDO_OK)
                    {
                        list[j].Cells[3].Value = Utils.traduzir().ResolveResString(86);
                        list[j].Cells[0].Value = false;

                        statusBase.Text = Utils.traduzir().ResolveResString(8).Replace("|1", grid.Rows.Count.ToString()).Replace("|2", Utils.ItemsSelecionados(grid).ToString());
                    }
                    else if (RetornoBIOe == Enumeradores.RetornoBIO.RET_BaseDeDadosCheia)
                    {
                        list[j].Cells[3].Value = Utils.traduzir().ResolveResString(87);
                        Lb.Text = Utils.traduzir().ResolveResString(87);
                        Interromper = true;
                    }
                    else
                    {
                        list[j].Cells[3].Value = Utils.traduzir().ResolveResString(88);
                    }
                }
                else
                {
                    list[j].Cells[3].Value = Utils.traduzir().ResolveResString(88);
                }

                if ((Interromper))
                {
                    break;
                }
            }

            if ((grid.Rows.Count > 0))
            {
                //trazer o scroll para o primeiro registro da tabela.
                grid.FirstDisplayedScrollingRowIndex = grid.Rows[0].Index;
            }
        }

        private Enumeradores.RetornoBIO enviarDigital(string Cartao)
		{
            return MontarEnviarTemplate(Cartao);
        }

        /// <summary>
        /// Looks up the card for the current TecnologiaBio, converts its stored hex templates for
        /// the device's technology and sends them. It retries until the result is neither
        /// Ret_TerminouSemResposta nor a code of 253 or more. The wait after sending is 700 ms for
        /// LC, 150 ms for TOP5 and 40 ms otherwise, and FIM3030 boards always wait 1000 ms and also
        /// pause 100 ms before sending. Reply status 1 or 4 means success; status 2 keeps the value
        /// from ReceberRespostaRequisicao; any other status below 253 is returned as the RetornoBIO
        /// with that number.
        /// </summary>
        private Enumeradores.RetornoBIO MontarEnviarTemplate(string Cartao)
		{
            byte Seq = 0;
            Int16 tamanho = 0;
            int espera = 0;

            DateTime dInicio = DateTime.Now;
            PessoasTemplates pt = ObjPessoa.BuscarPessoasTemplatesInList(Cartao, objInner.TecnologiaBio);

            espera = 40;
            switch (DefinirTecnologia(objInner))
            {
                case TypeComunicacaoBio.LC:
                    MontarTemplatesLC(ref pt);
                    espera = 700;
                    break;
                case TypeComunicacaoBio.TOP5:
                    MontarTemplateFinal404(this.objNitgen, ref pt);
                    espera = 150;
                    break;
                case TypeComunicacaoBio.HAMSTER:
                    MontarTemplateFinal400(ref pt);
                    break;
                default:
                    MontarTemplateFinal404(this.objNitgen, ref pt);
                    break;
            }
            byte[] Template1 = pt.bTemplate1, Template2 = pt.bTemplate2;
            byte[] envia = null, Retorno = null;
            Enumeradores.RetornoBIO RetornoBIO = Enumeradores.RetornoBIO.Ret_TerminouSemResposta;
            do
            {
                try
                {
                    //apenas tem licencas limite para inserir um usuario de cada vez ou dois templates no total>10
                    if ((conf.QtdTemplatesBio == 2 || objInner.VersaoSuperiorFirmware < 5))
                    {
                        // Two templates go into one packet when QtdTemplatesBio is 2 or the
                        // firmware is below 5; otherwise only Template1 is sent. Any exception
                        // while building the packet ends the upload with FALHA_NO_COMANDO.
                        envia = processarBio.MontarInclusao(DefinirTecnologia(objInner), pt.cartao, ref Template1, ref Template2, ref Seq);
                    }
                    else
                    {
                        envia = processarBio.MontarInclusao1Template(DefinirTecnologia(objInner), pt.cartao, ref Template1, ref Seq);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    return Enumeradores.RetornoBIO.FALHA_NO_COMANDO;
                }

                if((this.objInner.TipoPlacaFim== PlacaFim.FIM3030))
                {
                    Pausa(100);
                }

                // Utils.DataHoraBytes modifies the freshly built packet by ref, using the current
                // Seq, on every pass just before it is sent.
                Utils.DataHoraBytes(ref envia, Seq);
                if ((comTCP.EnviarComando(objInner, Seq, envia, ref interromper)))
                {
                    if ((this.objInner.TipoPlacaFim == PlacaFim.FIM3030))
                    {
                        //espera Completar a tarefa
                        Pausa(1000);
                    }
                    else
                    {
                        //espera Completar a tarefa
                        Pausa(espera);
                    }
                    //cria o pacote de solicitação para capturar a resposta
                    processarBio.MontarSolicitacaoResposta(DefinirTecnologia(objInner), ref Seq, ref tamanho);

                    int indiceResposta = (objInner.VersaoSuperiorFirmware >= 6) ? 1 : 0;
                    Application.DoEvents();
                    RetornoBIO = comTCP.ReceberRespostaRequisicao(objInner, ref Seq, tamanho, indiceResposta, 10, ref Retorno, ref interromper);
                    Application.DoEvents();
                    if (RetornoBIO != Enumeradores.RetornoBIO.Ret_TerminouSemResposta)
                    {
                        //Sucesso
                        if (Retorno[indiceResposta] == 1 || Retorno[indiceResposta] == 4)
                        {
                            RetornoBIO = Enumeradores.RetornoBIO.COMANDO_OK;
                            break;
                        }
                        else if (Retorno[indiceResposta] != 2 && Retorno[indiceResposta] < 253)
                        {
                            RetornoBIO = (Enumeradores.RetornoBIO)Convert.ToInt32(Retorno[indiceResposta]);
                        }
                    }
                }

                //Tentar reconectar caso aconteça erro de comunicação
                if ((int)RetornoBIO >= 253)
                {
                    // Codes of 253 and above are treated as communication errors, so the port is
                    // closed and reopened through Conectar. A failed reconnect or a stop request
                    // replaces the result with FALHA_NO_COMANDO.
                    FecharPorta();
                    //Abrir conexão com o equipamento
                    if (!Conectar() || Interromper)
                    {
                        RetornoBIO = Enumeradores.RetornoBIO.FALHA_NO_COMANDO;
                        Pausa(200);
                    }
                }
            } while (RetornoBIO == Enumeradores.RetornoBIO.Ret_TerminouSemResposta || (int)RetornoBIO >= 253);
            return RetornoBIO;
        }

        /// <summary>
        /// Builds the delete packet once and returns on the first successful send. Reply status 1
        /// or 5 means COMANDO_OK, and FIM3030 boards wait 1800 ms before returning it. Any other
        /// status is returned as its RetornoBIO, and an empty reply gives FALHA_NO_COMANDO. While
        /// sending fails and the result is still Ret_TerminouSemResposta, the port is closed and
        /// reopened and the send is repeated; a failed reconnect ends with FALHA_NO_COMANDO.
        /// </summary>
        private Enumeradores.RetornoBIO ExcluirBiometria(string cartao)
		{
            byte Seq = 0;
            Int16 tamanho = 0;
            byte[] envia = new byte[0], Retorno = new byte[0];
            Enumeradores.RetornoBIO RetornoBIO = Enumeradores.RetornoBIO.Ret_TerminouSemResposta;


            envia = processarBio.MontarExclusaoUsuario(DefinirTecnologia(objInner), cartao, ref Seq);

            do
            {
                if ((comTCP.EnviarComando(objInner, Seq, envia, ref interromper)))
                {
                    //espera Completar a tarefa
                    Thread.Sleep(50);
                    //cria o pacote de solicitação para capturar a resposta
                    processarBio.MontarSolicitacaoResposta(DefinirTecnologia(objInner), ref Seq, ref tamanho);

                    int indiceResposta = (objInner.VersaoSuperiorFirmware >= 6) ? 1 : 0;
                    //Recebe a resposta do pacote enviado para o Inner
                    RetornoBIO = comTCP.ReceberRespostaRequisicao(objInner, ref Seq, tamanho, indiceResposta, 40, ref Retorno, ref interromper);
                    if ((Retorno != null && Retorno.Length > 0))
                    {
                        if ((Retorno[indiceResposta] == 1 || Retorno[indiceResposta] == 5))
                        {
                            if((this.objInner.TipoPlacaFim == PlacaFim.FIM3030))
                            {
                                Pausa(1800);
                            }
                            return Enumeradores.RetornoBIO.COMANDO_OK;
                        }
                        else
                        {
                            return (Enumeradores.RetornoBIO)Retorno[indiceResposta];
                        }
                    }
                    else
                    {
                        return Enumeradores.RetornoBIO.FALHA_NO_COMANDO;
                    }
                }
                else
                {
                    //Tentar reconectar caso aconteça erro de comunicação
                    if (RetornoBIO == Enumeradores.RetornoBIO.Ret_TerminouSemResposta)
                    {
                        FecharPorta();
                        //Abrir conexão com o equipamento
                        if (!Conectar())
                        {
                            RetornoBIO = Enumeradores.RetornoBIO.FALHA_NO_COMANDO;
                        }
                    }
                }
            }
            while (RetornoBIO == Enumeradores.RetornoBIO.Ret_TerminouSemResposta);

            return Enumeradores.RetornoBIO.FALHA_NO_COMANDO;
        }

        /// <summary>
        /// Public entry used by LoopingEnviarDigitais for gray rows; it gives the same result as
        /// ExcluirBiometria.
        /// </summary>
        public Enumeradores.RetornoBIO ExcluirUsuario(string cartao)
		{
            return ExcluirBiometria(cartao);
        }

        /// <summary>
        /// Imports the template into objNitgen.ObjFPData, exports it with format argument 7 (the
        /// same one FormatarTemplate404 uses) and returns the data of the first finger ID. As side
        /// effects it leaves this template in objNitgen.BiFIR and IIdDedo, and the 50 ms pause runs
        /// on every call.
        /// </summary>
        private byte[] converte400para404(byte[] tpl)
		{
            Pausa(50);
            objNitgen.BiFIR = tpl;
            objNitgen.ObjFPData.Import(1, 0, 1, 5, 400, objNitgen.BiFIR, null);
            objNitgen.ObjFPData.Export(objNitgen.ObjFPData.FIR, 7);
            objNitgen.IIdDedo = objNitgen.ObjFPData.FingerID[0];
            var a = (byte[])objNitgen.ObjFPData.get_FPData(objNitgen.IIdDedo, 0);
            return a;
        }

        /// <summary>
        /// Builds an 844-byte buffer in which byte 0 stays 0, bytes 1 to 8 hold the card, bytes 27
        /// to 426 hold template 1 and bytes 427 to 826 hold template 2, with the rest left zero.
        /// The objNitgen parameter, not the field, performs the conversion, using export argument 5
        /// as FormarTemplate400 does. Exceptions are only logged, which can leave
        /// pt.templateFinal400 unset or partly filled.
        /// </summary>
        private void MontarTemplateFinal400(Nitgen objNitgen, ref PessoasTemplates pt)
		{
            try
            {
                byte[] arr = new byte[8];
                char[] cartao = new char[8];
                byte[] b1 = null;
                byte[] b2 = null;

                byte[] barray1 = new byte[844];
                hex2bin(pt.template1, ref b1);
                objNitgen.BiFIR = barray1;
                objNitgen.ObjFPData.Import(1, 0, 1, 7, 404, b1, null);
                objNitgen.ObjFPData.Export(objNitgen.ObjFPData.FIR, 5);
                objNitgen.IIdDedo = objNitgen.ObjFPData.FingerID[0];
                b1 = (byte[])objNitgen.ObjFPData.get_FPData(objNitgen.IIdDedo, 0);
                hex2bin(pt.template2, ref b2);
                objNitgen.BiFIR = barray1;
                objNitgen.ObjFPData.Import(1, 0, 1, 7, 404, b2, null);
                objNitgen.ObjFPData.Export(objNitgen.ObjFPData.FIR, 5);
                objNitgen.IIdDedo = objNitgen.ObjFPData.FingerID[0];
                b2 = (byte[])objNitgen.ObjFPData.get_FPData(objNitgen.IIdDedo, 0);
                cartao = pt.cartao.ToCharArray();

                int i, Lcartao;
                //<Colocar zeros a esquerda>
                for (i = 0; i < 8; i++)
                {
                    // The card is right-aligned in 8 ASCII characters padded with '0', so "12345"
                    // becomes "00012345". A longer card keeps its last 8 characters, so
                    // "1234567890" gives "34567890".
                    arr[i] = 0x30; //0
                }

                //<Copiar cartao>
                Lcartao = cartao.Length;
                if (Lcartao > 8)
                {
                    Lcartao = 8;
                }
                for (i = Lcartao; i > 0; i--)
                {
                    arr[8 - i] = (byte)cartao[cartao.Length - i];
                }

                pt.templateFinal400 = new byte[844];
                //<Montar template final com cartao + template1 + template2>
                //Inclui o Número do Cartão
                Array.Copy(arr, 0, pt.templateFinal400, 1, 8);

                //Inclui o Template 1
                Array.Copy(b1, 0, pt.templateFinal400, 27, 400);

                //Inclui o Template 2
                Array.Copy(b2, 0, pt.templateFinal400, 427, 400);
            }
            catch (Exception r)
            {
                System.Console.WriteLine(r);
            }
        }

        /// <summary>
        /// Used for HAMSTER uploads: it converts both hex templates into bTemplate1 and bTemplate2
        /// with FormarTemplate400. Unlike the overload above, it rethrows after logging, so a
        /// failure reaches the caller of EnviarUsuariosSelecionados.
        /// </summary>
        private void MontarTemplateFinal400(ref PessoasTemplates pt)
		{
            try
            {
                pt.bTemplate1 = FormarTemplate400(pt.template1);
                pt.bTemplate2 = FormarTemplate400(pt.template2);
            }
            catch (Exception r)
            {
                System.Console.WriteLine(r);
                throw;
            }
        }
        /// <summary>
        /// Turns the hex string into bytes, imports them into objNitgen.ObjFPData, exports with
        /// argument 5 and returns the first finger's data. It differs from FormatarTemplate404 only
        /// in that export argument.
        /// </summary>
        private byte[] FormarTemplate400(string strTemplate)
        {
            byte[] barray2 = null;
            hex2bin(strTemplate, ref barray2);
            objNitgen.BiFIR = new byte[844];
            objNitgen.ObjFPData.Import(1, 0, 1, 7, 404, barray2, null);
            objNitgen.ObjFPData.Export(objNitgen.ObjFPData.FIR, 5);
            objNitgen.IIdDedo = objNitgen.ObjFPData.FingerID[0];
            return (byte[])objNitgen.ObjFPData.get_FPData(objNitgen.IIdDedo, 0);
        }

        /// <summary>
        /// Parses two hex characters per byte into a new array of half the string length, so "0aFF"
        /// gives {0x0A, 0xFF}. A new array is allocated on each call, which lets callers reuse the
        /// ref variable. An odd length makes Substring throw on the last character, a non-hex pair
        /// throws FormatException and a null string throws NullReferenceException.
        /// </summary>
        private void hex2bin(string vHex, ref byte[] b)
		{
            Int32 tam = vHex.Length / 2;
            int nnumero = 0;
            int c = 0;

            b = new byte[tam];
            string sSubstring = "";
            for (int i = 0; i < vHex.Length; i = i + 2)
            {
                sSubstring = vHex.Substring(i, 2);
                nnumero = Convert.ToInt32(sSubstring, 16);
                b[c] = System.Convert.ToByte(nnumero);
                c++;
            }
        }

        private void MontarTemplateFinal404(Nitgen objNit, ref PessoasTemplates pt)
		{
            // Used for TOP5 and the default technologies; both hex templates are converted with
            // FormatarTemplate404 into bTemplate1 and bTemplate2.
            pt.bTemplate1 = FormatarTemplate404(pt.template1);
            pt.bTemplate2 = FormatarTemplate404(pt.template2);
            objNitgen = null;
        }
        /// <summary>
        /// Same path as FormarTemplate400 but exported with argument 7, the same export that
        /// converte400para404 uses.
        /// </summary>
        private byte[] FormatarTemplate404(string strTemplate)
        {
            byte[] barray2 = null;
            hex2bin(strTemplate, ref barray2);
            objNitgen.BiFIR = new byte[844];
            objNitgen.ObjFPData.Import(1, 0, 1, 7, 404, barray2, null);
            objNitgen.ObjFPData.Export(objNitgen.ObjFPData.FIR, 7);
            objNitgen.IIdDedo = objNitgen.ObjFPData.FingerID[0];
            barray2 = (byte[])objNitgen.ObjFPData.get_FPData(objNitgen.IIdDedo, 0);
            return barray2;
        }

        /// <summary>
        /// LC templates are sent as the stored bytes with no conversion. Reusing barray1 works
        /// because hex2bin allocates a fresh array on each call, so bTemplate1 is not overwritten.
        /// </summary>
        private void MontarTemplatesLC(ref PessoasTemplates pt)
		{
            byte[] barray1 = null;
            hex2bin(pt.template1, ref barray1);
            pt.bTemplate1 = barray1;
            hex2bin(pt.template2, ref barray1);
            pt.bTemplate2 = barray1;
        }
       
        #endregion

        #region "Destroir"
        /// <summary>
        /// Closes the port, ends comTCP's events and drops both comTCP and the converter, writing
        /// _objNitgen directly because the property setter would ignore null. Exceptions are
        /// discarded. Afterwards comTCP is null, so Conectar fails through its catch and
        /// FecharPorta ignores the error.
        /// </summary>
        public void Destroir()
		{
            
            try
            {
                comTCP.FecharPorta();
                comTCP.FinalizarEventos();
                comTCP = null;
				this._objNitgen = null; 
            }
            catch 
            {
            }
            finally
            {
                GC.Collect();
            }
        }
        #endregion

        #region "INICIO NOVO PROTOCOLO 5360, AS ROTINAS ACIMA TAMBEM SAO UTILIZADAS PARA O 2011, 2007, 818, 838. ESSAS ROTINAS SÃO COMPLETAMENTE 
        //NOVO PARA PLACAS QUE CONTENHAM O FIXITY 2"        
        public void AtualizarUsuariosBio(LabelX lblPessoasCatraca)
		{
            // Conectar fills in the firmware version first, and that version selects the older
            // paged list for firmware below 5 and ListarPessoasCatraca_BCD otherwise. The port is
            // closed whether or not the connection succeeded.
            if ((Conectar()))
            {
                if ((objInner.VersaoSuperiorFirmware < 5))
                {
                    listarPessoasCatraca(ref lblPessoasCatraca);
                }
                else
                {
                    ListarPessoasCatraca_BCD(lblPessoasCatraca);
                }
            }
            FecharPorta();
        }

        /// <summary> Lista todos os usuários/cartões biométricos cadastradadas na memória do Inner. Retorna preenchido o a variável (objInner.QtdUsrsBIOBufferCatraca).
        private void ListarPessoasCatraca_BCD(LabelX lblPessoasCatraca)
		{
            // Uses the same paging as listarPessoasCatraca, but reads the page size and page count
            // directly from the reply and lets comTCP.ListaBCD parse the buffer. The cards are
            // looked up only once, after the last page.
            int Sequencia = 0;
            byte Crc8 = 120;
            Int32 contUsuario = 0;
            Int16 tamanhoPacote = 0;
            int TotalPacote2 = 0;
            byte[] envia = new byte[0], Retorno = new byte[0];
            ListaUsuarios.Clear();
            StringBuilder sbBufferTemp = new StringBuilder();

            Pn.Visible = true;

            objPessoa.listarPessoas();
            Lb.Text = Utils.traduzir().ResolveResString(63);
            EstadoBIO = Status.Conectando;
            objInner.Pacote = new byte[0];
            objInner.ListaUsuarios = new List<string>();
            do
            {
                ListaUsuarios.Clear(); //a cada repetição limpa lista

                Lb.Text = Utils.traduzir().ResolveResString(63);

                Lb.Text = Utils.traduzir().ResolveResString(65);

                envia = processarBio.MontarSolicitarListaUsuarios(DefinirTecnologia(objInner), Sequencia, ref Crc8);
                //envia para o inner a requisição
                comTCP.EnviarComando(objInner, Crc8, envia, ref interromper);
                // cria o pacote de solicitação para capturar a resposta
                processarBio.MontarSolicitacaoResposta(DefinirTecnologia(objInner), ref Crc8, ref tamanhoPacote);

                int inicioArrayResposta = (objInner.VersaoSuperiorFirmware >= 6) ? 1 : 0;
                //Recebe a resposta do pacote enviado para o Inner
                comTCP.ReceberRespostaRequisicao(objInner, ref Crc8, tamanhoPacote, inicioArrayResposta, 1, ref envia, ref interromper);
                if ((envia != null && envia.Length > 0))
                {
                    //se resultado for zero é porque o comando foi executado corretamente.
                    if ((envia[inicioArrayResposta] != 0))
                    {
                        // The page size is big-endian in the two bytes at offsets 3 and 4 after
                        // the status byte, so 0x01 and 0x2C give 300. Sums above 32767 make
                        // Convert.ToInt16 throw OverflowException.
                        tamanhoPacote = Convert.ToInt16(((envia[inicioArrayResposta + 3] * 256) + envia[inicioArrayResposta + 4]));
                        Sequencia++; //incrementa sequencia
                        // With a value of 20 the loop ends after the pass in which Sequencia
                        // becomes 21, so pages 0 to 20 are requested: 21 pages in all.
                        TotalPacote2 = Convert.ToInt32(envia[inicioArrayResposta + 2]);  //Pega qtd-1 de pacotes exemplo: (21-1) 20 pacotes                                                          
                        //solicita a listas de usuarios de acordo com calculo do tamanho do pacote recebido
                        Retorno = comTCP.ReceberDados(objInner.Numero, 222, tamanhoPacote, ref interromper);
                        if ((Retorno.Length > 0))
                        {
                            //concatenando lista
                            int LenConcat = (objInner.Pacote.Length > 0) ? objInner.Pacote.Length - 1 : 0 ;
                            // Here the buffer grows to tamanhoPacote + LenConcat. A first 300-byte
                            // page gives a 300-byte buffer, and a second 300-byte page starts at
                            // byte 299 and makes the buffer 599 bytes.
                            envia = objInner.Pacote;
                            Array.Resize(ref envia, (tamanhoPacote + LenConcat));
                            Array.Copy(Retorno, 0, envia, LenConcat, Retorno.Length);
                            objInner.Pacote = envia;
                            comTCP.ListaBCD(objInner);
                            contUsuario = objInner.ListaUsuarios.Count();
                        }
                    }
                }

                // Shows objInner.ListaUsuarios.Count, because ListaUsuarios stays empty until the
                // loop ends.
                lblPessoasCatraca.Text = Utils.traduzir().ResolveResString(9).Replace("|1", objInner.ListaUsuarios.Count().ToString()).Replace("|2", "0");
                if (Interromper)
                {
                    Console.WriteLine("Errooooo");
                    break;
                }
                Application.DoEvents();
            } while (!(Interromper || Sequencia > TotalPacote2)); //Fim do loop

            // Also runs after a stop request, so a partial list is still looked up.
            foreach (string user in objInner.ListaUsuarios)
            {

                //Buscar na base de dados as pessoas.
                objPessoaTemplate = ObjPessoa.BuscarPessoasTemplatesInList(Utils.RemoveZerosEsquerda(user.ToString()));
                //incrementa contador
                contUsuario++;
                ListaUsuarios.Add(objPessoaTemplate);

            }
        }

        private Enumeradores.RetornoBIO EnviarDigitalVariavel(string Cartao)
		{
            return MontarEnviarTemplate(Cartao);
        }

        /// <summary>
        /// Requests one card's templates. After a status equal to COMANDO_OK,
        /// TratarRespostaTemplate gives the data size and the templates are read with code 221 for
        /// ANVIZ and HAMSTER or 231 otherwise. TratarTemplatesRecebidos then splits them and may
        /// rewrite CartaoUsuario by ref before the database insert. An empty data read sets
        /// Ret_TerminouSemResposta, and the continue jumps to the loop condition so the request
        /// repeats. Codes of 253 or more reopen the connection, any other status is returned, and
        /// exceptions are rethrown.
        /// </summary>
        private Enumeradores.RetornoBIO SolicitarUsuarioBio(string CartaoUsuario, ref LabelX lblStatusInner, ref List<PessoasTemplates> lstBase, ref DataGridViewX gridInner)
		{
            Enumeradores.RetornoBIO RetornoBIO = Enumeradores.RetornoBIO.COMANDO_EM_PROCESSO;
            
            byte[] Retorno = new byte[0];
            do
            {
                try
                {
                    byte[] bTemplate1 = new byte[0], bTemplate2 = new byte[0];
                    byte Seq = 0;
                    Int16 tamanho = 0;
                    int indiceResposta = 0;

                    byte[] envia = new byte[0];
                    Retorno = new byte[0];

                    envia = processarBio.MontarSolicitarTemplate(DefinirTecnologia(objInner),CartaoUsuario, ref Seq);
                    if ((comTCP.EnviarComando(objInner, Seq, envia, ref interromper)))
                    {
                        
                        //espera Completar a tarefa
                        Pausa(30);
                        //cria o pacote de solicitação para capturar a resposta
                        processarBio.MontarSolicitacaoResposta(DefinirTecnologia(objInner), ref Seq, ref tamanho);

                        indiceResposta = (objInner.VersaoSuperiorFirmware >= 6) ? 1 : 0;
                        RetornoBIO = comTCP.ReceberRespostaRequisicao(objInner, ref Seq, tamanho, indiceResposta, 1, ref envia, ref interromper);
                        if (RetornoBIO != Enumeradores.RetornoBIO.Ret_TerminouSemResposta)
                        {
                            //Sucesso
                            if (envia[indiceResposta] == (int)Enumeradores.RetornoBIO.COMANDO_OK)
                            {
                                //processando tamanho do pacote, declarado pelos bytes [6] & [7] do arquivo de retorno
                                processarBio.TratarRespostaTemplate(DefinirTecnologia(objInner), ref envia, ref tamanho);

                                byte cmdResultado = (DefinirTecnologia(objInner) == TypeComunicacaoBio.ANVIZ || DefinirTecnologia(objInner) == TypeComunicacaoBio.HAMSTER) ? (byte)221 : (byte)231;
                                Retorno = comTCP.ReceberDados(objInner.Numero, cmdResultado, tamanho, ref interromper);

                                if ((Retorno.Length > 0))
                                {
                                    processarBio.TratarTemplatesRecebidos(DefinirTecnologia(objInner), ref Retorno, ref CartaoUsuario, ref bTemplate1, ref bTemplate2);

                                    //Inserir pessoas carregadas em uma base Local BioPocket
                                    InserirPessoasDigitaisBase(lstBase, bTemplate1, bTemplate2, CartaoUsuario);
                                    lblStatusInner.Text = Utils.traduzir().ResolveResString(8).Replace("|1", gridInner.Rows.Count.ToString()).Replace("|2", Utils.ItemsSelecionados(gridInner).ToString());
                                    Application.DoEvents();
                                    return Enumeradores.RetornoBIO.COMANDO_OK;
                                }
                                else
                                {
                                    RetornoBIO = Enumeradores.RetornoBIO.Ret_TerminouSemResposta;
                                    continue;
                                }
                            }
                            else
                            {
                                RetornoBIO = (Enumeradores.RetornoBIO)envia[indiceResposta];
                            }
                        }
                    }
                }
                catch (Exception er)
                {
                    RetornoBIO = Enumeradores.RetornoBIO.FALHA_NO_COMANDO;
                    throw er;
                }
                //Tentar reconectar caso aconteça erro de software
                if ((int)RetornoBIO >= 253)
                {
                    FecharPorta();
                    //Abrir conexão com o equipamento
                    if (!Conectar())
                    {
                        RetornoBIO = Enumeradores.RetornoBIO.FALHA_NO_COMANDO;
                    }
                }
            } while (RetornoBIO == Enumeradores.RetornoBIO.Ret_TerminouSemResposta || (int)RetornoBIO >= 253);
            return RetornoBIO;
        }

        /// <summary>
        /// Converts the RetornoBIO from ExcluirBiometria to its int value, which excluirLista
        /// compares with 1.
        /// </summary>
        private int SolicitarExclusaoUsuario(string CartaoUsuario)
		{
            return System.Convert.ToInt32(ExcluirBiometria(CartaoUsuario));
        }
        #endregion

        #region ROTINAS GERAIS

        /// <summary>
        /// Checks in a fixed order. TecnologiaBio 1 always means LC regardless of firmware.
        /// Otherwise firmware 6 or higher gives TOP5, exactly 5 gives TOP, and older firmware gives
        /// ANVIZ when BioLight is false and HAMSTER when it is true. For example TecnologiaBio 1
        /// with firmware 6 is LC, and firmware 4 with BioLight true is HAMSTER. The fields come
        /// from VERIFICAR_VERSAO_FIRMWARE and verificaFIM, so the result reflects whatever objInner
        /// holds when this is called.
        /// </summary>
        private TypeComunicacaoBio DefinirTecnologia(Inner innerAtual)
        {
            if (innerAtual.TecnologiaBio == 1)
            {
                return TypeComunicacaoBio.LC;
            }
            else if (innerAtual.VersaoSuperiorFirmware >= 6)
            {
                return TypeComunicacaoBio.TOP5;
            }
            else if (innerAtual.VersaoSuperiorFirmware == 5)
            {
                return TypeComunicacaoBio.TOP;
            }
            else if (innerAtual.BioLight == false)
            {
                return TypeComunicacaoBio.ANVIZ;
            }
            else
            {
                return TypeComunicacaoBio.HAMSTER;
            }
        }

        #endregion
    }
}

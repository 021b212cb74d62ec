// Stand-in for EasyInnerSDK.EasyInner, the SDK of the Inner turnstile controllers (a device): a simulated set of
// Inner controllers on the one communication port, with only the members the program calls.
// - Set-up calls (Configurar*, Definir*, Habilitar*, Inserir*, Incluir*, CartaoMaster*, Permitir*) fill one buffer;
//   the next Enviar*(numero) commits it to that Inner. Every call answers 0; a call to an Inner answers 2 while the
//   port is closed. ReceberDadosOnLine and ColetarBilhete answer 1 when there is nothing to give.
// - Each Inner has the hardware its device file gives: an Inner listed in ModulosBio.txt (read as InnerInterface.cs
//   reads it) has a bio module of that model, reported as line 6 with the module's firmware and board model; one
//   not listed is a plain Inner, line 1, firmware 6.1. Each keeps its own clock (EnviarRelogio).
// - Cards are presented through a text file, one "inner;card" line each: PRIRARIX_CARTOES if set, otherwise
//   cartoes.txt in the program's folder. A line is taken out when the Inner reads it: while online
//   (ReceberDadosOnLine) it is a card at reader 1; at the collection of offline tickets (ColetarBilhete) it is an
//   offline entry ticket (tipo 10). After a release (LiberarCatraca*) the next ReceberDadosOnLine reports the turn
//   (origem 6). A biometric send or delete is answered by the next ReceberDadosOnLine (origem 13, the result digit
//   as card: 1 done, 4 already enrolled, 5 not found) from the cards each Inner keeps. The Inner never decides access.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Brimeno.ComunicacaoBio.Enumeradores;
using Topdata.Inner.Interface;

namespace EasyInnerSDK
{
    public static class EasyInner
    {
        const int OK = 0, ERRO = 1, PORTA_NAO_ABERTA = 2;

        class Evento
        {
            public byte Origem, Complemento;
            public string Cartao;
        }

        class InnerSimulado
        {
            public TimeSpan DiferencaRelogio = TimeSpan.Zero;
            public Dictionary<string, object> Configuracao = new Dictionary<string, object>();
            public Queue<Evento> Eventos = new Queue<Evento>();
            public Dictionary<string, int> UsuariosBio = new Dictionary<string, int>();

            public DateTime Relogio { get { return DateTime.Now + DiferencaRelogio; } }
        }

        static readonly Dictionary<int, InnerSimulado> inners = new Dictionary<int, InnerSimulado>();
        static Dictionary<string, object> buffer = new Dictionary<string, object>();
        static bool portaAberta;

        #region Auxiliares
        static InnerSimulado Obter(int numero)
        {
            InnerSimulado inner;
            if (!inners.TryGetValue(numero, out inner))
            {
                inner = new InnerSimulado();
                inners.Add(numero, inner);
            }
            return inner;
        }

        static int Definir(string nome, object valor)
        {
            buffer[nome] = valor;
            return OK;
        }

        static int Incluir(string nome, object item)
        {
            if (!buffer.ContainsKey(nome))
                buffer[nome] = new List<object>();
            ((List<object>)buffer[nome]).Add(item);
            return OK;
        }

        static int Enviar(int numero)
        {
            if (!portaAberta)
                return PORTA_NAO_ABERTA;
            InnerSimulado inner = Obter(numero);
            foreach (KeyValuePair<string, object> item in buffer)
                inner.Configuracao[item.Key] = item.Value;
            buffer = new Dictionary<string, object>();
            return OK;
        }

        static int Comando(int numero, string nome, object valor)
        {
            if (!portaAberta)
                return PORTA_NAO_ABERTA;
            Obter(numero).Configuracao[nome] = valor;
            return OK;
        }

        static int Liberar(int numero, string sentido, byte complementoGiro)
        {
            int ret = Comando(numero, "Liberacao", sentido);
            if (ret == OK)
                Obter(numero).Eventos.Enqueue(new Evento { Origem = 6, Complemento = complementoGiro, Cartao = "" });
            return ret;
        }

        static int RespostaBio(int numero, char resultado)
        {
            Obter(numero).Eventos.Enqueue(new Evento { Origem = 13, Complemento = 0, Cartao = resultado.ToString() });
            return OK;
        }

        static int IncluirUsuarioBio(int numero, string cartao, byte[] digital1, byte[] digital2)
        {
            if (!portaAberta)
                return PORTA_NAO_ABERTA;
            InnerSimulado inner = Obter(numero);
            if (inner.UsuariosBio.ContainsKey(cartao))
                return RespostaBio(numero, '4');
            inner.UsuariosBio.Add(cartao, digital2 == null ? 1 : 2);
            return RespostaBio(numero, '1');
        }

        /// <summary>Cards waiting at this Inner in the cards file, in order; consumir takes the first one out of it.</summary>
        static List<string> Cartoes(int numero, bool consumir)
        {
            string arquivo = Environment.GetEnvironmentVariable("PRIRARIX_CARTOES");
            if (string.IsNullOrEmpty(arquivo))
                arquivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cartoes.txt");
            List<string> cartoes = new List<string>();
            if (!File.Exists(arquivo))
                return cartoes;
            List<string> linhas = new List<string>(File.ReadAllLines(arquivo));
            int primeira = -1;
            for (int i = 0; i < linhas.Count; i++)
            {
                string[] campos = linhas[i].Split(';');
                int n;
                if (campos.Length == 2 && int.TryParse(campos[0].Trim(), out n) && n == numero && campos[1].Trim() != "")
                {
                    if (primeira < 0)
                        primeira = i;
                    cartoes.Add(campos[1].Trim());
                }
            }
            if (consumir && primeira >= 0)
            {
                linhas.RemoveAt(primeira);
                File.WriteAllLines(arquivo, linhas);
            }
            return cartoes;
        }

        static void DataHora(InnerSimulado inner, bool enviar, ref byte dia, ref byte mes, ref byte ano, ref byte hora, ref byte minuto, ref byte segundo)
        {
            DateTime agora = inner.Relogio;
            dia = enviar ? (byte)agora.Day : (byte)255;
            mes = enviar ? (byte)agora.Month : (byte)255;
            ano = enviar ? (byte)(agora.Year % 100) : (byte)255;
            hora = enviar ? (byte)agora.Hour : (byte)255;
            minuto = enviar ? (byte)agora.Minute : (byte)255;
            segundo = enviar ? (byte)agora.Second : (byte)255;
        }

        /// <summary>The Inner's bio module, of the model listed for it in ModulosBio.txt; null for a plain Inner.</summary>
        static ModuloBio Modulo(int numero)
        {
            return ModuloBio.ModeloListado(numero) == null ? null : ModuloBio.Do(numero);
        }
        #endregion

        #region Porta de comunicação
        /// <summary>
        /// The connection type is ignored, and AbrirPortaComunicacao ignores the port number.
        /// Opening therefore always answers 0 here, where the SDK opens the chosen port on the PC.
        /// </summary>
        public static int DefinirTipoConexao(byte tipo)
        {
            return OK;
        }

        public static int AbrirPortaComunicacao(int porta)
        {
            portaAberta = true;
            return OK;
        }

        public static int FecharPortaComunicacao()
        {
            portaAberta = false;
            return OK;
        }

        public static int RetornarSegundosSys()
        {
            return (int)DateTime.Now.TimeOfDay.TotalSeconds;
        }
        #endregion

        #region Informações, relógio e firmware
        public static int ReceberRelogio(int numero, ref byte mes, ref byte dia, ref byte ano, ref byte hora, ref byte minuto, ref byte segundo)
        {
            if (!portaAberta)
                return PORTA_NAO_ABERTA;
            DataHora(Obter(numero), true, ref dia, ref mes, ref ano, ref hora, ref minuto, ref segundo);
            return OK;
        }

        public static int EnviarRelogio(int numero, byte dia, byte mes, byte ano, byte hora, byte minuto, byte segundo)
        {
            if (!portaAberta)
                return PORTA_NAO_ABERTA;
            Obter(numero).DiferencaRelogio = new DateTime(2000 + ano, mes, dia, hora, minuto, segundo) - DateTime.Now;
            return OK;
        }

        /// <summary>
        /// Only the user, fingerprint and event counts are filled in. The other ref values and all
        /// the arrays are left as the caller passed them, where the SDK fills them from the Inner's
        /// reply.
        /// </summary>
        public static int ReceberInformacoesInner(int numero, ref byte placaComunicacao, ref byte tipoEstruturaRetorno, ref byte qtdUsuarios, ref byte qtdDigitais, ref byte qtdEventos, ref byte qtdDigitaisRestantes, ref byte lugaresLivresLista, byte[] usoFuturo, byte[] livreBio, byte[] livreAcesso, byte[] qtdEventosPessoas, byte[] qtdUsuariosPessoas, byte[] digitalImpressa)
        {
            if (!portaAberta)
                return PORTA_NAO_ABERTA;
            InnerSimulado inner = Obter(numero);
            int digitais = 0;
            foreach (int qtd in inner.UsuariosBio.Values)
                digitais += qtd;
            qtdUsuarios = (byte)Math.Min(255, inner.UsuariosBio.Count);
            qtdDigitais = (byte)Math.Min(255, digitais);
            qtdEventos = (byte)Math.Min(255, Cartoes(numero, false).Count);
            return OK;
        }

        public static int ReceberVersaoFirmware6xx(int numero, ref byte linha, ref short variacao, ref byte versaoAlta, ref byte versaoBaixa, ref byte versaoSufixo, ref byte innerAcessoBio, ref byte tipoModuloBio)
        {
            if (!portaAberta)
                return PORTA_NAO_ABERTA;
            ModuloBio modulo = Modulo(numero);
            linha = modulo != null ? (byte)6 : (byte)1;
            variacao = 0;
            versaoAlta = modulo != null ? modulo.firmware : (byte)6;
            versaoBaixa = 1;
            versaoSufixo = 0;
            innerAcessoBio = 0;
            tipoModuloBio = modulo != null && modulo.tecnologia == TypeComunicacaoBio.LC ? (byte)1 : (byte)0;
            return OK;
        }
        #endregion

        #region Bilhetes offline
        public static byte ReceberQuantidadeBilhetes(int numero, int[] quantidade)
        {
            if (!portaAberta)
                return PORTA_NAO_ABERTA;
            quantidade[0] = Cartoes(numero, false).Count;
            return OK;
        }

        public static int ColetarBilhete(int numero, ref byte tipo, ref byte dia, ref byte mes, ref byte ano, ref byte hora, ref byte minuto, StringBuilder cartao)
        {
            if (!portaAberta)
                return PORTA_NAO_ABERTA;
            List<string> cartoes = Cartoes(numero, true);
            if (cartoes.Count == 0)
                return ERRO;
            byte segundo = 0;
            DataHora(Obter(numero), true, ref dia, ref mes, ref ano, ref hora, ref minuto, ref segundo);
            tipo = 10;
            cartao.Append(cartoes[0]);
            return OK;
        }
        #endregion

        #region Configurações (buffer)
        public static int ConfigurarInnerOffLine() { return Definir("Modo", "OffLine"); }
        public static int ConfigurarInnerOnLine() { return Definir("Modo", "OnLine"); }
        public static int ConfigurarTipoLeitor(byte tipo) { return Definir("TipoLeitor", tipo); }
        public static int DefinirPadraoCartao(byte padrao) { return Definir("PadraoCartao", padrao); }
        public static int DefinirQuantidadeDigitosCartao(byte quantidade) { return Definir("QuantidadeDigitosCartao", quantidade); }
        public static int ConfigurarLeitorProximidadeHIDAbaTrack2() { return Definir("TipoLeitor", "ProximidadeHIDAbaTrack2"); }
        public static int ConfigurarLeitorProximidadeMotorolaAbaTrack2() { return Definir("TipoLeitor", "ProximidadeMotorolaAbaTrack2"); }
        public static int ConfigurarLeitorProximidadeWiegand() { return Definir("TipoLeitor", "ProximidadeWiegand"); }
        public static int ConfigurarLeitorProximidadeAcura() { return Definir("TipoLeitor", "ProximidadeAcura"); }
        public static int ConfigurarLeitorProximidadeWiegandFacilityCode() { return Definir("TipoLeitor", "ProximidadeWiegandFacilityCode"); }
        public static int ConfigurarLeitorProximidadeSmartCardAcura() { return Definir("TipoLeitor", "ProximidadeSmartCardAcura"); }
        public static int ConfigurarLeitorWiegandFacilityCodeSemSeparador() { return Definir("TipoLeitor", "WiegandFacilityCodeSemSeparador"); }
        public static int DefinirFuncaoDefaultLeitoresProximidade(byte funcao) { return Definir("FuncaoDefaultLeitoresProximidade", funcao); }
        public static int InserirQuantidadeDigitoVariavel(byte quantidade) { return Incluir("QuantidadeDigitoVariavel", quantidade); }
        public static int HabilitarCriptografia(byte tipo) { return Definir("Criptografia", tipo); }
        public static int HabilitarTeclado(byte habilita, byte ecoar) { return Definir("Teclado", new byte[] { habilita, ecoar }); }
        public static int ConfigurarLeitor1(byte operacao) { return Definir("Leitor1", operacao); }
        public static int ConfigurarAcionamento1(byte funcao, byte tempo) { return Definir("Acionamento1", new byte[] { funcao, tempo }); }
        public static int DefinirFuncaoDefaultSensorBiometria(byte funcao) { return Definir("FuncaoDefaultSensorBiometria", funcao); }
        public static int CartaoMasterLiberaAcesso(byte habilita) { return Definir("CartaoMasterLiberaAcesso", habilita); }
        public static int PermitirCadastroInnerBioVerid(byte habilita) { return Definir("CadastroInnerBioVerid", habilita); }
        public static int DefinirNumeroCartaoMaster(string cartao) { return Definir("CartaoMaster", cartao); }
        public static int ConfigurarBioVariavel(int habilita) { return Definir("BioVariavel", habilita); }
        public static int ReceberDataHoraDadosOnLine(byte habilita) { return Definir("DataHoraDadosOnLine", habilita); }
        public static int DefinirConfiguracaoTecladoOnLine(byte digitos, byte ecoar, byte tempo, byte posicao) { return Definir("TecladoOnLine", new byte[] { digitos, ecoar, tempo, posicao }); }
        public static int DefinirTipoListaAcesso(byte tipo) { return Definir("TipoListaAcesso", tipo); }
        public static int InserirUsuarioListaAcesso(string cartao, byte horario) { return Incluir("ListaAcesso", cartao + ";" + horario); }
        public static int IncluirUsuarioSemDigitalBio(string cartao) { return Incluir("ListaSemDigitalBio", cartao); }
        public static int IncluirUsuarioSemDigitalBioInnerAcesso(string cartao) { return Incluir("ListaSemDigitalBio", cartao); }
        /// <summary>
        /// The message calls here drop exibeDataHora and keep only the text, so no setting decides
        /// whether the date and time are shown with a message. The SDK passes that flag on to the
        /// Inner. EnviarMensagemPadraoOnLine does the same.
        /// </summary>
        public static int DefinirMensagemPadraoMudancaOffLine(byte exibeDataHora, string mensagem) { return Definir("MensagemMudancaOffLine", mensagem); }
        public static int DefinirMensagemPadraoMudancaOnLine(byte exibeDataHora, string mensagem) { return Definir("MensagemMudancaOnLine", mensagem); }
        public static int DefinirEntradasMudancaOffLineComBiometria(byte teclado, byte leitor1, byte leitor2, byte verificacao, byte identificacao) { return Definir("EntradasMudancaOffLine", new byte[] { teclado, leitor1, leitor2, verificacao, identificacao }); }
        public static int DefinirEntradasMudancaOffLine(byte teclado, byte leitor1, byte leitor2, byte catraca) { return Definir("EntradasMudancaOffLine", new byte[] { teclado, leitor1, leitor2, catraca }); }
        public static int HabilitarMudancaOnLineOffLine(byte modo, byte tempo) { return Definir("MudancaOnLineOffLine", new byte[] { modo, tempo }); }
        public static int DefinirMensagemEntradaOffLine(byte exibeDataHora, string mensagem) { return Definir("MensagemEntradaOffLine", mensagem); }
        public static int DefinirMensagemSaidaOffLine(byte exibeDataHora, string mensagem) { return Definir("MensagemSaidaOffLine", mensagem); }
        public static int DefinirMensagemPadraoOffLine(byte exibeDataHora, string mensagem) { return Definir("MensagemPadraoOffLine", mensagem); }

        public static int EnviarConfiguracoes(int numero) { return Enviar(numero); }
        public static int EnviarListaAcesso(int numero) { return Enviar(numero); }
        public static int EnviarListaUsuariosSemDigitalBio(int numero) { return Enviar(numero); }
        public static int EnviarListaUsuariosSemDigitalBioInnerAcesso(int numero) { return Enviar(numero); }
        public static int EnviarConfiguracoesMudancaAutomaticaOnLineOffLine(int numero) { return Enviar(numero); }
        public static int EnviarMensagensOffLine(int numero) { return Enviar(numero); }
        #endregion

        #region OnLine
        public static int EnviarFormasEntradasOnLine(int numero, byte qtdDigitos, byte teclado, byte entradas, byte tempo, byte posicao)
        {
            return Comando(numero, "FormasEntradasOnLine", new byte[] { qtdDigitos, teclado, entradas, tempo, posicao });
        }

        public static int EnviarMensagemPadraoOnLine(int numero, byte exibeDataHora, string mensagem)
        {
            return Comando(numero, "Mensagem", mensagem);
        }

        /// <summary>
        /// PingOnLine answers 0 for any Inner number while the port is open, even a number that was
        /// never configured. With the SDK, a ping succeeds only when a device at that number
        /// replies.
        /// </summary>
        public static int PingOnLine(int numero)
        {
            return portaAberta ? OK : PORTA_NAO_ABERTA;
        }

        /// <summary>One event of the Inner: a pending answer (turn, biometric result) or a card from the file; 1 when none.</summary>
        public static int ReceberDadosOnLine(int numero, ref byte origem, ref byte complemento, StringBuilder cartao, ref byte dia, ref byte mes, ref byte ano, ref byte hora, ref byte minuto, ref byte segundo)
        {
            if (!portaAberta)
                return PORTA_NAO_ABERTA;
            InnerSimulado inner = Obter(numero);
            Evento evento = null;
            if (inner.Eventos.Count > 0)
            {
                evento = inner.Eventos.Dequeue();
            }
            else
            {
                List<string> cartoes = Cartoes(numero, true);
                if (cartoes.Count > 0)
                    evento = new Evento { Origem = 2, Complemento = 1, Cartao = cartoes[0] };
            }
            if (evento == null)
                return ERRO;
            object comData;
            origem = evento.Origem;
            complemento = evento.Complemento;
            cartao.Append(evento.Cartao);
            DataHora(inner, !inner.Configuracao.TryGetValue("DataHoraDadosOnLine", out comData) || (byte)comData != 0, ref dia, ref mes, ref ano, ref hora, ref minuto, ref segundo);
            return OK;
        }

        /// <summary>
        /// Beeps and the red LED are only recorded in the simulated Inner's settings. Nothing
        /// sounds or lights, as it would on a device.
        /// </summary>
        public static int AcionarBipCurto(int numero) { return Comando(numero, "Bip", "Curto"); }
        public static int AcionarBipLongo(int numero) { return Comando(numero, "Bip", "Longo"); }
        public static int LigarLedVermelho(int numero) { return Comando(numero, "LedVermelho", true); }
        public static int DesligarLedVermelho(int numero) { return Comando(numero, "LedVermelho", false); }

        // The turn is reported with complemento 0 for the direction the Inner calls entry and 1 for the other one;
        // a release both ways is turned in the entry direction.
        public static int LiberarCatracaEntrada(int numero) { return Liberar(numero, "Entrada", 0); }
        public static int LiberarCatracaSaida(int numero) { return Liberar(numero, "Saida", 1); }
        public static int LiberarCatracaEntradaInvertida(int numero) { return Liberar(numero, "EntradaInvertida", 1); }
        public static int LiberarCatracaSaidaInvertida(int numero) { return Liberar(numero, "SaidaInvertida", 0); }
        public static int LiberarCatracaDoisSentidos(int numero) { return Liberar(numero, "DoisSentidos", 0); }
        public static int LiberarCatracaDoisSentidosPacote(int numero) { return Liberar(numero, "DoisSentidos", 0); }
        #endregion

        #region Biometria
        public static int EnviarDigitalUsuarioBio(int numero, int tipoModulo, string cartao, byte[] digital1, byte[] digital2)
        {
            return IncluirUsuarioBio(numero, cartao, digital1, digital2);
        }

        public static int EnviarDigitalUsuario(int numero, string cartao, byte[] template1, byte[] template2)
        {
            return IncluirUsuarioBio(numero, cartao, template1, template2);
        }

        public static int RequisitarExcluirUsuarioBio(int numero, int tipoModulo, string cartao)
        {
            if (!portaAberta)
                return PORTA_NAO_ABERTA;
            return RespostaBio(numero, Obter(numero).UsuariosBio.Remove(cartao) ? '1' : '5');
        }

        public static int EnviarUsuarioBio(int numero, byte[] template)
        {
            return Comando(numero, "UsuarioBio", template);
        }

        public static int UsuarioFoiEnviado(int numero, int online)
        {
            return portaAberta ? OK : PORTA_NAO_ABERTA;
        }

        public static int SolicitarModeloBio(int numero)
        {
            if (!portaAberta)
                return PORTA_NAO_ABERTA;
            return Modulo(numero) != null ? OK : ERRO;
        }

        public static int ReceberModeloBio(int numero, byte online, ref int modelo)
        {
            int ret = SolicitarModeloBio(numero);
            if (ret == OK)
                modelo = Modulo(numero).placa;
            return ret;
        }

        public static int RequisitarModeloBio(int numero, int tipoModulo)
        {
            return SolicitarModeloBio(numero);
        }

        public static int RespostaModeloBio(int numero, byte[] modelo)
        {
            int ret = SolicitarModeloBio(numero);
            if (ret != OK)
                return ret;
            string placa = Modulo(numero).modeloPlaca;
            if (placa == null)
                return ERRO;
            Encoding.ASCII.GetBytes(placa, 0, 4, modelo, 0);
            return OK;
        }
        #endregion
    }
}

/*
 * Defines six fixed status strings and about thirty enumerations of numeric codes, all nested in
 * one container class. The class has no state and no methods, and nothing here runs. Callers reach
 * the types by name, as in Enumeradores.Origem. The numbers matter more than the names, because
 * they are compared with integers or cast from them. Most members carry explicit values, so
 * reordering those does not move their numbers; members without a value are numbered by position
 * from the one before.
 */
using System;

namespace EasyInnerSDK.Entity
{
    /// <summary>
    /// The class is not static and declares no constructor, so it can be instantiated, but an
    /// instance holds nothing; every member is reached through the type name.
    /// </summary>
    public class Enumeradores
    {
        /// <summary>
        /// These strings are const, so C# copies the text into each calling assembly at build time;
        /// after a change, other assemblies keep the old text until they are rebuilt.
        /// </summary>
        public const String msgDescricaoOK = "PING_OK";
        public const String msgDescricaoOFF = "OFF LINE";
        public const String msgDescricaoON = "ON LINE";
        public const String msgDescricaoEntrada = "Entrada";
        public const String msgDescricaoSaida = "Saída";
        public const String msgDescricaoStatusMaq = "StatusMaquina";

        public enum Complemento
        {
            SaidaComCartao = 0,
            EntradaComCartao = 1,
            /// <summary>
            /// A char literal in an enum initializer becomes its character code, so this member is
            /// 35, ViaTecladoAsterico is 42 and ViaTecladoFuncao is 65. These are the same numbers
            /// Origem gives TECLA_CONFIRMA, TECLA_ANULA and TECLA_FUNCAO.
            /// </summary>
            ViaTecladoSustenido = '#',
            ViaTecladoAsterico = '*',
            ViaTecladoFuncao = 'A',  // 65,
            ViaTecladoEntrada = 'B', // 66,
            ViaTecladoSaida = 'C',   // 67,
            /// <summary>
            /// 0xff is 255, well above the card and keypad values listed before it.
            /// </summary>
            DigitosTecladoCompletos = 0xff,
            GiroCatracaAntiHorario = 0x00,
            GiroCatracaHorario = 0x00
        }
        public enum ConfiguracaoLeitor
        {
            /// <summary>
            /// Numbered 0 to 4 in the same order as Operacao and Leitor1e2, so a value cast through
            /// int lands on the member with the matching meaning in either of them.
            /// </summary>
            DESATIVADO = 0, ENTRADA = 1, SAIDA = 2, ENTRADA_SAIDA = 3, ENTRADA_SAIDA_INVERTIDA = 4
        }
        public enum Ecoar
        {
            /// <summary>
            /// ECOA_DIGITADO is 0, so an unset field of this type reads as ECOA_DIGITADO.
            /// </summary>
            ECOA_DIGITADO=0,ECOA_ASTERISCO=1
        }
        public enum EntradasMudancaOnline
        {
            /// <summary>
            /// Each combined value is the bitwise OR of its single sources. ACEITA_TECLADO 0x81 OR
            /// ACEITA_LEITURA_LEITOR1 0x82 gives TECLADO_E_LEITOR1 0x83, and ORing in
            /// ACEITA_LEITURA_LEITOR2 0x90 gives TECLADO_LEITOR1_LEITOR2 0x93.
            /// </summary>
            NAO_ACEITA_ENTRADA_DADOS = 0x00,
            ACEITA_TECLADO = 0x81,
            ACEITA_LEITURA_LEITOR1 = 0x82,
            ACEITA_LEITURA_LEITOR2 = 0x90,
            TECLADO_E_LEITOR1 = 0x83,
            TECLADO_E_LEITOR2 = 0x91,
            LEITOR1_E_LEITOR2 = 0x92,
            TECLADO_LEITOR1_LEITOR2 = 0x93,
            /// <summary>
            /// The biometric verification codes follow the same pattern: 0x51 OR 0x54 gives 0x55,
            /// the keypad plus reader 1 plus verification.
            /// </summary>
            TECLADO_E_VERI_BIOMETRICA = 0x51,
            LEITOR1_E_VERI_BIOMETRICA = 0x54,
            TECLADO_E_LEITOR1_E_VERI_BIOMETRICA = 0x55,

            /// <summary>
            /// Names that share a number here and further down are aliases: comparing against
            /// either gives the same result, but ToString on such a value returns only one of the
            /// names.
            /// </summary>
            LEITOR1_E_IDENTIFICACAO_BIOMETRICA = 0x64,
            LEITOR1_E_TECLADO_IDENTIFICACAO_BIOMETRICA = 0x65,

            BIOMETRIA_IDENTIFICACAO_LEITOR_ENTRADA_E_SAIDA = 0x66,
            BIOMETRIA_IDENTIFICACAO_VERIFICACAO_LEITOR_ENTRADA_E_SAIDA = 0x76,
            BIOMETRIA_IDENTIFICACAO_LEITOR_ENTRADA_E_SAIDA_TECLADO = 0x65,
            BIOMETRIA_IDENTIFICACAO_VERIFICACAO_LEITOR_ENTRADA_E_SAIDA_TECLADO = 0x75,

            BIOMETRIA_IDENTIFICACAO_LEITOR_ENTRADA_E_SAIDA_INVERTIDO = 0x68,
            BIOMETRIA_IDENTIFICACAO_VERIFICACAO_LEITOR_ENTRADA_E_SAIDA_INVERTIDO = 0x78,
            BIOMETRIA_IDENTIFICACAO_LEITOR_ENTRADA_E_SAIDA_INVERTIDO_TECLADO = 0x69,
            BIOMETRIA_IDENTIFICACAO_VERIFICACAO_LEITOR_ENTRADA_E_SAIDA_INVERTIDO_TECLADO = 0x79,


            /// <summary>
            /// Identification codes start at 0x60, and the 0x01 bit adds the keypad, so 0x61 is
            /// identification plus keypad.
            /// </summary>
            BIOMETRIA_IDENTIFICACAO = 0x60,
            BIOMETRIA_IDENTIFICACAO_TECLADO = 0x61,

            BIOMETRIA_IDENTIFICACAO_LEITOR_SO_ENTRADA = 0x64,
            BIOMETRIA_IDENTIFICACAO_VERIFICACAO_LEITOR_SO_ENTRADA = 0x74,
            BIOMETRIA_IDENTIFICACAO_LEITOR_SO_ENTRADA_TECLADO = 0x65,

            BIOMETRIA_IDENTIFICACAO_LEITOR_SO_SAIDA = 0x64,
            BIOMETRIA_IDENTIFICACAO_VERIFICACAO_LEITOR_SO_SAIDA = 0x74,
            BIOMETRIA_IDENTIFICACAO_LEITOR_SO_SAIDA_TECLADO = 0x65,

            LEITOR1_SO_ENTRADA_E_TECLADO = 0x83,
            LEITOR1_SO_SAIDA_E_TECLADO = 0x85,

            LEITOR1_INVERTIDO_E_TECLADO = 0x89,
            LEITOR1_INVERTIDO = 0x88
        }
        public enum EstadoEnviarBio
        {
            /// <summary>
            /// Starts at 1, so default(EstadoEnviarBio), which is 0, matches no member.
            /// </summary>
            InnerAntigo = 1, 
            InnerAcesso = 2,
            InnerAtual =3
        }
        public enum EstadosInner
        {
            /// <summary>
            /// Members without a number count on from the one before, so ESTADO_CONECTAR is 0 and
            /// ESTADO_RECONECTAR is 18.
            /// </summary>
            ESTADO_CONECTAR = 0,
            ESTADO_ENVIAR_CFG_OFFLINE,
            ESTADO_COLETAR_BILHETES,
            ESTADO_ENVIAR_CFG_ONLINE,
            ESTADO_ENVIAR_DATA_HORA,
            ESTADO_ENVIAR_MSG_PADRAO,
            ESTADO_CONFIGURAR_ENTRADAS_ONLINE,
            ESTADO_CONFIGURAR_MUDANCAS_ONLINE_OFFLINE,
            ESTADO_POLLING,
            ESTADO_VALIDAR_DADOS,
            ESTADO_LIBERAR_CATRACA,
            ESTADO_ENVIAR_BIPCURTO,
            ESTADO_ENVIAR_MSG_OK,
            ESTADO_ENVIAR_MSG_ACESSO_LIBERADO,
            ESTADO_AGUARDA_TEMPO_MENSAGEM,
            ESTADO_LIBERA_GIRO_CATRACA,
            ESTADO_MONITORA_GIRO_CATRACA,
            ESTADO_PING_ONLINE,
            ESTADO_RECONECTAR,
            /// <summary>
            /// The explicit 20 leaves 19 without a member. The members after it run on to
            /// ESTADO_RECEBER_INFORMACOES_INNER at 30. Inserting a member after this line shifts
            /// every later value, while inserting one before it shifts the earlier block instead.
            /// </summary>
            ESTADO_ENVIAR_PESSOA_ON = 20,
            ESTADO_VERIFICAR_PLACA_FIM,
            ESTADO_SINCRONIZAR_LISTA,
            ESTADO_VERIFICAR_VERSAO_FIRMWARE,
            ESTADO_VERIFICAR_QUANTIDADE_BILHETES,
            ESTADO_EXCLUIR_USUARIO_ON,
            ESTADO_ENVIAR_LISTA_OFF,
            ESTADO_VALIDAR_ACESSO,
            ESTADO_ENVIAR_LISTA_SEM_BIO,
            ESTADO_ENVIAR_MSG_OFF_CATRACA,
            ESTADO_RECEBER_INFORMACOES_INNER,
        }
        public enum FuncaoAcionamento
        {
            NAO_UTILIZADO = 0,
            ACIONA_REGISTRO_ENTRADA_OU_SAIDA = 1,
            ACIONA_REGISTRO_ENTRADA = 2,
            ACIONA_REGISTRO_SAIDA = 3,
            CONECTADO_SIRENE = 4,
            REVISTA_USUARIOS = 5,
            CATRACA_SAIDA_LIBERADA = 6,
            CATRACA_ENTRADA_LIBERADA = 7,
            CATRACA_LIBERADA_DOIS_SENTIDOS = 8,
            CATRACA_LIBERADA_DOIS_SENTIDOS_MARCACAO_REGISTRO = 9
        }
        public enum Habilita
        {
            /// <summary>
            /// DESABILITA is 0 and HABILITA is 1, so an int cast gives 0 or 1 and an unset field
            /// reads as DESABILITA.
            /// </summary>
            DESABILITA, HABILITA
        }
        public enum IdentPermissoes
        {
            /// <summary>
            /// Only Geral is numbered; the other four follow as 1 to 4 in the order shown.
            /// </summary>
            Geral=0,
            Monitoramento,
            Biometria,
            Ferramentas,
            Relatorios
        }
        public enum Leitor1e2
        {
            Desativado=0,
            SomenteEntrada,
            SomenteSaida,
            Entrada_E_Saida,
            Saida_E_Entrada
        }
        public enum LiberacaoManual
        {
            /// <summary>
            /// Desabilitar is 0 and Liberar is 1.
            /// </summary>
            Desabilitar, Liberar
        }
        public enum MudancaOnlineOffline
        {
            DESABILITA = 0,
            SEM_PING_ONLINE = 1,
            COM_PING_ONLINE = 2
        }
        public enum NumPlacaFim
        {
            FIM01 = 0x04,
            FIM10 = 0x01,
            FIM2030 = 0x33,
            FIM2040 = 0x34,
            FIM3030 = 0x30,
            FIM3040 = 0x40,
            FIM5060 = 0x50,
            FIM5260 = 0x52,
            FIM5360 = 0x53,
            FIM6060 = 0x60,
            /// <summary>
            /// FIM0 is 0x00, so an unset NumPlacaFim field reads as FIM0 rather than as a board
            /// model.
            /// </summary>
            FIM0 = 0x00
        }
        public enum Opcao
        {
            NAO = 0,
            SIM = 1
        }
        public enum Operacao
        {
            DESATIVADO=0,
            SOMENTE_ENTRADA,
            SOMENTE_SAIDA,
            ENTRADA_E_SAIDA,
            ENTRADA_E_SAIDA_INVERTIDAS
        }
        public enum Origem
        {
            /// <summary>
            /// Starts at 1, so a zero value matches no origin.
            /// </summary>
            VIA_TECLADO = 1,
            VIA_LEITOR1 = 2,
            VIA_LEITOR2 = 3,
            SENSOR_DA_CATRACA_OBSOLETO_ = 4,
            FIM_TEMPO_ACIONAMENTO = 5,
            GIRO_DA_CATRACA_BRIMENO = 6,
            URNA = 7,
            EVENTO_SENSOR1 = 8,
            EVENTO_SENSOR2 = 9,
            EVENTO_SENSOR3 = 0x0A,
            SENSOR_BIOMETRICO = 0x0C,
            /// <summary>
            /// The keypad origins are the character codes of the same keys Complemento lists: 0x41,
            /// 0x2A, 0x42, 0x43 and 0x23 equal 'A', '*', 'B', 'C' and '#'.
            /// </summary>
            TECLA_FUNCAO = 0x41,
            TECLA_ANULA = 0x2A,
            TECLA_ENTRADA = 0x42,
            TECLA_SAIDA = 0x43,
            TECLA_CONFIRMA = 0x23,
            PRESENCA_DEDO = 0x25,
            RetornoReqBio = 0x0D

        }
        public enum PadraoCartao
        {
            PADRAO_BRIMENO = 0,
            PADRAO_LIVRE = 1
        }
        public enum PosicaoCatraca
        {
            Esquerda=0, Direita=1
        }

        public enum Retorno
        {
            /// <summary>
            /// Only RET_COMANDO_OK is 0, and RET_COMANDO_PROCESSANDO at 0x80 is kept apart from the
            /// error codes below it.
            /// </summary>
            RET_COMANDO_OK = 0x00,
            RET_COMANDO_ERRO = 0x01,
            RET_PORTA_NAO_ABERTA = 0x02,
            RET_PORTA_JA_ABERTA = 0x03,
            RET_DLL_INNER2K_NAO_ENCONTRADA = 0x04,
            RET_DLL_INNERTCP_NAO_ENCONTRADA = 0x05,
            RET_DLL_INNERTCP2_NAO_ENCONTRADA = 0x06,
            RET_ERRO_GPF = 0x08,
            RET_TIPO_CONEXAO_INVALIDA = 0x09,
            RET_COMANDO_PROCESSANDO = 0x80
        }
        public enum RetornoBIO
        {
            /// <summary>
            /// The underlying type is the default int, so 2121 and 2122 fit here even though the
            /// other codes stay within a byte.
            /// </summary>
            COMANDO_OK = 0x00,
            FALHA_NA_COMUNICACAO = 0x01,
            PROCESSANDO_ULTIMO_COMANDO = 0x80,
            FALHA_NA_COMUNICACAO_COM_PLACA_BIO = 0x81,
            INNER_BIO_NAO_ESTA_EM_MODO_MASTER = 0x82,
            USUARIO_JA_CADASTRADO_NO_BANCO_DE_DADOS_INNER_BIO = 0x83,
            USUARIO_NAO_CADASTRADO_NO_BANCO_DE_DADOS_INNER_BIO = 0x84,
            BASE_DE_DADOS_DE_USUARIOS_ESTA_CHEIA = 0x85,
            ERRO_NO_SEGUNDO_DEDO_DO_USUARIO = 0x86,
            SOLICITACAO_PARA_INNER_BIO_INVALIDA = 0x87,
            QUANTIDADE_DIGITOS_CARTAO_EXCEDENTE = 2121,
            NUMERO_CARTAO_NAO_ENCONTRADO = 2122,
            MODULO_BIOMETRICO_INCORRETO = 250
        }
        public enum SensorDefault
        {
            /// <summary>
            /// ENTRADA 10 and SAIDA 11 carry the same numbers as TipoBilheteOffLine.EntradaCartao
            /// and SaidaCartao.
            /// </summary>
            DESABILITADO = 0,
            ENTRADA = 10,
            SAIDA = 11,
            LIBERA_E_REGISTRA_CONFORME_GIRO = 12
        }
        /* Status de permissao de acesso de uma pessoa na catraca */
        public enum StatusPessoasPemissaoAcesso
        {
            /// <summary>
            /// Liberado is 0 and every other member names a reason for blocking, so a status left
            /// at its zero default reads as Liberado.
            /// </summary>
            Liberado = 0,
            Bloqueado = 1,
            BloqueadoPorHorario = 2,
            BloqueadoPorCredito = 3,
            BloqueadoPorPeriodo = 4,
            BloqueadoPorInner = 5,
            BloqueadoPorAcessosDia = 6,
        }
        public enum TipoBilhete
        {
            ViaInner,
            ViaManual
        }
        public enum TipoBilheteOffLine
        {
            /// <summary>
            /// Each keypad code is the card code plus 100: entry goes from 10 to 110, and exit from
            /// 11 to 111.
            /// </summary>
            EntradaCartao = 10,
            SaidaCartao = 11,
            EntradaTeclado = 110,
            SaidaTeclado = 111
        }
        public enum TipoBiometria
        {
            /// <summary>
            /// Starts at 1, so a zero value matches no biometric type.
            /// </summary>
            InnerBio = 0x01,
            InnerBio16Digitos = 0x02,
            InnerBioLC = 0x03
        }
        public enum TipoConexao
        {
            /// <summary>
            /// SERIAL_RS232_485 is 0, so an unset connection type reads as serial.
            /// </summary>
            SERIAL_RS232_485 = 0x00,
            TCP_IP_COM_PORTA_VARIAVEL = 0x01,
            TCP_IP_COM_PORTA_FIXA = 0x02,
            MODEM = 0x03,
            TOP_PENDRIVE = 0x04
        }
        public enum TipoLeitor
        {
            CODIGO_DE_BARRAS = 0x00,
            MAGNETICO = 0x01,
            PROXIMIDADE_ABATRACK2 = 0x02,
            WIEGAND = 0x03,
            PROXIMIDADE_SMART_CARD = 0x04
        }
        public enum TipoListaAcesso
        {
            NaoUtilizada,
            Branca,
            Negra
        }
        public enum linhaProduto
        {
            /// <summary>
            /// Catraca4 is written in decimal, as 19, which is 0x13 in the hex style of the other
            /// members.
            /// </summary>
            InnerPlus = 0x01,
            InnerDisk = 0x02,
            InnerVerid = 0x03,
            T1000 = 0x04,
            DriveVirtual = 0x05,
            InnerBio = 0x06,
            InnerNet = 0x07,
            TopPendrive = 0x08,
            InnerPRO = 0x09,
            TopProxPRO = 0x0A,
            PlacaFIM = 0x0B,
            InnerAcesso = 0x0E,
            Catraca4 = 19
        }
        public enum msgStatus
        {
            /// <summary>
            /// Conectada is 0, so an unset status reads as connected.
            /// </summary>
            Conectada = 0x00,
            Desconectada = 0x01,
            Conectando = 0x02,
            BracoBloqueado=0x03
        }
    }
}

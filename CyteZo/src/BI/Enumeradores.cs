/*
 * Groups the codes used when talking to access-control terminals as enums nested in one class:
 * general command results, product lines, terminal command numbers and biometric operation
 * results.
 */
namespace CyteZo.BI
{
    public class Enumeradores
    {
        public enum Retorno
        {
            RET_COMANDO_OK = 0,
            RET_COMANDO_ERRO = 1,
            RET_PORTA_NAO_ABERTA = 2,
            RET_PORTA_JA_ABERTA = 3,
        }

        public enum linhaProduto
        {
            /// <summary>
            /// Starting at 1 means no member is 0, so a default value matches none; each later
            /// member counts up by one, ending with PlacaFIM at 11.
            /// </summary>
            InnerPlus = 1,
            InnerDisk,
            InnerVerid,
            T1000, 
            DriveVirtual,
            InnerBio,
            InnerNet,
            TopPendrive,
            InnerPRO,
            TopProxPRO,
            PlacaFIM

        }

        public enum ComandosInner
        {
            CMD_ReceberRelogio = 217,
            CMD_ReceberFirmware = 250,
            CMD_RECEBER_LISTA_USUARIOS_BIO = 222,
        }

        public enum RetornoBIO
        {
            /// <summary>
            /// Values are not contiguous: 8 is skipped and the list jumps from 22 to 250, so
            /// casting an unlisted number gives an unnamed value.
            /// </summary>
            COMANDO_EM_PROCESSO = 0,
            COMANDO_OK = 1,
            FALHA_NO_COMANDO = 2,
            PROCESSANDO_NAOESTAEMMODOMASTER = 3,
            RET_UsuarioJaCadastrado = 4,
            RET_UsuarioNaoCadastrado = 5,
            RET_BaseDeDadosCheia = 6,
            RET_TimeoutComunicacao = 7,
            RET_ParametroInvalido = 9,
            Ret_templateInvalido = 22,
            Ret_requisicaoDesconhecidaLC = 250,
            Ret_requisicaoDesconhecida = 251,
            Ret_requisicaoInvalida = 252,
            Ret_ErroComunicacao1 = 253,
            Ret_ErroComunicacao2 = 254,
            Ret_TerminouSemResposta = 255,

        }
    }

}

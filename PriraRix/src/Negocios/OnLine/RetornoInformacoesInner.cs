/*
 * Checks that an Inner delivered its information and, when it did not, writes an error and a
 * reconnect state into the caller's message. TratarInfoInner keeps the Inner and the message in
 * fields, rebuilds the list of check results and returns false if any result is false. The message
 * object is changed in place, so the caller reads the filled fields afterwards.
 */
using System.Collections.Generic;
using EasyInnerSDK.Entity;
using EasyInnerSDK.OnLine;

namespace PriraRix.Negocios.OnLine
{
    public class RetornoInformacoesInner
    {
        Inner InnerAtual;
        clsMensagem msg;
        List<bool> RetInfo;

        /// <summary>
        /// Confere as informações recebidas da Inner; falso quando há mensagem a enviar.
        /// </summary>
        public bool TratarInfoInner(Inner inner, clsMensagem Mens)
        {
            InnerAtual = inner;
            msg = Mens;
            ConstruirTratamentos();

            if (RetInfo.Exists(rs => !rs))
            {
                return false;
            }

            return true;
        }

        private void ConstruirTratamentos()
        {
            // Recreated on each call so results from an earlier Inner never carry over.
            RetInfo = new List<bool>();

            RetInfo.Add(InformacoesRecebidas());
        }

        private bool InformacoesRecebidas()
        {
            if (InnerAtual.InfoInner == null)
            {
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Info = "Não foi possível receber as informações da catraca " + InnerAtual.Numero + ".";
                msg.Complemento = "ERRO";
                msg.Status = EasyInnerSDK.Entity.Enumeradores.EstadosInner.ESTADO_RECONECTAR;
                return false;
            }

            return true;
        }
    }
}

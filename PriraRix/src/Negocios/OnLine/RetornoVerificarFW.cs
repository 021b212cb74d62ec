/*
 * Checks whether a catraca's biometric settings agree with the firmware data held in
 * inner.VersaoFirmware. TratarInnerBiometrico stores the inner and message object in fields and
 * then runs all four checks in order. A failing check fills msg with a description and "ERRO",
 * sets both msg.Status and inner.EstadoAtual to ESTADO_RECONECTAR, and returns false. Every check
 * runs even after one fails, so msg ends up holding the text of the last failing check in list
 * order. The method returns true only when all four checks pass.
 */
using System.Collections.Generic;
using EasyInnerSDK.Entity;
using EasyInnerSDK.OnLine;

namespace PriraRix.Negocios.OnLine
{
    public class RetornoVerificarFW
    {
        /// <summary>
        /// These fields hold the current call's inner, message and check results, and the private
        /// checks read them; they are replaced on each TratarInnerBiometrico call.
        /// </summary>
        Inner InnerAtual;
        clsMensagem msg;
        List<bool> RetFW;

        public bool TratarInnerBiometrico(Inner inner, clsMensagem Mens)
        {
            InnerAtual = inner;
            msg = Mens;
            ConstruirTratamentos();

            // Any false entry means a check failed.
            if (RetFW.Exists(rs => !rs))
            {
                return false;
            }

            return true;
        }

        private void ConstruirTratamentos()
        {
            // A new list is built on each call, so results from an earlier inner never carry over.
            RetFW = new List<bool>();

            RetFW.Add(NaoBiometrica());
            RetFW.Add(ErroTipoBiometria());
            RetFW.Add(ErroTipoBiometriaFW());
            RetFW.Add(isBiometrica());
        }

        private bool NaoBiometrica()
        {
            // Because && binds tighter than ||, this reads as (line not 6, not InnerAcesso,
            // Biometrico) or (InnerAcesso, InnerAcessoBio 0, Biometrico): the catraca is
            // registered as biometric, but the firmware data gives no biometric support.
            if(6 != InnerAtual.VersaoFirmware.Linha && !InnerAtual.InnerAcesso && InnerAtual.Biometrico ||
                (InnerAtual.InnerAcesso && InnerAtual.VersaoFirmware.InnerAcessoBio == 0 && InnerAtual.Biometrico))
            {
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Cartao = "";
                msg.Info = "A catraca " + InnerAtual.Numero + " não é biométrica.";
                msg.Nome = "Por favor, verifique o cadastro de catracas!";
                msg.Complemento = "ERRO";
                msg.Status = EasyInnerSDK.Entity.Enumeradores.EstadosInner.ESTADO_RECONECTAR;

                InnerAtual.EstadoAtual = EasyInnerSDK.Entity.Enumeradores.EstadosInner.ESTADO_RECONECTAR;

                return false;
            }

            return true;
        }

        private bool ErroTipoBiometria()
        {
            // Example: TipoBiometria 2 with TipoModuloBio 1 fails, and so does TipoBiometria 3
            // with TipoModuloBio 0; TipoBiometria 1 with TipoModuloBio 0 passes.
            if ((InnerAtual.TipoBiometria == 1 || InnerAtual.TipoBiometria == 2) && InnerAtual.VersaoFirmware.TipoModuloBio == 1 ||
                (InnerAtual.TipoBiometria == 3 && InnerAtual.VersaoFirmware.TipoModuloBio == 0))
            {
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Cartao = "";
                msg.Info = "O tipo biometria da catraca " + InnerAtual.Numero + " está configurado errado.";
                msg.Nome = "Por favor, verifique o tipo biometria no cadastro de catracas!";
                msg.Complemento = "ERRO";
                msg.Status = EasyInnerSDK.Entity.Enumeradores.EstadosInner.ESTADO_RECONECTAR;

                InnerAtual.EstadoAtual = EasyInnerSDK.Entity.Enumeradores.EstadosInner.ESTADO_RECONECTAR;

                return false;
            }

            return true;
        }

        private bool ErroTipoBiometriaFW()
        {
            // A VersaoAlta of 5 does not accept TipoBiometria 3, whatever the module type.
            if (InnerAtual.VersaoFirmware.VersaoAlta == 5 && InnerAtual.TipoBiometria == 3)
            {
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Cartao = "";
                msg.Info = "O tipo biometria da catraca " + InnerAtual.Numero + " está configurado errado.";
                msg.Nome = "Por favor, verifique o tipo biometria no cadastro de catracas!";
                msg.Complemento = "ERRO";
                msg.Status = EasyInnerSDK.Entity.Enumeradores.EstadosInner.ESTADO_RECONECTAR;

                InnerAtual.EstadoAtual = EasyInnerSDK.Entity.Enumeradores.EstadosInner.ESTADO_RECONECTAR;

                return false;
            }

            return true;
        }

        private bool isBiometrica()
        {
            if (!InnerAtual.Biometrico && (6 == InnerAtual.VersaoFirmware.Linha ||
                (InnerAtual.InnerAcesso && InnerAtual.VersaoFirmware.InnerAcessoBio != 0)))
            {
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Cartao = "";
                msg.Info = "A catraca " + InnerAtual.Numero + " é biométrica.";
                msg.Nome = "Por favor, verifique o cadastro de catracas!";
                msg.Complemento = "ERRO";
                msg.Status = EasyInnerSDK.Entity.Enumeradores.EstadosInner.ESTADO_RECONECTAR;

                InnerAtual.EstadoAtual = EasyInnerSDK.Entity.Enumeradores.EstadosInner.ESTADO_RECONECTAR;

                return false;
            }

            return true;
        }
    }
}

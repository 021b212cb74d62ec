/*
 * Asks an Inner device, through the EasyInner SDK, which biometric module model it has, and stores
 * the answer in inner.ModeloBio. The older-firmware path sends a request, polls for the numeric
 * reply, converts it with PlacaFim and then sets PlacaLight from the resulting model. The 6.xx
 * path sends one request and reads a 4-byte ASCII reply. Only the older path updates PlacaLight.
 */
using System.Text;
using System.Threading;
using EasyInnerSDK.Entity;

namespace PriraRix.Entity
{
    public class ModeloBio
    {
        public bool PlacaLight { get; set; }

        public int ReceberModeloBioAVer5xx(Inner inner, int iOnLine)
        {
            int iRetorno = -1;

            #region "Versao 5.00.22 ou acima"
            int sModeloBio = 0;
            int iContador = 0;

            iRetorno = EasyInnerSDK.EasyInner.SolicitarModeloBio(inner.Numero);
            // Each poll waits 50 ms first, and a reply of 128 repeats it; the post-increment on
            // iContador allows at most 12 ReceberModeloBio calls before giving up.
            do
            {
                Thread.Sleep(50);
                iRetorno = EasyInnerSDK.EasyInner.ReceberModeloBio(inner.Numero, (byte)iOnLine, ref sModeloBio);
            } while (iRetorno == 128 && iContador++ <= 10);

            inner.ModeloBio = PlacaFim.TratarModeloFim(sModeloBio);

            VerificarPlacaFimLight(inner);

            #endregion

            return iRetorno;
        }

        public int ReceberModeloBio6xx(Inner inner)
        {
            int iRetorno = -1;

            #region "Versao 6.xx.xx"
            // TipoBiometria 1 or 2 sends 0 and any other value sends 1.
            iRetorno = EasyInnerSDK.EasyInner.RequisitarModeloBio(inner.Numero, (inner.TipoBiometria == 1 || inner.TipoBiometria == 2) ? 0 : 1);

            if (iRetorno == 0)
            {
                // inner.ModeloBio is changed only when both calls return 0; otherwise it keeps its
                // previous value.
                var aBuffer = new byte[4];

                iRetorno = EasyInnerSDK.EasyInner.RespostaModeloBio(inner.Numero, aBuffer);

                if (iRetorno == 0)
                {
                    inner.ModeloBio = Encoding.ASCII.GetString(aBuffer);
                }
            }
            #endregion

            return iRetorno;
        }

        private void VerificarPlacaFimLight(Inner inner)
        {
            switch (inner.ModeloBio)
            {
                case "5360":
                case "3030":
                case "3040":
                    PlacaLight = true;
                    break;
                default:
                    PlacaLight = false;
                    break;
            }

            // TipoBiometria 2 clears PlacaLight even when the model matched one of the cases
            // above.
            if (inner.TipoBiometria == 2)
            {
                PlacaLight = false;
            }
        }
    }
}

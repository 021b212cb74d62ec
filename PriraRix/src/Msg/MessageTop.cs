/*
 * Shows a modal message from any thread. A call from a worker thread is rerun on the form's UI
 * thread. The requested button set and icon are then chosen, and the pressed button's name is
 * mapped back to Resultados.
 */
using System;
using System.Windows.Forms;

namespace Msg.MessageBoxExTop
{
    //Mensagem modal com os botões do tipo pedido; devolve o botão pressionado.
    public static class MessageTop
    {
        #region Enums
        public enum Resultados
        {
            OK = 0,
            CANCELAR = 1,
            Sim = 2,
            Nao = 3,
        }

        public enum Tipo
        {
            OK = 0,
            OK_CANCELAR = 1,
            SimEntao = 2,
        }

        #endregion
        public static Resultados Show(string texto, string titulo, Tipo tipo, Form f)
        {
            // Invoke blocks until the UI thread finishes the nested call, then passes its result
            // back.
            if (f != null && f.InvokeRequired)
                return (Resultados)f.Invoke(new Func<Resultados>(() => Show(texto, titulo, tipo, f)));

            MessageBoxExTop m = MessageBoxExManager.CreateMessageBox(null);
            m.Caption = titulo;
            m.Text = texto;

            switch (tipo)
            {
                case Tipo.OK_CANCELAR:
                    m.AddButtons(MessageBoxButtons.OKCancel);
                    m.Icon = MessageBoxExIcon.Question;
                    break;
                case Tipo.SimEntao:
                    m.AddButtons(MessageBoxButtons.YesNo);
                    m.Icon = MessageBoxExIcon.Question;
                    break;
                // Tipo.OK and any other value get a single OK button with the information icon.
                default:
                    m.AddButtons(MessageBoxButtons.OK);
                    m.Icon = MessageBoxExIcon.Information;
                    break;
            }

            // Any other name, including "OK", maps to Resultados.OK.
            switch (m.Show(f))
            {
                case "Yes":
                    return Resultados.Sim;
                case "No":
                    return Resultados.Nao;
                case "Cancel":
                    return Resultados.CANCELAR;
                default:
                    return Resultados.OK;
            }
        }
    }
}

/*
 * Shows a modal message box through MessageBoxExManager and reports which button was clicked. A
 * Yes/No type gets a question icon; any other type gets an OK button with an information icon. The
 * clicked button's returned text is mapped to a Resultados value.
 */
using System.Windows.Forms;
using Msg.MessageBoxExTop;

namespace PriraRix.Aplicacao
{
    public static class MessageTop
    {
        #region Enums
        public enum Resultados
        {
            ok = 0,
            yes = 1,
            no = 2,
        }

        public enum Tipo
        {
            ok = 0,
            SimOuNao = 1,
        }

        #endregion
        public static Resultados Show(string descricao, string titulo, Tipo tipo, Form f)
        {
            string r = "";

            MessageBoxExTop m = MessageBoxExManager.CreateMessageBox(null);
            m.Caption = titulo;
            m.Text = descricao;


            // f is dereferenced here and again for its Owner, so it must not be null; its TopMost
            // flag stays cleared after the call.
            f.TopMost = false;

            if (tipo == Tipo.SimOuNao)
            {
                m.AddButtons(MessageBoxButtons.YesNo);
                m.Icon = MessageBoxExIcon.Question;
                // The box is shown against f's owner rather than f itself.
                r = m.Show(f.Owner);
            }
            else
            {
                m.AddButtons(MessageBoxButtons.OK);
                m.Icon = MessageBoxExIcon.Information;
                r = m.Show(f.Owner);
            }

            switch (r)
            {
                case "Yes":
                    return Resultados.yes;
                case "No":
                    return Resultados.no;
                case "OK":
                    return Resultados.ok;
                // Any other returned text falls back to ok, so callers cannot tell an OK click
                // from an unrecognised result.
                default:
                    return Resultados.ok;
            }
        }


    }
}

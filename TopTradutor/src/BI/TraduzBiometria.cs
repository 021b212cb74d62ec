/*
 * Translates control captions into the language saved through clsRegistroBI, reading strings from
 * a resource set named after that language. The constructor stores the language in a static field
 * shared by all instances. The ResourceManager property derives its base name from that field, and
 * ResolveResString maps a numeric id to a key in that set. The naming methods take each control's
 * Tag as that id and write the result to Text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using AlneRia.BI;
using System.ComponentModel;
using System.Resources;
using System.Globalization;

namespace TopTradutor.BI
{
    public class TraduzBiometria : Tradutor
    {
        private static ResourceManager resourceMan;
        private static string idioma = "";
        /// <summary>
        /// Null lets lookups follow the thread's UI culture. Culture is an instance property but
        /// sets this static field, so a value set on one instance affects every instance.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture = null;
        public TraduzBiometria()
        {
            clsRegistroBI registro = new clsRegistroBI();
            if (registro.Idioma == null || registro.Idioma == "")
            {
                // A missing or empty setting is saved as "Portugues" before it is used.
                registro.Idioma = "Portugues";
                registro.gravarDados();
            };
            idioma = registro.Idioma;
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                // Rebuilt when the cached base name no longer matches idioma; "Portugues" gives
                // TopTradutor.Recursos.resBiometriaPortugues.
                if ((object.ReferenceEquals(resourceMan, null)) || (resourceMan.BaseName != "TopTradutor.Recursos.resBiometria" + idioma))
                {
                    ResourceManager temp = new ResourceManager("TopTradutor.Recursos.resBiometria" + idioma, typeof(Recursos.resBackupPortugues).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que utilizam esta classe de recurso fortemente tipada.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public override String ResolveResString(int id)
        {
            int numero = 0;
            // Languages share one key numbering at fixed offsets: id 12 gives A0012 by default,
            // A5012 for "Espanhol" and A10012 for "Ingles".
            switch (idioma)
            {
                case "Ingles":
                    numero= 10000;
                    break;
                case "Frances":
                    numero = 15000;
                    break;
                case "Espanhol":
                    numero = 5000;
                    break;
                default:
                    numero = 0;
                    break;
            };
            String mensagem;
            try
            {
                // A missing key makes GetString return null, so Replace throws and "Não Traduzido"
                // is returned. Stored backslash-n pairs become line breaks.
                mensagem = ResourceManager.GetString("A" + string.Format("{0:D4}", id + numero), resourceCulture).Replace("\\n", "\n");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                mensagem = "Não Traduzido";
            }
            return mensagem;
        }
        public override void NomearControlesTab(Control Controle)
        {
            // Depth-first: each child is translated if it has a Tag, then its own children are
            // visited.
            foreach (Control item in Controle.Controls)
            {
                if (item.Tag != null && item.Tag.ToString() != "")
                {
                    // A Tag that does not parse as an integer throws here, outside
                    // ResolveResString's try.
                    item.Text = ResolveResString(Convert.ToInt32(item.Tag));
                };
                if (item.Controls.Count >= 0)
                {
                    NomearControlesTab(item);
                };
            };
        }
        public override void NomearControle(Control controle)
        {
            if (controle.Tag != null && controle.Tag.ToString() != "")
            {
                controle.Text = ResolveResString(Convert.ToInt32(controle.Tag));
            };
        }
        public override void NomearControle(RibbonTabItem controle)
        {
            if (controle.Tag != null && controle.Tag.ToString() != "")
            {
                controle.Text = ResolveResString(Convert.ToInt32(controle.Tag.ToString()));
            };
        }
        public override void NomearControle(ButtonItem controle)
        {
            if (controle.Tag != null && controle.Tag.ToString() != "")
            {
                controle.Text = ResolveResString(Convert.ToInt32(controle.Tag.ToString()));
            };
        }
    }
}

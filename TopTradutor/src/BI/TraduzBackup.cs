/*
 * Translates interface text on the backup screens by reading a numeric id from each control's Tag
 * and looking up a resource string. The constructor reads the language from clsRegistroBI and
 * saves "Portugues" when none is set. It stores that language in a static field shared by all
 * instances. ResourceManager then loads the resource set named after that language, and
 * ResolveResString adds a per-language offset to build the key.
 */
using System;
using System.Text;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using AlneRia.BI;
using DevComponents.DotNetBar;
using TopTradutor.Recursos;

namespace TopTradutor.BI
{
    public class TraduzBackup : Tradutor
    {
        /// <summary>
        /// Static, so constructing any instance changes the language used by every instance and by
        /// the shared ResourceManager.
        /// </summary>
        static string idioma = "";
        public TraduzBackup()
        {
            clsRegistroBI cls = new clsRegistroBI();
            if ((cls.Idioma == null) || (cls.Idioma == ""))
            {
                cls.Idioma = "Portugues";
                cls.gravarDados(); 
            }
            idioma = cls.Idioma;
        }
        private static System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// While null, GetString looks strings up in the current thread's UI culture.
        /// </summary>
        private static System.Globalization.CultureInfo resourceCulture = null;
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Rebuilds the manager whenever the language no longer matches its base name; for
                // example "Ingles" gives "TopTradutor.Recursos.resBackupIngles".
                if ( (resourceMan == null) || (resourceMan.BaseName != ("TopTradutor.Recursos.resBackup" + idioma)))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("TopTradutor.Recursos.resBackup" + idioma, typeof(TopTradutor.Recursos.resBackupPortugues).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal System.Globalization.CultureInfo Culture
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
        public override string ResolveResString(Int32 id)
        {
            int idI = 0;
            String r;
            // Each language gets its own id range: id 12 in "Ingles" becomes 10012 and key
            // "A10012", while the default gives "A0012" because D4 pads to four digits.
            switch (idioma)
            {
                case "Ingles":
                    idI = 10000;
                    break;
                case "Frances":
                    idI = 15000;
                    break;
                case "Espanhol":
                    idI = 5000;
                    break;
                default:
                    idI = 0;
                    break;
            }
            try
            {
                // GetString returns null for a missing key, and Replace then throws. The catch
                // turns that into the fallback text. Literal "\n" sequences in the stored text
                // become real line breaks.
                r = (ResourceManager.GetString("A" + string.Format("{0:D4}", id + idI), resourceCulture)).Replace(@"\n", "\n");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                r = "Não Traduzido";
            }
            return r;

        }

        public override void NomearControlesTab(System.Windows.Forms.Control Controle)
        {
            foreach (Control c in Controle.Controls)
            {
                if ((c.Tag != null) && (c.Tag.ToString() != ""))
                {
                    // Convert.ToInt32 throws for a non-numeric Tag, and nothing here catches it.
                    c.Text = ResolveResString(Convert.ToInt32(c.Tag.ToString()));
                }
                // Recurses into every child. The recursion ends at controls whose Controls
                // collection is empty, because the loop body never runs.
                if (c.Controls.Count >= 0) NomearControlesTab(c);
            }
        }
        public override void NomearControle(System.Windows.Forms.Control controle)
        {
            if ((controle.Tag != null) && (controle.Tag.ToString() != ""))
            {
                controle.Text = ResolveResString(Convert.ToInt32(controle.Tag.ToString()));
            }
        }
        public override void NomearControle(DevComponents.DotNetBar.RibbonTabItem controle)
        {
            if ((controle.Tag != null) && (controle.Tag.ToString() != ""))
            {
                controle.Text = ResolveResString(Convert.ToInt32(controle.Tag.ToString())); 
            }
        }
        public override void NomearControle(DevComponents.DotNetBar.ButtonItem controle)
        {
            if ((controle.Tag != null) && (controle.Tag.ToString() != ""))
            {
                controle.Text = ResolveResString(Convert.ToInt32(controle.Tag.ToString()));
            }
        }

    }
}

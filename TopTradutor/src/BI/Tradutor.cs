/*
 * Contract for translators: turn a numeric id into text, and set the Text of controls, ribbon tabs
 * and buttons from their Tag.
 */
using DevComponents.DotNetBar;
using System.Windows.Forms;
namespace TopTradutor.BI
{
    public abstract class Tradutor
    {
        public abstract string ResolveResString(int id);
        public abstract void NomearControlesTab(Control Controle);
        public abstract void NomearControle(Control controle);
        public abstract void NomearControle(RibbonTabItem controle);
        public abstract void NomearControle(ButtonItem controle);
    }
}

/*
 * Declares an internal class whose only member is an empty constructor.
 */
using DevComponents.DotNetBar;
using System.Windows.Forms;
using AlneRia.BI;
using System.Resources;
namespace TopTradutor.BI
{
    class TraduzTopAcesso
    {
        public TraduzTopAcesso()
        {
            ;
        }
    }
}

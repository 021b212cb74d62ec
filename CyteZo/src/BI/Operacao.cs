/*
 * Groups the Excluir, Salvar and Enviar flags of one operation.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace CyteZo.BI
{
    public struct Operacao
    {
        public bool Excluir;
        public bool Salvar;
        public bool Enviar;
    }
   
}

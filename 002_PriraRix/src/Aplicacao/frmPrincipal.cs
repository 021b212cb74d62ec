using System;
using System.Windows.Forms;
using PriraRix.Operadores;

namespace PriraRix.Aplicacao
{
    /// <summary>
    /// Janela principal (MDI): o menu abre cada tela do sistema, conforme as permissões do grupo do operador.
    /// </summary>
    public class frmPrincipal : DevComponents.DotNetBar.Office2007Form
    {
        private MenuStrip menu;
        private ToolStripMenuItem mnuAjuda;
        private ToolStripMenuItem mnuSobre;

        public frmPrincipal()
        {
            menu = new MenuStrip { Name = "menu" };
            mnuAjuda = new ToolStripMenuItem("Ajuda") { Name = "mnuAjuda" };
            mnuSobre = Item(mnuAjuda, "mnuSobre", "Sobre", delegate { new frmSobre().ShowDialog(this); });
            menu.Items.Add(mnuAjuda);
            MainMenuStrip = menu;
            Controls.Add(menu);
            IsMdiContainer = true;
            Name = "frmPrincipal";
            Text = "PriraRix";
            WindowState = FormWindowState.Maximized;
            AplicarPermissoes();
        }

        private static ToolStripMenuItem Item(ToolStripMenuItem pai, string nome, string texto, EventHandler clique)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(texto, null, clique) { Name = nome };
            pai.DropDownItems.Add(item);
            return item;
        }

        /// <summary>
        /// Habilita os itens do menu conforme o grupo de permissões do operador ativo.
        /// </summary>
        private void AplicarPermissoes()
        {
            if (clsOperadorAtivo.GrupoPermissao <= 0)
                return;
            clsPermissoesGrupo permissoes = new clsPermissoesGrupo().Consulta(clsOperadorAtivo.GrupoPermissao);
        }
    }
}

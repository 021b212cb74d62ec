/*
 * Shows a fixed, always-on-top dialog with one list entry per string in the array given to the
 * constructor. Its only button closes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace PriraRix.Aplicacao
{
    public partial class frmPessoaErrosImportacao : DevComponents.DotNetBar.Office2007Form
    {

        #region "Metodos"
        //====================================================================================================

        public frmPessoaErrosImportacao(string[] texto)
        {
            this.InitializeComponent();
            this.Icon = null;
            this.cboErros.Items.AddRange(texto);
        }


        private void btoSalvar_Click(object sender, EventArgs e)
        {
            // The button only closes the dialog; nothing is saved.
            this.Close();
        }

        //====================================================================================================

        #endregion
    }
}

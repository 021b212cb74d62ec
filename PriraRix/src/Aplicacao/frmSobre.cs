/*
 * Shows a borderless about box whose label reads the product name and version from the running
 * assembly's attributes. The constructor builds the controls first and then overwrites the label's
 * design-time text. The remaining properties read other assembly attributes the same way, each
 * falling back when the attribute is missing. Clicking the form or the logo closes it, and so does
 * the exit button handler.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.IO;

namespace PriraRix.Aplicacao
{
      partial class frmSobre : Office2007Form
      {
              public frmSobre()
              {
                    InitializeComponent();

                    lblProduto.Text = AssemblyProduct + string.Format (" - Versão {0} ", AssemblyVersion) + ("".Equals("") ? "" : " build: ");              
              }


            #region Atributos do assemblyTELA

            /// <summary>
            /// Returns the title attribute when present and non-empty, and otherwise the executing
            /// assembly's file name without extension; for example, a CodeBase ending in /App.exe
            /// yields App.
            /// </summary>
            public string AssemblyTitle
            {
                  get
                  {
                        object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                        if (attributes.Length > 0)
                        {
                              AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                              if (titleAttribute.Title != "")
                              {
                                    return titleAttribute.Title;
                              }
                        }
                        return System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
                  }
            }

            public string AssemblyVersion
            {
                  get
                  {
                        return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                  }
            }

            /// <summary>
            /// This and the next three properties return an empty string when the attribute is
            /// absent, and otherwise use the first attribute found.
            /// </summary>
            public string AssemblyDescription
            {
                  get
                  {
                        object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                        if (attributes.Length == 0)
                        {
                              return "";
                        }
                        return ((AssemblyDescriptionAttribute)attributes[0]).Description;
                  }
            }

            public string AssemblyProduct
            {
                  get
                  {
                        object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                        if (attributes.Length == 0)
                        {
                              return "";
                        }
                        return ((AssemblyProductAttribute)attributes[0]).Product;
                  }
            }

            public string AssemblyCopyright
            {
                  get
                  {
                        object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                        if (attributes.Length == 0)
                        {
                              return "";
                        }
                        return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
                  }
            }

            public string AssemblyCompany
            {
                  get
                  {
                        object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                        if (attributes.Length == 0)
                        {
                              return "";
                        }
                        return ((AssemblyCompanyAttribute)attributes[0]).Company;
                  }
            }
            #endregion

            #region Eventos
            /// <summary>
            /// The logo and form click handlers, like this one, all close the form; with
            /// FormBorderStyle None there is no title bar to close it from.
            /// </summary>
            private void btoSair_Click(object senders, EventArgs e)
            {
                  this.Close();
            }

            private void logoPictureBox_Click(object sender, EventArgs e)
            {
                  this.Close();
            }
            #endregion

            private void frmSobre_Load(object sender, EventArgs e)
            {
            }

            private void frmSobre_Click(object sender, EventArgs e)
            {
                  this.Close();
            }
      }
}

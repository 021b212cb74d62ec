/*
 * Lists people in a grid filtered by the text in txtDescricao, and offers include, edit, delete,
 * CSV export and CSV import actions on them. Every action that changes data ends by calling
 * consulta, which rebinds the grid from Pessoas.consultar and reapplies the column layout by
 * position, so delete, edit and sorting all depend on that column order. A static flag allows one
 * open instance at a time: the constructor sets it and FormClosing clears it. Import reads the
 * whole file and validates rows one by one. It rejects the whole file on repeated cards or
 * registrations, and only then saves the accepted people, with a credit history entry for each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using System.Globalization;
using System.IO;
using PriraRix.Operadores;
using PriraRix.Negocios;
namespace PriraRix.Aplicacao
{
    public partial class frmPessoaConsulta : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Shared by all instances: true while one consultation form is open. It is set in the
        /// constructor before the controls are built, and cleared on FormClosing or when the
        /// constructor fails.
        /// </summary>
        static Boolean aberto = false;
           private System.Windows.Forms.OpenFileDialog oFd;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private DevComponents.DotNetBar.ButtonX buttonX4;
        private DevComponents.DotNetBar.ButtonX buttonX5;
        private DevComponents.DotNetBar.ButtonX buttonX6;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private System.Windows.Forms.SaveFileDialog svdialog;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX btoFiltrar;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDescricao;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ButtonX btoSair;
        private DevComponents.DotNetBar.ButtonX btoImportar;
        private DevComponents.DotNetBar.ButtonX btoExportar;
        private DevComponents.DotNetBar.ButtonX btoAlterar;
        private DevComponents.DotNetBar.ButtonX btoIncluir;
        private DevComponents.DotNetBar.ButtonX btoExcluir;
        private DevComponents.DotNetBar.Controls.DataGridViewX grid;
        private DevComponents.DotNetBar.LabelX lblstatusImportacao;
        private DevComponents.DotNetBar.LabelX lblTotalPessoas;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Working Pessoas object. consulta, delete and Alterar replace it. GravarPessoasBaseDados
        /// calls Adicionar on it, and GravarHistorico reads the code and card it records from it.
        /// </summary>
        Pessoas pessoa = new Pessoas();

        /// <summary>
        /// Makes the form an MDI child of frm and shows it, so callers only construct it. Any child
        /// of frm already named frmPessoaConsulta is restored and brought to front first. If
        /// another instance is flagged open, this new one then disposes itself and returns without
        /// building controls.
        /// </summary>
        public frmPessoaConsulta(Form frm)
        {
            try
            {
                // Sets pt-BR on the UI thread, which affects date and number parsing and
                // formatting done afterwards on that thread.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
                System.Collections.Generic.IEnumerable<System.Windows.Forms.Form> chidosAbertos =
                    from a in frm.MdiChildren
                    where a.Name == "frmPessoaConsulta"
                    select a;

                foreach (Form f in chidosAbertos)
                {
                    f.BringToFront();
                    f.WindowState = FormWindowState.Normal;
                }

                if (aberto == true)
                {
                    this.Dispose();
                    return;
                }

                // The flag is set before InitializeComponent so that a failure anywhere below is
                // undone by the catch, which clears it again.
                aberto = true;

                InitializeComponent();
                this.Icon = null;

                // Permissions are applied before the first query and before Show, so buttons the
                // group lacks are never shown enabled.
                ValidaFuncionalidades();
                consulta(OrdemPessoa.Nome);
                this.MdiParent = frm;
                this.Show();
            }
            catch
            {
                aberto = false;
                this.Dispose();
            }
        }


        /// <summary>
        /// A double-click on a row takes the same editing path as the Alterar button.
        /// </summary>
        private void grid_DoubleClick(object sender, EventArgs e)
        {
            Alterar();
        }

        #region Botões

        private void btoSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Deletes the selected person after confirmation. Cell 0 is read as the person code and
        /// cell 1 as the name shown in the prompt. When VerificaBilhetesExclusao reports related
        /// records, deletion needs the group's PermissaoExcluirComBilhete permission and also runs
        /// ExcluirBilhetes. The grid is reloaded only when Excluir returns true.
        /// </summary>
        private void btoExcluir_Click(object sender, EventArgs e)
        {
            try
            {
                #region Excluir Registro
                if (grid.SelectedCells.Count > 0)
                {
                    int cod = Convert.ToInt32(grid.SelectedCells[0].Value);

                    if (MessageTop.Show("Deseja Excluir : " + grid.SelectedCells[1].Value + "?", "Cadastro de Pessoas", MessageTop.Tipo.SimOuNao, this) == MessageTop.Resultados.yes)
                    {
                        #region Verificações de segurança
                        if (!pessoa.VerificaBilhetesExclusao(cod))
                        {
                            // Short-circuit: when VerificaDadosExclusao is false the deletion runs
                            // with no second prompt; when it is true the user must confirm again.
                            if (!(new Pessoas()).VerificaDadosExclusao(cod) || MessageTop.Show("Dados desta pessoa estão sendo utilizados pelo PriraRix." + "\n" + "Deseja excluir assim mesmo?", this.Text, MessageTop.Tipo.SimOuNao, this) == MessageTop.Resultados.yes)
                            {
                                pessoa = new Pessoas();
                                if (pessoa.Excluir(cod))
                                    consulta(OrdemPessoa.Nome);
                            }
                        }
                        else
                        {
                            // The group code is looked up from the active operator's record here,
                            // while ValidaFuncionalidades reads clsOperadorAtivo.GrupoPermissao.
                            int codGrupo = (new clsUsuarioOperador()).Consulta(clsOperadorAtivo.CodOperador).CodigoGrupo;
                            if (!new clsPermissoesGrupo().Consulta(codGrupo).Pessoa.PermissaoExcluirComBilhete)
                            {
                                MessageTop.Show("Existem registros relacionados a está pessoa," + "\n" + "portanto não será permitido a sua exclusão!", this.Text, MessageTop.Tipo.ok, this);
                            }
                            else
                            {
                                if (MessageTop.Show("Dados desta pessoa estão sendo utilizados pelo PriraRix." + "\n" + "Deseja excluir assim mesmo?", this.Text, MessageTop.Tipo.SimOuNao, this) == MessageTop.Resultados.yes)
                                {
                                    pessoa = new Pessoas();
                                    // ExcluirBilhetes runs before Excluir, so the related records
                                    // are removed even when Excluir then returns false.
                                    pessoa.ExcluirBilhetes(cod);
                                    if (pessoa.Excluir(cod))
                                        consulta(OrdemPessoa.Nome);
                                }
                            }
                        }
                    }
                        #endregion
                }
                        #endregion
            
            }
                catch (Exception excp)
            {
                // Exceptions whose Source is the PriraRix assembly carry a message for the user
                // and are shown as is; any other source gets a generic message.
                if (excp.Source == "PriraRix")
                    MessageTop.Show(excp.Message, this.Text, MessageTop.Tipo.ok, this);
                else
                {
                    MessageTop.Show("Não foi possível excluir os dados.", this.Text, MessageTop.Tipo.ok, this);
                }
            }
        }

        /// <summary>
        /// The grid is reloaded after the dialog closes whether or not a person was saved.
        /// </summary>
        private void btoIncluir_Click(object sender, EventArgs e)
        {
            Pessoas p = new Pessoas();
            frmPessoa f = new frmPessoa(p, false);
            f.ShowDialog();
            consulta(OrdemPessoa.Nome);
        }

        private void btoAlterar_Click(object sender, EventArgs e)
        {
            Alterar();
        }

        private void btoExportar_Click(object sender, EventArgs e)
        {
            // The total label sits over the same area as lblstatusImportacao (both start at x 100,
            // near y 490 to 495), so it is hidden while an export or import may show progress
            // there.
            this.lblTotalPessoas.Visible = false;
            GerarExportacao();
            this.lblTotalPessoas.Visible = true;

        }

        private void btoImportar_Click(object sender, EventArgs e)
        {
            this.lblTotalPessoas.Visible = false;
            GerarImportacao();
            // The reload runs even when the import was cancelled or rejected, and it refreshes the
            // total shown.
            consulta(OrdemPessoa.Nome);
            this.lblTotalPessoas.Visible = true;

        }

        private void btoFiltrar_Click(object sender, EventArgs e)
        {
            consulta(OrdemPessoa.Nome);
        }

       

        #endregion

        #region Evento de exportação e importação
        /// <summary>
        /// Exports to a CSV file chosen in frmDialog. The export itself runs in frmProgresso, which
        /// receives the target path and the current filter text rather than the grid rows, and
        /// which signals success with DialogResult.Yes. An empty grid, a null ArquivoSelecionado
        /// (cancel) and failures each end in a message; exceptions are also logged through
        /// Utils.Erro.
        /// </summary>
        private void GerarExportacao()
        {
            try
            {
                if (this.grid.Rows.Count > 0)
                {
                    string[] ext = new string[1];
                    ext[0] = ".csv";
                    Aplicacao.frmDialog trocaPath1 = new Aplicacao.frmDialog(TipoDialog.Salvar, ext, "Pessoas");

                    trocaPath1.ShowDialog();

                    if (trocaPath1.ArquivoSelecionado != null)
                    {
                        // Lets pending paint messages run so the area of the closed dialog is
                        // redrawn before the progress form opens.
                        Application.DoEvents();
                        Aplicacao.frmProgresso newfrmProgresso = new frmProgresso(trocaPath1.ArquivoSelecionado, txtDescricao.Text);
                        if (newfrmProgresso.ShowDialog() == DialogResult.Yes)
                        {
                            MessageTop.Show("Dados exportados com sucesso!", this.Text, MessageTop.Tipo.ok, this);
                        }
                        else
                        {
                            MessageTop.Show("Não foi possível exportar os dados!", this.Text, MessageTop.Tipo.ok, this);
                        }
                    }
                    else
                    {
                        MessageTop.Show("Exportação cancelada.", this.Text, MessageTop.Tipo.ok, this);
                    }
                }
                else
                {
                    MessageTop.Show("Não existem dados a serem exportados!", this.Text, MessageTop.Tipo.ok, this);
                }
            }
            catch (Exception excp)
            {
                Utils.Erro(excp.Source, excp.Message, this.Name + " void GerarExportacao");
                MessageTop.Show("Não foi possível exportar os dados.", this.Text, MessageTop.Tipo.ok, this);
            }
        }

        /// <summary>
        /// Imports people from a semicolon-separated file read as Windows-1252. Rows pass through
        /// AddclsPessoaImportada and ValidarPessoaImportada; failing rows are left out and their
        /// reasons are collected. Nothing is saved until the whole file has been read and checked
        /// for repeats. The reader is closed in finally on every exit path, including the early
        /// returns.
        /// </summary>
        private void GerarImportacao()
        {
            StreamReader sr = null;
            int qtdCartaoIgual = 0;
            int qtdMatriculaIgual = 0;
            string[] ext = new string[1];
            ext[0] = ".csv";
            Aplicacao.frmDialog dlgPath = new Aplicacao.frmDialog(TipoDialog.Abrir, ext);
            dlgPath.ShowDialog();

            try
            {
                if (dlgPath.ArquivoSelecionado != null)
                {
                    sr = new StreamReader(dlgPath.ArquivoSelecionado, Encoding.GetEncoding(1252));
                    List<Pessoas> listaPessoas = new List<Pessoas>();
                    StringBuilder errosDeImportacao = new StringBuilder();
                    string linha = "";
                    int registros = 0;
                    lblstatusImportacao.Visible = true;
                    while ((linha = sr.ReadLine()) != null)
                    {
                        string[] linhas = linha.Split(new char[] { ';' });
                        // A line must have 21 or 24 fields. A first line with 10 fields stops the
                        // import, while a 10-field line after three accepted rows is skipped. A
                        // 21-field header line passes this check and is dropped by the next test.
                        if (linhas.Length != 21 && linhas.Length != 24)
                            if (registros == 0)
                            {
                                MessageTop.Show("Não foi possível importar os dados."
                                                        + "\n" + "O arquivo selecionado está fora do padrão do sistema.", "Cadastro de Pessoas.", MessageTop.Tipo.ok, this);
                                return;
                            }
                            else
                                continue;
                        
                        // Skips the header line whose first field is Nome, rows with an empty
                        // profile field and rows whose card field has no digits. Only rows past
                        // this point count toward registros, including those that validation later
                        // rejects.
                        if (!linhas[0].Equals("Nome") && !linhas[5].Equals("") && !Utils.Sonumeros(linhas[2]).Equals(""))
                        {
                            Pessoas p = AddclsPessoaImportada(linhas);

                            if (ValidarPessoaImportada(linhas, ref errosDeImportacao, ref p))
                                listaPessoas.Add(p);
                            registros++;
                            lblstatusImportacao.Text = "Registros Processados: " + registros;
                            // DoEvents repaints the counter during long files, and it also lets
                            // other UI events run while the reader is open.
                            Application.DoEvents();
                        }
                    }
                    // Closed here so the file is released before saving; the finally block closes
                    // it again, which StreamReader permits.
                    sr.Close();

                    #region Verificação de cartões da lista
                    //Verificação de cartões da lista
                    var cartoesRepetidos = listaPessoas.GroupBy(a => a.Cartao)
                        .Where(c => c.Count() > 1)
                        .Select(c => new
                        {
                            qtd = c.Count()
                        });

                    // Any card shared by two or more accepted rows makes qtdCartaoIgual positive
                    // and cancels the whole import. The loop keeps only the count of the last
                    // group, which is enough for the test. For example, cards 5, 7, 5 give one
                    // group of 2.
                    foreach (var item in cartoesRepetidos)
                    {
                        qtdCartaoIgual = Convert.ToInt32(item.qtd);
                    }
                    if (qtdCartaoIgual > 0)
                    {
                        MessageTop.Show("Existem registros com repetições de cartões neste arquivo." + "\n" + "A importação foi cancelada!", this.Text, MessageTop.Tipo.ok, this);
                        lblstatusImportacao.Visible = false;
                        return;
                    }
                    #endregion

                    #region Verificação de matriculas da lista
                    // Empty registrations are filtered out before grouping, so many people without
                    // a registration do not count as repeats.
                    var matriculasRepetidas = listaPessoas.Where(a => a.Matricula != "").GroupBy(a => a.Matricula)
                       .Where(c => c.Count() > 1)
                       .Select(c => new
                       {
                           qtd = c.Count()
                       });

                    foreach (var item in matriculasRepetidas)
                    {
                        qtdMatriculaIgual = Convert.ToInt32(item.qtd);
                    }
                    if (qtdMatriculaIgual > 0)
                    {
                        MessageTop.Show("Existem registros com repetições de matrículas neste arquivo." + "\n" + "A importação foi cancelada!", this.Text, MessageTop.Tipo.ok, this);
                        lblstatusImportacao.Visible = false;
                        return;
                    }
                    #endregion

                    // Saving happens only after both repeat checks pass. People rejected by
                    // ValidarPessoaImportada are not in the list, but their errors are still
                    // reported below.
                    GravarPessoasBaseDados(listaPessoas);
                    lblstatusImportacao.Visible = false;
                    Application.DoEvents();

                    // Empty error text means every read row passed validation. Otherwise the
                    // errors form lists the reasons after the save, so the valid rows are stored
                    // even then.
                    if (errosDeImportacao.ToString() == "")
                    {
                        MessageTop.Show("Importação concluída com sucesso.", this.Text, MessageTop.Tipo.ok, this);
                    }
                    else
                    {
                        formErros(errosDeImportacao.ToString());
                    }
                }
                else
                {
                    MessageTop.Show("Importação cancelada.", this.Text, MessageTop.Tipo.ok, this);
                }
                lblstatusImportacao.Visible = false;
            }
            catch (System.IO.IOException excp)
            {
                // An IOException is reported as the file being used elsewhere when a path was
                // chosen, and it is logged with its stack trace.
                if (dlgPath.ArquivoSelecionado != null)
                    MessageTop.Show("O PriraRix não pode acessar o arquivo"
                                                    + "\n" + dlgPath.ArquivoSelecionado.ToString()
                                                    + "\n" + "porque ele está sendo usado por outro sistema.", this.Text, MessageTop.Tipo.ok, this);
                else
                    MessageTop.Show("Não foi possível acessar o arquivo.", this.Text, MessageTop.Tipo.ok, this);
                Utils.Erro(excp.Source, excp.Message, excp.StackTrace);

            }
            catch (Exception excp)
            {
                // This catch covers parse errors from AddclsPessoaImportada, which end the import
                // before any save. It also covers errors from GravarPessoasBaseDados, which leave
                // the people already passed to Adicionar in place.
                if (excp.Source == "PriraRix")
                    MessageTop.Show(excp.Message, this.Text, MessageTop.Tipo.ok, this);
                else
                {
                    Utils.Erro(excp.Source, excp.Message, this.Name + " void GerarImportacao");
                    MessageTop.Show("Não foi possível importar os dados do arquivo.", this.Text, MessageTop.Tipo.ok, this);
                }
            }
            finally
            {
                if (sr != null)
                    sr.Close();
            }

        }

        /// <summary>
        /// Adds the people in list order through the form's pessoa object and writes one credit
        /// history entry per person with that person's QtdCredito. Errors from Adicionar are not
        /// caught here, so they stop the loop and reach GerarImportacao. History errors are caught
        /// inside GravarHistorico, and the loop goes on.
        /// </summary>
        private void GravarPessoasBaseDados(List<Pessoas> lista)
        {
            for (int c = 0; c < lista.Count; c++)
            {
                pessoa.Adicionar(lista[c]);
                GravarHistorico(lista[c].QtdCredito);

                // The counter starts from 1: after the first person it shows 1.
                lblstatusImportacao.Text = " Pessoas importadas: " + (c + 1);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Returns true only when every check passes. The first failing check adds one line ending
        /// in ';' and returns false, so a row reports at most one reason. The order is: credit
        /// limit, card length 16, registration length 16, VerificaCartao, VerificaMatricula, then
        /// profile code 0.
        /// </summary>
        private bool ValidarPessoaImportada(string[] linhas, ref StringBuilder listaErros, ref Pessoas pessoaImp)
        {
            // Example: QtdCredito 1000000 fails here, while 999999 passes.
            if (pessoaImp.QtdCredito > 999999)
            {
                listaErros.AppendLine("Cartão: " + pessoaImp.Cartao + " com quantidade de crédito superior a 999999.;");
                return false;
            }
            else if (pessoaImp.Cartao.Length > 16)
            {
                listaErros.AppendLine("O cartão: " + pessoaImp.Cartao + " tem mais de 16 dígitos.;");
                return false;
            }

            else if (pessoaImp.Matricula.Length > 16)
            {
                listaErros.AppendLine("A matrícula: " + pessoaImp.Matricula + " tem mais de 16 caracteres.;");
                return false;
            }

            else if (!pessoaImp.VerificaCartao(pessoaImp.Cartao))
            {
                listaErros.AppendLine("O cartão: " + pessoaImp.Cartao + " já existe no sistema.;");
                return false;
            }
            else if (!pessoaImp.VerificaMatricula(pessoaImp.Matricula))
            {
                listaErros.AppendLine("A matrícula: " + pessoaImp.Matricula + " já existe no sistema.;");
                return false;
            }
            else if (pessoaImp.Perfil.Codigo == 0)
            {
                // Field 5 was already converted in AddclsPessoaImportada, so this conversion
                // cannot fail for a row that reached here.
                listaErros.AppendLine("O perfil: " + Convert.ToInt32(linhas[5]) + " não está cadastrado no sistema.;");
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Maps one split line to a Pessoas by field position and cuts text fields to fixed
        /// lengths: name 60, display name 12, address 50, district 30, city 30, state 2, RG 20,
        /// email 50. Fields 21 to 23 are read only from 24-field lines. A 21-field line gets no
        /// daily entry control, zero daily entries and PessoaSemBio false.
        /// </summary>
        private Pessoas AddclsPessoaImportada(string[] linhas)
        {
            Pessoas pessoa = new Pessoas();

            pessoa.Nome = linhas[0].Length > 60 ? linhas[0].Substring(0, 60) : linhas[0];
            pessoa.NomeDysplay = linhas[1].Length > 12 ? linhas[1].Substring(0, 12) : linhas[1];
            // Cartao holds the string form of the value Utils.RetornaNumeroLong returns, not the
            // raw field text.
            pessoa.Cartao = Utils.RetornaNumeroLong(linhas[2]).ToString();
            pessoa.Matricula = linhas[3];
            pessoa.PermissoesAcesso = Utils.RetornaNumero(linhas[4]);

            // A non-numeric profile field throws here. The exception reaches GerarImportacao and
            // ends the whole import before anything is saved.
            pessoa.Perfil = new clsPerfilPessoas().consulta(Convert.ToInt32(linhas[5]));

            pessoa.DataNascimento = Utils.FormataDateTime(linhas[6].Replace(" ", ""));
            pessoa.Endereco = linhas[7].Length > 50 ? linhas[7].Substring(0, 50) : linhas[7];

            pessoa.Bairro = linhas[8].Length > 30 ? linhas[8].Substring(0, 30) : linhas[8];
            // Keeps only digits and pads them on the left with spaces to 8, so "1310100" becomes "
            // 1310100"; longer values are not cut.
            pessoa.Cep = Utils.Sonumeros(linhas[9]).PadLeft(8, ' ');
            pessoa.Municipio = linhas[10].Length > 30 ? linhas[10].Substring(0, 30) : linhas[10];
            pessoa.Uf = linhas[11].Length > 2 ? linhas[11].Substring(0, 2) : linhas[11];

            // Phones are padded to 10 the same way; a 9-digit number gains one leading space.
            pessoa.Telefone = Utils.Sonumeros(linhas[12]).PadLeft(10, ' ');
            pessoa.Celular = Utils.Sonumeros(linhas[13]).PadLeft(10, ' ');

            pessoa.Rg = linhas[14].Length > 20 ? linhas[14].Substring(0, 20) : linhas[14];

            // An invalid CPF is stored as empty instead of rejecting the row.
            if (Utils.ValidaCPF(linhas[15]))
           pessoa.Cpf = Utils.Sonumeros(linhas[15]).ToString();
           
            else
                pessoa.Cpf = "";
            pessoa.QtdCredito = Utils.RetornaNumero(linhas[16]);
            pessoa.DataInicio = Utils.FormataDateTime(linhas[17]);
            pessoa.DataFim = Utils.FormataDateTime(linhas[18]);

            pessoa.Email = linhas[19].Length > 50 ? linhas[19].Substring(0, 50) : linhas[19];
            // Field 21 gives true for any nonzero value from VerificaIntNulo; a 21-field line
            // gives false.
            pessoa.ControlaEntradaDia = (linhas.Length > 21 ? (Utils.VerificaIntNulo(linhas[21]) == 0 ? 0 : 1) : 0) == 1;
            pessoa.QtdEntradaDia = linhas.Length > 21 ? Utils.VerificaIntNulo(linhas[22]) : 0;
            // The company record is queried once for each imported row.
            pessoa.Academia = new clsEmpresa().Consultar();
            // Only the exact text 1 in field 23 sets PessoaSemBio.
            pessoa.PessoaSemBio = ((linhas.Length > 23 && linhas[23] == "1" ? 1 : 0) == 1);

            return pessoa;
        }

        private void formErros(string texto)
        {
            // Each error line ends in ';' plus a line break, so splitting on both and removing
            // empty entries gives one item per message. Card and registration values come from
            // ';'-split fields and cannot add extra separators.
            frmPessoaErrosImportacao errosImportacao = new frmPessoaErrosImportacao(texto.Split(new char[] { ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            errosImportacao.ShowDialog();
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Opens the selected person for editing, then reloads and re-selects the same row index.
        /// When the current cell is in column 5 and holds Crédito, frmPessoasCredito is constructed
        /// instead and the method returns without reloading. Column 5 with any other value opens
        /// frmPessoa with true, and any other column opens it with false.
        /// </summary>
        private void Alterar()
        {
            try
            {
                Aplicacao.frmPessoa f = null;
                

                if (grid.SelectedCells.Count > 0)
                {
                    int cod = Convert.ToInt32(grid.SelectedCells[0].Value);
                    // The row index is kept to restore the position after the reload, which orders
                    // rows by name again.
                    int cell = grid.CurrentCell.RowIndex;
                    pessoa = new Pessoas().consultar(cod);
                    if (grid.CurrentCell.ColumnIndex == 5)
                    {
                        string td = grid.SelectedCells[5].Value.ToString();

                        if (td == "Crédito")
                        {
                            new frmPessoasCredito(pessoa, true);
                            return;
                        }
                        else
                        {
                            f = new frmPessoa(pessoa, true);
                        }
                    }
                    else
                    {
                        f = new frmPessoa(pessoa, false);
                    }



                    f.ShowDialog();
                    consulta(OrdemPessoa.Nome);
                    // Example: editing row 7 when the reload returns only 5 rows leaves nothing
                    // selected. With 10 rows, row 7 is selected and scrolled to the top.
                    if (grid.RowCount > cell)
                    {
                        grid.Rows[cell].Selected = true;
                        grid.FirstDisplayedScrollingRowIndex = cell;
                    }
                }
            }
            catch (Exception excp)
            {
                if (excp.Source == "PriraRix")
                    MessageTop.Show(excp.Message, this.Text, MessageTop.Tipo.ok, this);
                else
                {
                    MessageTop.Show("Não foi possível chamar a edição de dados.", this.Text, MessageTop.Tipo.ok, this);
                }
            }
        }

        /// <summary>
        /// Rebinds the grid to Pessoas.consultar with the filter text and the given order, then
        /// sizes and aligns columns by position. The query must therefore return at least six
        /// columns, with column 0 as the code. Any failure shows one message and leaves the total
        /// label as it was.
        /// </summary>
        private void consulta(OrdemPessoa ordem)
        {
            try
            {
                pessoa = new Pessoas();
                grid.DataSource = pessoa.consultar(txtDescricao.Text, ordem);
                // Programmatic sorting on the card and registration columns stops header clicks
                // from sorting them locally; grid_ColumnHeaderMouseClick reloads in the requested
                // order instead.
                grid.Columns[2].SortMode = DataGridViewColumnSortMode.Programmatic;
                grid.Columns[3].SortMode = DataGridViewColumnSortMode.Programmatic;
                // Column 0 stays bound but hidden; delete and edit still read it as the person
                // code.
                grid.Columns[0].Visible = false;
                grid.Columns[1].Width = 250;
                grid.Columns[2].Width = 125;
                grid.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                grid.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                grid.Columns[3].Width = 60;
                grid.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                grid.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                grid.Columns[4].Width = 112;

                grid.Columns[5].Width = 90;

                this.lblTotalPessoas.Text = "Total de pessoas: " + grid.RowCount.ToString();
            }
            catch
            {
                MessageTop.Show("Não foi possível consultar dados", "Cadastro de Pessoas", MessageTop.Tipo.ok, this);
            }
        }

        /// <summary>
        /// Enables or disables buttons from the Pessoa permissions of the operator's group. With
        /// GrupoPermissao 0 or less no button is changed. Any exception is swallowed, which leaves
        /// buttons as the designer set them or as far as the assignments got.
        /// </summary>
        private void ValidaFuncionalidades()
        {
            try
            {
                if (clsOperadorAtivo.GrupoPermissao > 0)
                {
                    clsPermissoesGrupo permissoes = new clsPermissoesGrupo();
                    permissoes = permissoes.Consulta(clsOperadorAtivo.GrupoPermissao);
                    if (permissoes.Pessoa.Alterar == true)
                        btoAlterar.Enabled = true;
                    else
                        btoAlterar.Enabled = false;

                    if (permissoes.Pessoa.Incluir == true)
                        btoIncluir.Enabled = true;
                    else
                        btoIncluir.Enabled = false;

                    if (permissoes.Pessoa.Excluir == true)
                        btoExcluir.Enabled = true;
                    else
                        btoExcluir.Enabled = false;

                    btoImportar.Enabled = permissoes.Pessoa.Importacao;
                    btoExportar.Enabled = permissoes.Pessoa.Exportacao;
                }
            }
            catch { }
        }

        private void txtDescricao_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the filter box runs the same query as the Filtrar button.
            if (e.KeyCode == Keys.Return)
            {
                consulta(OrdemPessoa.Nome);
            }
        }
        #endregion

        #region Eventos
        private void frmPessoaConsulta_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Clears the single-instance flag so the next construction opens a new form.
            aberto = false;
        }
        #endregion

        /// <summary>
        /// Toggles the order for name, card and registration. A header showing Descending reloads
        /// ascending; any other state, including None on the first click, reloads descending. The
        /// glyph is set after consulta, once the new data is bound. The profile and permission
        /// columns always reload ascending.
        /// </summary>
        private void grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                if (grid.Columns[1].HeaderCell.SortGlyphDirection == SortOrder.Descending)
                {
                    consulta(OrdemPessoa.Nome);
                    grid.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
                else
                {
                    consulta(OrdemPessoa.NomeDesc);
                    grid.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
            }
            else if (e.ColumnIndex == 2)
            {
                if (grid.Columns[2].HeaderCell.SortGlyphDirection == SortOrder.Descending)
                {
                    consulta(OrdemPessoa.Cartao);
                    grid.Columns[2].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
                else
                {
                    consulta(OrdemPessoa.CartaoDesc);
                    grid.Columns[2].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
            }
            else if (e.ColumnIndex == 3)
            {
                if (grid.Columns[3].HeaderCell.SortGlyphDirection == SortOrder.Descending)
                {
                    consulta(OrdemPessoa.Matricula);
                    grid.Columns[3].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
                else
                {
                    consulta(OrdemPessoa.MatriculaDesc);
                    grid.Columns[3].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
            }
            else if (e.ColumnIndex == 4)
            {
                consulta(OrdemPessoa.Perfil);
                grid.Columns[4].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            }
            else if (e.ColumnIndex == 5)
            {
                consulta(OrdemPessoa.Permissao);
                grid.Columns[5].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            }
        }
        /// <summary>
        /// Records a credit history entry of qtd credits, typed Manual, for the code and card held
        /// by the pessoa field and for the active operator. Errors are shown to the user and not
        /// rethrown, so the import loop continues.
        /// </summary>
        private void GravarHistorico(int qtd)
        {
            try
            {
                clsHistoricoCredito hCreditos = new clsHistoricoCredito();
                hCreditos.CodigoPessoa = pessoa.Codigo;
                hCreditos.Cartao = pessoa.Cartao;
                hCreditos.CodigoOperador = clsOperadorAtivo.CodOperador;
                hCreditos.Quantidade = qtd;
                hCreditos.TipoEntrada = "Manual";

                // The timestamp is stored as a 14-digit local-time string with the year first, so
                // text order matches time order.
                hCreditos.Data = DateTime.Now.ToString("yyyyMMddHHmmss");

                hCreditos.Adicionar(hCreditos);
            }
            catch (Exception excp)
            {
                MessageTop.Show(excp.Message, this.Text, MessageTop.Tipo.ok, this);
            }
        }
    }
}

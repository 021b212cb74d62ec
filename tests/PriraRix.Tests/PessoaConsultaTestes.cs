/*
 * Drives the people screens through their own handlers: CSV export and import from
 * frmPessoaConsulta, and credit changes in frmPessoasCredito. BaseTeste.Responder runs an action
 * and gets a callback for each form that opens, and its result is compared with the messages the
 * screens show. Acao hosts the query screen in a throwaway MDI parent, fills the file dialog and
 * collects the import error list. The import test reuses the exported file, so the same layout
 * goes out and comes back in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PriraRix.Aplicacao;
using PriraRix.Negocios;
using PriraRix.Operadores;
using Xunit;

namespace PriraRix.Tests
{
    // As ações da consulta de pessoas pela própria tela: exportar e importar CSV, créditos com histórico.
    public class PessoaConsultaTestes
    {
        private static void CriarBase()
        {
            BaseTeste.CriarBaseDoArquivo(Path.Combine(BaseTeste.PastaSaida, "Script Banco", "ScriptPriraRixSQlite.sql"));
            // The static active operator is set here because no login runs in these tests.
            clsOperadorAtivo.CodOperador = 1;
        }

        private static Pessoas NovaPessoa(string nome, string cartao, int creditos)
        {
            Pessoas p = new Pessoas { Nome = nome, Cartao = cartao, Matricula = "M" + cartao, PermissoesAcesso = clsPermissoesAcesso.Credito, QtdCredito = creditos };
            p.Perfil.Codigo = 3;
            p.Academia.Codigo = 1;
            Assert.True(p.Adicionar(p));
            return p;
        }

        // Chama a ação da consulta; o frmDialog recebe o arquivo e o frmPessoaErrosImportacao devolve suas linhas.
        private static List<string> Acao(string metodo, string arquivo, List<string> erros)
        {
            // frmPessoaConsulta takes an MDI container as its parent, which is shown first.
            using (Form principal = new Form { IsMdiContainer = true })
            {
                principal.Show();
                frmPessoaConsulta consulta = new frmPessoaConsulta(principal);
                try
                {
                    return BaseTeste.Responder(() => BaseTeste.Chamar(consulta, metodo), f =>
                    {
                        if (f is frmDialog)
                        {
                            BaseTeste.Campo<Control>(f, "txtArquivo").Text = arquivo;
                            // The text is set and OK is clicked through the private handler, as a
                            // user would.
                            BaseTeste.Chamar(f, "btoOk_Click", null, EventArgs.Empty);
                        }
                        else if (f is frmPessoaErrosImportacao)
                        {
                            // The error list form is read and closed so the import can go on.
                            erros.AddRange(BaseTeste.Campo<ListBox>(f, "cboErros").Items.Cast<string>());
                            f.Close();
                        }
                    });
                }
                finally
                {
                    // Closed in finally so a failing action does not leave the screen open.
                    consulta.Close();
                }
            }
        }

        [Fact]
        public void ExportaExcluiEImporta_LinhaBoaVoltaComHistoricoELinhaRuimListada()
        {
            CriarBase();
            Pessoas joao = NovaPessoa("João Araújo", "1001", 7);
            NovaPessoa("Maria", "1002", 0);
            string arquivo = Path.Combine(Path.GetTempPath(), "pessoas_" + Guid.NewGuid().ToString("N") + ".csv");
            List<string> erros = new List<string>();

            Assert.Equal(new[] { "Dados exportados com sucesso!" }, Acao("GerarExportacao", arquivo, erros));
            string[] linhas = File.ReadAllLines(arquivo, Encoding.GetEncoding(1252));
            // A header line plus one line per person; each line has 24 fields separated by ';'.
            Assert.Equal(3, linhas.Length);
            Assert.Equal(24, linhas[1].Split(';').Length);
            // Accents are stripped on export; after the name come an empty field, card,
            // registration, permission 2 and profile 3, as NovaPessoa stored them.
            Assert.StartsWith("Joao Araujo;;1001;M1001;2;3;", linhas[1]);

            // Deleting João lets his line import again; Maria stays, so her line collides on card
            // 1002.
            Assert.True(joao.Excluir(joao.Codigo));
            // A linha em branco no fim do arquivo é pulada.
            File.AppendAllText(arquivo, "Carla;;1003;M1003;2;99;;;;;;;;;;;5;;;;1;0;0;0\n\n", Encoding.GetEncoding(1252));
            // The import shows no message box; the two refused lines, Maria's card and Carla's
            // profile 99, arrive through the error list instead.
            Assert.Equal(new string[0], Acao("GerarImportacao", arquivo, erros));

            Assert.Equal(new[] { "O cartão: 1002 já existe no sistema.", "O perfil: 99 não está cadastrado no sistema." }, erros);
            Pessoas importado = new Pessoas().ListarPessoas("1001").Single();
            Assert.Equal(new object[] { "Joao Araujo", 7 }, new object[] { importado.Nome, importado.QtdCredito });
            // The reimport also writes a credit history entry of 7 under the new code.
            Assert.True(BaseTeste.Existe("SELECT * FROM HistoricoCredito WHERE CodigoPessoa = @p0 AND Quantidade = @p1 AND Cartao = @p2", importado.Codigo, 7, "1001"));
            Assert.False(BaseTeste.Existe("SELECT * FROM Pessoas WHERE Cartao = @p0", "1003"));
        }

        [Fact]
        public void Importacao_ArquivoComPrimeiraLinhaForaDoPadraoRecusado()
        {
            CriarBase();
            string arquivo = Path.GetTempFileName() + ".csv";
            File.WriteAllText(arquivo, "Nome;Cartao;Perfil\nAna;1001;3\n");

            List<string> mensagens = Acao("GerarImportacao", arquivo, new List<string>());

            // A first line that does not match the export header refuses the whole file and
            // inserts nobody.
            Assert.Equal(new[] { "Não foi possível importar os dados.\nO arquivo selecionado está fora do padrão do sistema." }, mensagens);
            Assert.False(BaseTeste.Existe("SELECT * FROM Pessoas"));
        }

        [Fact]
        public void Creditos_SomaESubtraiGravandoHistoricoESaldoNegativoRecusado()
        {
            CriarBase();
            Pessoas p = NovaPessoa("Ana", "2001", 2);
            Queue<string> digitar = new Queue<string>(new[] { "5", "9", "3" });
            // Each credit form gets the next queued value: 5 goes to Somar and anything else to
            // Diminuir. Peek then Dequeue keeps the typed text and the chosen button on the same
            // value, and an empty queue leaves later forms alone.
            List<string> mensagens = BaseTeste.Responder(() => { new frmPessoasCredito(p, true); new frmPessoasCredito(p, true); }, f =>
            {
                if (digitar.Count == 0)
                    return;
                BaseTeste.Campo<Control>(f, "txtCredito").Text = digitar.Peek();
                BaseTeste.Chamar(f, digitar.Dequeue() == "5" ? "btoSomar_Click" : "btoDiminuir_Click", null, EventArgs.Empty);
            });

            // Trace from 2: +5 gives 7, -9 would give -2 and is refused with this message, and -3
            // gives 4.
            Assert.Equal(new[] { "Não é permitido que a quantidade de créditos da pessoa fique com valores negativos." }, mensagens);
            Assert.Equal(4, new Pessoas().consultar(p.Codigo).QtdCredito);
            Assert.True(BaseTeste.Existe("SELECT * FROM HistoricoCredito WHERE CodigoPessoa = @p0 AND Quantidade = @p1 AND TipoEntrada = @p2", p.Codigo, 5, "Manual"));
            Assert.True(BaseTeste.Existe("SELECT * FROM HistoricoCredito WHERE CodigoPessoa = @p0 AND Quantidade = @p1", p.Codigo, -3));
            Assert.False(BaseTeste.Existe("SELECT * FROM HistoricoCredito WHERE Quantidade = @p0", -9));
        }
    }
}

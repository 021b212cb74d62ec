/*
 * Drives the base migration tool and the backup routine. The migration test seeds an origin SQLite
 * base and creates a destination holding an extra row. It runs clsMigrador's steps inside the real
 * frmMigradorBases dialog, then compares every migrated table row by row. Linhas switches the
 * current connection to the file it reads, so the comparison alternates between the two bases. The
 * backup test stores settings under a unique system name and expects clsBackup to fail with its
 * own wrapped connection error.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlneRia.BI;
using BrasaRa.DA;
using BrasaRa.Entity;
using PriraRix.Aplicacao;
using PriraRix.Negocios;
using TopBackup.BI;
using TopTradutor.BI;
using Xunit;

namespace PriraRix.Tests
{
    public class MigradorTestes
    {
        /// <summary>
        /// Concrete AcessoBanco so the test can run a plain query on the current connection.
        /// </summary>
        private class Dao : AcessoBanco { }

        [Fact]
        public void Migrador_CopiaAsTabelasDoFormularioEntreDuasBasesSQlite_LimpandoODestino()
        {
            string script = Path.Combine(BaseTeste.PastaSaida, "Script Banco", "ScriptPriraRixSQlite.sql");
            string origem = BaseTeste.CriarBaseDoArquivo(script);
            // The photo bytes include 0xFF and the payment has a null Observacao, so the copy must
            // carry binary and null values.
            BaseTeste.Inserir("Pessoas", "Codigo, Nome, Cartao, CodigoPermissaoAcesso, CodigoPerfil, CodigoEmpresa, Foto", new object[] { 7, "Ana", "123", 3, 3, 1, new byte[] { 1, 2, 0xFF } });
            BaseTeste.Inserir("PagamentosPessoas", "CodigoPessoa, Valor, DataHora, Observacao", new object[] { 7, 12.5m, "20240102", null });
            BaseTeste.Inserir("Marcacoes", "Codigo, CodigoPessoa, Inners, Origem, Complemento, Cartao, DataHora", new object[] { 40, 7, 1, 1, 0, "123", "240102080000" });

            string destino = BaseTeste.CriarBaseDoArquivo(script);
            // Inserted after the destination base is created, so this row exists only there.
            BaseTeste.Inserir("PerfilPessoas", "Descricao", new object[] { "Só no destino" });
            Conexao conDestino = new Conexao { Servidor = destino, NomeBanco = "SQlite", TipoBanco = 1 };
            Conexao conOrigem = new Conexao { Servidor = origem, NomeBanco = "SQlite", TipoBanco = 1 };
            List<string> tabelas = null;

            ComFormulario(frm =>
            {
                clsMigrador migra = new clsMigrador(frm);
                // Order matters: connection test, integrity check of the destination, clearing the
                // delete list, then copying the update list.
                Assert.True(migra.TestarConexao(conDestino, conOrigem));
                migra.VerificarIntegridadeBase(conDestino);
                migra.LimparTabelas(Tabelas(frm, "getTabelasBaseDelete"));
                tabelas = Tabelas(frm, "getTabelasBaseAtualizar");
                migra.MigrarEntreBases(tabelas);
            });

            foreach (string tabela in tabelas)
            {
                Assert.Equal(Linhas(origem, tabela), Linhas(destino, tabela));
            }
        }

        [Fact]
        public void Backup_NumaBaseSQlite_TerminaNoErroDeConexaoDoProprioBackup()
        {
            // Base SQlite no caminho relativo ".\PriraRix.db": o SqlClient lê o caminho como instância
            // "PriraRix.db" em localhost, logo a tentativa não sai da máquina.
            string sistema = "Teste" + Guid.NewGuid().ToString("N");
            // A unique system name keeps these stored settings apart from any other.
            clsRegistroBI rg = new clsRegistroBI(sistema);
            rg.Servidor = @".\PriraRix.db";
            rg.Banco = "SQlite";
            rg.TipoBanco = "1";
            rg.gravarDados();

            Exception erro = Assert.Throws<Exception>(() => new clsBackup(sistema).CriarBackup("sa", "senha", "PriraRix.bak"));
            // clsBackup wraps the failure: the outer message is "Top" and the inner one is
            // resource 28 of the backup translator.
            Assert.Equal("Top", erro.Message);
            Assert.Equal(new TraduzBackup().ResolveResString(28), erro.InnerException.Message);
        }

        // O construtor do frmMigradorBases mostra o próprio formulário (ShowDialog); a ação roda
        // dentro dele, com o formulário real recebendo o andamento, e depois o fecha.
        private static void ComFormulario(Action<frmMigradorBases> acao)
        {
            Exception erro = null;
            EventHandler ocioso = null;
            // Runs once, on the first idle of the dialog's modal loop: it unsubscribes itself,
            // finds the form by name, runs the action and closes the form, which ends ShowDialog.
            ocioso = delegate
            {
                Application.Idle -= ocioso;
                frmMigradorBases frm = (frmMigradorBases)Application.OpenForms["frmMigradorBases"];
                try
                {
                    acao(frm);
                }
                catch (Exception ex)
                {
                    // Captured here and rethrown after the dialog returns, wrapped with the same
                    // message.
                    erro = ex;
                }
                frm.Close();
            };
            Application.Idle += ocioso;
            new frmMigradorBases();
            if (erro != null)
            {
                throw new Exception(erro.Message, erro);
            }
        }

        private static List<string> Tabelas(frmMigradorBases frm, string metodo)
        {
            // The table lists come from private parameterless methods of the form, reached by
            // reflection.
            return (List<string>)typeof(frmMigradorBases).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);
        }

        private static List<string> Linhas(string arquivo, string tabela)
        {
            BaseTeste.Conectar(arquivo);
            List<string> linhas = new List<string>();
            using (DbDataReader reader = new Dao().ExecuteReader("SELECT * FROM " + tabela))
            {
                while (reader.Read())
                {
                    object[] valores = new object[reader.FieldCount];
                    reader.GetValues(valores);
                    // Each row becomes one string: bytes as hex pairs (new byte[] { 1, 2, 0xFF }
                    // gives 01-02-FF), other values in the invariant culture (12.5m gives 12.5),
                    // and DBNull as an empty field.
                    linhas.Add(string.Join("|", valores.Select(v => v is byte[] ? BitConverter.ToString((byte[])v) : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture))));
                }
            }
            // The ordinal sort makes the comparison independent of the order rows come back in.
            linhas.Sort(StringComparer.Ordinal);
            return linhas;
        }
    }
}

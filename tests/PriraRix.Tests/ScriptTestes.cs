/*
 * Checks that the shipped SQLite script creates every table in Tabelas. It also checks that the
 * INSERT built by MontarInsert for each table names exactly the columns the callers pass. The
 * database is rebuilt from the script, then sqlite_master is queried for each name in Tabelas.
 * Each Colunas entry is then compared, ignoring order, against the column list of the generated
 * statement.
 */
using System.IO;
using System.Linq;
using BrasaRa.DA;
using Xunit;

namespace PriraRix.Tests
{
    public class ScriptTestes
    {
        /// <summary>
        /// Empty subclass that gives the test an AcessoBanco instance on which to call
        /// MontarInsert.
        /// </summary>
        private class Dao : AcessoBanco { }

        /// <summary>
        /// Fifteen tables whose presence in sqlite_master is asserted; a failing assert reports the
        /// table name as its message.
        /// </summary>
        private static readonly string[] Tabelas =
        {
            "Configuracao", "Empresas", "PerfilPessoas", "Pessoas", "Inners", "Marcacoes", "GrupoPermissoes", "Operador",
            "HistoricoCredito", "PagamentosPessoas", "Horarios", "Faixas", "HorariosPessoasInners", "PessoasDigitais", "PessoasInnerOn"
        };

        // Tabela, coluna excluída e os parâmetros que os chamadores passam ao INSERT/UPDATE da tabela.
        private static readonly string[][] Colunas =
        {
            new[] { "Configuracao", "Codigo", "Versao QtdTemplatesBio" },
            new[] { "Empresas", "Codigo", "RazaoSocial Cnpj Endereco Complemento Bairro Cidade Uf Cep Telefone Fax Email Obs Foto" },
            new[] { "PerfilPessoas", "Codigo", "Descricao" },
            new[] { "Marcacoes", "Codigo", "CodigoPessoa Inners Origem Complemento Cartao DataHora Original" },
            new[] { "HistoricoCredito", "Codigo", "CodigoPessoa CodigoOperador Cartao Quantidade TipoEntrada Data" },
            new[] { "PagamentosPessoas", "Codigo", "CodigoPessoa DataHora Valor Observacao" },
            new[] { "Horarios", "", "Codigo Descricao" },
            new[] { "Faixas", "", "CodHorario DiaSemana Faixa Horario" },
            new[] { "HorariosPessoasInners", "", "CodigoHorario CodigoPessoa CodigoInner" },
            new[] { "PessoasDigitais", "Codigo", "CodigoPessoa Template1 Template2 TipoBio" },
            new[] { "PessoasInnerOn", "", "Cartao NumeroInner" },
            new[] { "Operador", "Codigo", "CodigoGrupo Usuario Senha" },
            new[] { "GrupoPermissoes", "Codigo", "Descricao EmpresaConsulta EmpresaEdita PessoaConsulta PessoaEdita PessoaExclui PessoaInclui " +
                "PessoaExporta PessoaImporta PessoaPermissaoExcluirComBilhete PerfilPessoasConsulta PerfilPessoasEdita PerfilPessoasExclui " +
                "PerfilPessoasInclui PagamentosPessoasIncluir PagamentosPessoasAlterar PagamentosPessoasExcluir PagamentosPessoasConsultar " +
                "HorariosConsulta HorariosEdita HorariosInclui HorariosExclui GrupoPermissoesConsulta GrupoPermissoesEdita GrupoPermissoesExclui " +
                "GrupoPermissoesInclui OperadorConsulta OperadorEdita OperadorExclui OperadorInclui EquipamentoConsulta EquipamentoEdita " +
                "EquipamentoExclui EquipamentoIncluir EquipamentoConfiguracao MonitoramentoConsulta RelatorioHorarios RelatorioPessoasHorarios " +
                "RelatorioMarcacoes RelatorioListadePresenca RelatorioHistoricoCredito RelatorioPagamentos PessoaCadastrarDigitais Biometria " +
                "CriaBackup RestauraBackup Conexao Migrador" }
        };

        /// <summary>
        /// The base is rebuilt from the script before the Dao is created, so the test starts from
        /// the script's schema alone.
        /// </summary>
        private static Dao CriarBaseDoScript()
        {
            BaseTeste.CriarBaseDoArquivo(Path.Combine(BaseTeste.PastaSaida, "Script Banco", "ScriptPriraRixSQlite.sql"));
            return new Dao();
        }

        [Fact]
        public void ScriptSQlite_CriaAsTabelasComAsColunasQueOsChamadoresUsam()
        {
            Dao dao = CriarBaseDoScript();
            foreach (string tabela in Tabelas)
            {
                Assert.True(BaseTeste.Existe("SELECT name FROM sqlite_master WHERE type = @p0 AND name = @p1", "table", tabela), tabela);
            }
            foreach (string[] item in Colunas)
            {
                // The second element is the column MontarInsert leaves out, such as the Codigo
                // key. An empty string is passed for tables like Horarios, whose Codigo is
                // expected in the list.
                string insert = dao.MontarInsert(item[0], item[1]);
                // This takes the text between the first '(' and the first ')', which is the column
                // list. For PerfilPessoas with Codigo left out, it is expected to be just
                // Descricao.
                string lista = insert.Substring(insert.IndexOf('(') + 1, insert.IndexOf(')') - insert.IndexOf('(') - 1);
                // Both sides are sorted, so only the set of names counts, not their order. The
                // generated list is split on ", " while the expected one is split on spaces.
                Assert.Equal(item[2].Split(' ').OrderBy(c => c), lista.Split(new[] { ", " }, System.StringSplitOptions.None).OrderBy(c => c));
            }
        }
    }
}

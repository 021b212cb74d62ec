using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BrasaRa.DA;
using Xunit;

namespace PriraRix.Tests
{
    public class ScriptTestes
    {
        private class Dao : AcessoBanco { }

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

        private static string Script(string nome)
        {
            return Path.Combine(BaseTeste.PastaSaida, "Script Banco", nome);
        }

        private static Dao CriarBaseDoScript()
        {
            BaseTeste.CriarBaseDoArquivo(Script("ScriptPriraRixSQlite.sql"));
            return new Dao();
        }

        [Fact]
        public void ScriptSQlite_CriaAsTabelasComAsColunasQueOsChamadoresUsam()
        {
            Dao dao = CriarBaseDoScript();
            foreach (string tabela in Tabelas)
            {
                Assert.True(dao.VerificaExistencia("SELECT name FROM sqlite_master WHERE type = 'table' AND name = '" + tabela + "'"), tabela);
            }
            foreach (string[] item in Colunas)
            {
                string insert = dao.MontarInsert(item[0], item[1]);
                string lista = insert.Substring(insert.IndexOf('(') + 1, insert.IndexOf(')') - insert.IndexOf('(') - 1);
                Assert.Equal(item[2].Split(' ').OrderBy(c => c), lista.Split(new[] { ", " }, System.StringSplitOptions.None).OrderBy(c => c));
            }
        }

        [Fact]
        public void ScriptSQlite_SemeiaVersaoGrupoAdministradorOperadorEHorarioLivre()
        {
            Dao dao = CriarBaseDoScript();
            Assert.True(dao.VerificaExistencia("SELECT * FROM Configuracao WHERE Versao = '4.1.0' AND QtdTemplatesBio = 2"));
            Assert.True(dao.VerificaExistencia("SELECT * FROM Empresas"));
            Assert.True(dao.VerificaExistencia("SELECT * FROM PerfilPessoas WHERE Codigo = 3 AND Descricao = 'Aluno'"));
            Assert.True(dao.VerificaExistencia("SELECT * FROM Operador WHERE Usuario = 'admin' AND Senha = 'admin' AND CodigoGrupo = 1"));

            using (DbDataReader dr = dao.ExecuteReader("SELECT * FROM GrupoPermissoes WHERE Codigo = 1"))
            {
                Assert.True(dr.Read());
                Assert.Equal("Administrador", dr.GetString(dr.GetOrdinal("Descricao")));
                for (int i = 0; i < dr.FieldCount; i++)
                {
                    if (dr.GetName(i) != "Codigo" && dr.GetName(i) != "Descricao")
                        Assert.True(dr.GetBoolean(i), dr.GetName(i));
                }
            }

            using (DbDataReader dr = dao.ExecuteReader("SELECT COUNT(*) FROM Faixas WHERE CodHorario = 1 AND Faixa = 1 AND Horario = '0000'"))
            {
                Assert.True(dr.Read());
                Assert.Equal(7, dao.ValidarDadoInt(dr.GetValue(0)));
            }
        }

        [Fact]
        public void ScriptSQlite_UsuarioImportadoDaBiometriaUsaPerfilEEmpresaSemeados()
        {
            Dao dao = CriarBaseDoScript();
            Assert.True(new SQlite().InserirNovoUsuarioBiometria("123456", "PriraRix"));
            Assert.True(dao.VerificaExistencia("SELECT * FROM Pessoas WHERE Cartao = '123456' AND CodigoPerfil = 3 AND CodigoEmpresa = 1 AND CodigoPermissaoAcesso = 4"));
        }

        [Fact]
        public void ScriptSQLServer_CriaAsMesmasTabelasDoScriptSQlite()
        {
            string texto = File.ReadAllText(Script("ScriptPriraRix.sql"));
            IEnumerable<string> tabelas = Regex.Matches(texto, @"CREATE TABLE \[dbo\]\.\[(\w+)\]").Cast<Match>().Select(m => m.Groups[1].Value);
            Assert.Equal(Tabelas.OrderBy(t => t), tabelas.OrderBy(t => t));
            Assert.Contains("CREATE PROCEDURE [dbo].[sp_NovoUsuarioBiometria]", texto);
        }
    }
}

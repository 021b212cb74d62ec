using System.Collections.Generic;
using System.Data.Common;
using BrasaRa.DA;
using Xunit;

namespace PriraRix.Tests
{
    public class BrasaRaTestes
    {
        private class Dao : AcessoBanco { }

        private const string Script = "CREATE TABLE Itens (Codigo INTEGER PRIMARY KEY AUTOINCREMENT, Nome VARCHAR(50), Qtd INT) GO " +
                                      "INSERT INTO Itens (Nome, Qtd) VALUES ('primeiro', 1) GO";

        [Fact]
        public void CriarBanco_ExecutaOScriptSeparadoPorGO()
        {
            BaseTeste.CriarBase(Script);
            Dao dao = new Dao();
            using (DbDataReader dr = dao.ExecuteReader("SELECT Nome, Qtd FROM Itens"))
            {
                Assert.True(dr.Read());
                Assert.Equal("primeiro", dr.GetString(0));
            }
        }

        [Fact]
        public void MontarInsertEMontarUpdate_UsamParametrosDasColunas()
        {
            BaseTeste.CriarBase(Script);
            Dao dao = new Dao();
            string insert = dao.MontarInsert("Itens", "Codigo");
            Assert.Equal("INSERT INTO Itens(Nome, Qtd) VALUES (@Nome, @Qtd)", insert);
            dao.ExecuteNonQuery(insert, new List<DbParameter> { dao.ValidaParString("@Nome", "segundo", 50), dao.ValidaParInteiro("@Qtd", 2) });

            string update = dao.MontarUpdate("Itens", "Codigo = @Codigo", "Codigo");
            dao.ExecuteNonQuery(update, new List<DbParameter> { dao.ValidaParString("@Nome", "alterado", 50), dao.ValidaParInteiro("@Qtd", 5), dao.ValidaParInteiro("@Codigo", 2) });

            Assert.True(dao.VerificaExistencia("SELECT * FROM Itens WHERE Nome = 'alterado' AND Qtd = 5"));
        }

        [Fact]
        public void Transacao_DesfeitaNaoGrava()
        {
            BaseTeste.CriarBase(Script);
            Dao dao = new Dao();
            DbTransaction ts = dao.IniciarTransacao();
            Assert.NotNull(ts);
            dao.ExecuteNonQuery("INSERT INTO Itens (Nome, Qtd) VALUES (@Nome, 3)", new List<DbParameter> { dao.ValidaParString("@Nome", "desfeito", 50) }, 30, ts);
            ts.Rollback();
            Assert.False(dao.VerificaExistencia("SELECT * FROM Itens WHERE Nome = 'desfeito'"));
        }

        [Fact]
        public void Conexao_ArquivoInexistenteNaoConecta()
        {
            int erro = 0;
            Assert.False(new SQlite().TestarConexao("/tmp/nao_existe_prira.db", "SQlite", "", "", ref erro));
        }
    }
}

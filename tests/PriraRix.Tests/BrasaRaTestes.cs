/*
 * Tests the data access layer through an empty subclass of AcessoBanco. A rolled-back insert must
 * leave no row, and opening a transaction on a base that cannot be opened must throw. Creating the
 * biometry import user must fail once profile 3 is deleted.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BrasaRa.DA;
using Xunit;

namespace PriraRix.Tests
{
    public class BrasaRaTestes
    {
        private class Dao : AcessoBanco { }

        [Fact]
        public void Transacao_DesfeitaNaoGrava()
        {
            BaseTeste.CriarBase("CREATE TABLE Itens (Codigo INTEGER PRIMARY KEY AUTOINCREMENT, Nome VARCHAR(50), Qtd INT) GO");
            Dao dao = new Dao();
            DbTransaction ts = dao.IniciarTransacao();
            Assert.NotNull(ts);
            dao.ExecuteNonQuery("INSERT INTO Itens (Nome, Qtd) VALUES (@Nome, @Qtd)", new List<DbParameter> { dao.ValidaParString("@Nome", "desfeito", 50), dao.ValidaParInteiro("@Qtd", 3) }, 30, ts);
            ts.Rollback();
            // Existe runs through a new Dao outside the transaction, after the rollback.
            Assert.False(BaseTeste.Existe("SELECT * FROM Itens WHERE Nome = @p0", "desfeito"));
        }

        [Fact]
        public void Transacao_BaseQueNaoAbreLancaErro()
        {
            // The GUID-named folder is never created, so the file cannot be opened; ThrowsAny
            // accepts any exception type.
            BaseTeste.Conectar(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "prira_" + Guid.NewGuid().ToString("N"), "base.db"));
            Assert.ThrowsAny<Exception>(() => new Dao().IniciarTransacao());
        }

        [Fact]
        public void UsuarioBiometria_SemOPerfilDoImportadoRecusa()
        {
            BaseTeste.CriarBaseDoArquivo(System.IO.Path.Combine(BaseTeste.PastaSaida, "Script Banco", "ScriptPriraRixSQlite.sql"));
            BaseTeste.Executar("DELETE FROM PerfilPessoas WHERE Codigo = 3");
            Assert.False(ConexaoDao.getInstance().Provedor.InserirNovoUsuarioBiometria("1001", "PriraRix"));
        }
    }
}

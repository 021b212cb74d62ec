using System;
using System.IO;
using BrasaRa.DA;
using BrasaRa.Entity;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PriraRix.Tests
{
    // Cria um arquivo SQLite temporário a partir de um script e aponta o ConexaoDao para ele.
    public static class BaseTeste
    {
        public static string PastaSaida
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public static string CriarBase(string script)
        {
            string arquivoScript = Path.GetTempFileName();
            File.WriteAllText(arquivoScript, script);
            return CriarBaseDoArquivo(arquivoScript);
        }

        public static string CriarBaseDoArquivo(string arquivoScript)
        {
            string arquivo = Path.Combine(Path.GetTempPath(), "prira_" + Guid.NewGuid().ToString("N") + ".db");
            Assert.True(new SQlite().CriarBanco(arquivoScript, arquivo));
            Conectar(arquivo);
            return arquivo;
        }

        public static void Conectar(string arquivo)
        {
            ConexaoDao.PararConexaoBD();
            ConexaoDao.getInstance(new Conexao { Servidor = arquivo, NomeBanco = "SQlite", TipoBanco = 1 });
        }
    }
}

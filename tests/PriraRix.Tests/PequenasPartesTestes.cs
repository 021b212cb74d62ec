using System;
using System.IO;
using AlneRia.BI;
using TopTradutor.BI;
using Xunit;

namespace PriraRix.Tests
{
    public class PequenasPartesTestes
    {
        [Fact]
        public void RegistroBI_GravaELeSeparadoPorSistema()
        {
            string sistema = "Teste" + Guid.NewGuid().ToString("N");
            clsRegistroBI rg = new clsRegistroBI(sistema);
            Assert.Equal("", rg.Servidor);
            Assert.Equal("1", rg.TipoBanco);
            rg.Servidor = "/tmp/base.db";
            rg.TipoBanco = "2";
            rg.gravarDados();

            clsRegistroBI lido = new clsRegistroBI(sistema);
            Assert.Equal("/tmp/base.db", lido.Servidor);
            Assert.Equal("2", lido.TipoBanco);
            Assert.Equal("", new clsRegistroBI(sistema + "x").Servidor);
        }

        [Fact]
        public void Tradutores_ResolvemIdsDosRecursos()
        {
            Assert.Equal("Backup Iniciado", new TraduzBackup().ResolveResString(1));
            Assert.Equal("Salvar", new TraduzConexao().ResolveResString(26));
            Assert.Equal("Erro ao Adiquirir Imagem!", new TraduzBiometria().ResolveResString(1));
            Assert.Equal("Não Traduzido", new TraduzBackup().ResolveResString(999));
        }

        [Fact]
        public void InstaladorDll_EscreveOArquivoBat()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "inst" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(pasta);
            var tipo = Type.GetType("InstaladorDll.Program, InstaladorDll", true);
            var gera = tipo.GetMethod("GeraArquivoInstalador", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            gera.Invoke(null, new object[] { pasta });
            string bat = File.ReadAllText(Path.Combine(pasta, "RegistrarDLL.bat"));
            Assert.Contains("regasm.exe", bat);
            Assert.Contains("Inner.dll", bat);
        }
    }
}

/*
 * Checks two small pieces: resource ids resolved by the translators, including the fallback for an
 * unknown id, and the installer's generation of its batch file, reached by reflection.
 */
using System;
using System.IO;
using TopTradutor.BI;
using Xunit;

namespace PriraRix.Tests
{
    public class PequenasPartesTestes
    {
        [Fact]
        public void Tradutores_ResolvemIdsDosRecursos()
        {
            Assert.Equal("Backup Iniciado", new TraduzBackup().ResolveResString(1));
            Assert.Equal("Salvar", new TraduzConexao().ResolveResString(26));
            Assert.Equal("Erro ao Adiquirir Imagem!", new TraduzBiometria().ResolveResString(1));
            // Id 999 has no resource and yields the fallback text.
            Assert.Equal("Não Traduzido", new TraduzBackup().ResolveResString(999));
        }

        [Fact]
        public void InstaladorDll_EscreveOArquivoBat()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "inst" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(pasta);
            // throwOnError true makes a missing InstaladorDll assembly fail here instead of
            // returning null.
            var tipo = Type.GetType("InstaladorDll.Program, InstaladorDll", true);
            var gera = tipo.GetMethod("GeraArquivoInstalador", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            gera.Invoke(null, new object[] { pasta });
            string bat = File.ReadAllText(Path.Combine(pasta, "RegistrarDLL.bat"));
            Assert.Contains("regasm.exe", bat);
            Assert.Contains("Inner.dll", bat);
        }
    }
}

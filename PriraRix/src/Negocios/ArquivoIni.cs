/*
 * Holds the name of the INI settings file and the section and key names for the database
 * connection and for starting monitoring.
 */
namespace PriraRix.Negocios
{
    public struct ArquivoIni
    {
        public const string Arquivo = "prirarix.ini";
        public const string section_BD = "bancodedados";
        public const string servidor = "servidor";
        public const string banco = "banco";
        public const string usuario = "usuario";
        public const string senha =  "senha";
        public const string section_Monitoramento = "Monitoramento";
        public const string Iniciar = "Iniciar";
    }
}

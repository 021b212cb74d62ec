/*
 * Loads and saves database connection settings and a monitoring start flag kept in an INI file
 * under the application's Arquivos folder. The constructor reads each key from the "bancodedados"
 * section, substitutes a fixed default when a key is absent, and passes the result through
 * Crypto.Decrypt. gravarDados writes the current values back encrypted, creating the file first if
 * needed. The properties expose these values for editing between loading and saving, and a
 * separate struct holds access-permission labels with their numeric codes.
 */
using System;
using BrasaRa.DA;
using BrasaRa.Entity;

namespace PriraRix.Negocios
{
    class clsRegistro
    {
        private string servidor;
        private string banco;
        private string usuario;
        private string senha;
        private bool iniciarMonitoramento;


      public clsRegistro()
        {
            try
            {
                // The path is joined with backslashes, so it assumes a Windows-style directory
                // separator.
                string NomeArquivo = System.AppDomain.CurrentDomain.BaseDirectory + "\\Arquivos\\prirarix.ini";

                if (!System.IO.File.Exists(NomeArquivo))
                {
                    
                    servidor = "";
                    banco = "";
                    
                    Senha = "";
                }
                else
                {
                    IniFile _arquivo = new IniFile();

                    _arquivo.Load();

                    servidor = Crypto.Decrypt(_arquivo.GetKeyValue("bancodedados", "servidor") == null ? "localhost" : _arquivo.GetKeyValue("bancodedados", "servidor"));
                    banco = Crypto.Decrypt(_arquivo.GetKeyValue("bancodedados", "banco") == null ? "PriraRix" : _arquivo.GetKeyValue("bancodedados", "banco"));
                    usuario = Crypto.Decrypt(_arquivo.GetKeyValue("bancodedados", "usuario") == null ? "USR_PRIRARIX" : _arquivo.GetKeyValue("bancodedados", "usuario"));
                    Senha = Crypto.Decrypt(_arquivo.GetKeyValue("bancodedados", "senha") == null ? "SENHA_PADRAO_PLACEHOLDER" : _arquivo.GetKeyValue("bancodedados", "senha"));
                    // An absent key leaves the flag false; otherwise the value goes through
                    // Utils.RetornaNumero before the boolean conversion, matching the "1" or "0"
                    // that gravarDados writes.
                    iniciarMonitoramento = _arquivo.GetKeyValue("Monitoramento", "Iniciar") != null ? System.Convert.ToBoolean(Utils.RetornaNumero(_arquivo.GetKeyValue("Monitoramento", "Iniciar"))) : false;
                }
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown, so a caller building this object still
                // sees the failure.
                Utils.Erro("", ex.Message, ex.StackTrace);
                throw;
            }
        }



      public void gravarDados()
        {
            string NomeArquivo = System.AppDomain.CurrentDomain.BaseDirectory + "\\Arquivos\\prirarix.ini";

            IniFile _arquivo = new IniFile();


            // Makes sure the file exists before Load: CreateNew makes an empty file, while Open
            // only confirms the existing file can be opened, and both streams are closed at once.
            if (!System.IO.File.Exists(NomeArquivo))
                new System.IO.FileStream(NomeArquivo, System.IO.FileMode.CreateNew).Close();
            else
                new System.IO.FileStream(NomeArquivo, System.IO.FileMode.Open).Close();

            _arquivo.Load();

            if (!_arquivo.VerifySection("bancodedados"))
            {
                _arquivo.AddSection("bancodedados");
            }

            // Connection values are encrypted on write to mirror the Decrypt calls in the
            // constructor, whereas the monitoring flag is stored as plain "1" or "0".
            _arquivo.AddSection("bancodedados").AddKey("banco").Value = Crypto.Encrypt(banco);
            _arquivo.AddSection("bancodedados").AddKey("servidor").Value = Crypto.Encrypt(servidor);
            _arquivo.AddSection("bancodedados").AddKey("usuario").Value = Crypto.Encrypt(usuario);
            _arquivo.AddSection("bancodedados").AddKey("senha").Value = Crypto.Encrypt(senha);
            _arquivo.AddSection("Monitoramento").AddKey("Iniciar").Value = iniciarMonitoramento ? "1" : "0";

            _arquivo.Save();

        }

        public string Servidor
        {
            get { return servidor; }
            set { servidor = value; }
        }

        public string Banco
        {
            get { return banco; }
            set { banco = value; }
        }

        public string Usuario
        {
            get { return usuario; }
            set { usuario = value; }
        }

        public string Senha
        {
            get { return senha; }
            set { senha = value; }
        }

        public bool IniciarMonitoramento
        {
            get { return iniciarMonitoramento; }
            set { iniciarMonitoramento = value; }
        }
    }

    public struct clsPermissoesAcesso
    {
        /// <summary>
        /// Codes start at 1 while arrays start at 0, so code Periodo = 1 maps to index 0,
        /// "Período".
        /// </summary>
        internal static string[] PermissoesAcesso =  { "Período", "Crédito", "Liberado", "Bloqueado" };

        /// <summary>
        /// Report lists add "Todas" at index 4, after the four labels shared with PermissoesAcesso.
        /// </summary>
        internal static string[] RelPermissoesAcesso =  { "Período", "Crédito", "Liberado", "Bloqueado","Todas" };

        internal  static int Periodo = 1;

        internal static int Credito = 2;

        internal static int Liberado = 3;

        internal static int Bloqueado = 4;

    }
}

/*
 * Keeps eight string settings (server, database, user, password, database type,
 * Windows-authentication flag, logging flag, language) under HKCU\Software\AlneRia\<sistema>, one
 * key per system. The constructor reads them all at once, and gravarDados writes them all back to
 * the same key, so changes to the properties persist only after that call. The parameterless
 * constructor uses the "Geral" key.
 */
using System;
using Microsoft.Win32;

namespace AlneRia.BI
{
    //Guarda as configurações de cada sistema no registro, uma chave por sistema.
    public class clsRegistroBI
    {
        private const string chaveBase = @"Software\AlneRia\";
        private readonly string chave;

        public string Servidor { get; set; }
        public string Banco { get; set; }
        public string Usuario { get; set; }
        public string Senha { get; set; }
        public string TipoBanco { get; set; }
        public string AutentificacaoWindows { get; set; }
        public string GravarLog { get; set; }
        public string Idioma { get; set; }

        public clsRegistroBI() : this("Geral")
        {
        }

        public clsRegistroBI(string sistema)
        {
            // For sistema "Geral" this gives "Software\AlneRia\Geral", relative to
            // HKEY_CURRENT_USER.
            chave = chaveBase + sistema;
            // OpenSubKey returns null when the key does not exist yet; Ler turns that into empty
            // strings rather than failing.
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(chave))
            {
                Servidor = Ler(rk, "Servidor");
                Banco = Ler(rk, "Banco");
                Usuario = Ler(rk, "Usuario");
                Senha = Ler(rk, "Senha");
                TipoBanco = Ler(rk, "TipoBanco");
                AutentificacaoWindows = Ler(rk, "AutentificacaoWindows");
                GravarLog = Ler(rk, "GravarLog");
                Idioma = Ler(rk, "Idioma");
            }
            // Only an empty value is replaced: a missing key or value falls back to "1", but any
            // stored text is kept as is.
            if (TipoBanco == "") TipoBanco = "1";
        }

        private static string Ler(RegistryKey rk, string nome)
        {
            // A missing value yields the "" default; a non-string value such as a DWORD comes back
            // as its text form.
            return rk == null ? "" : Convert.ToString(rk.GetValue(nome, ""));
        }

        public void gravarDados()
        {
            // CreateSubKey opens the key or creates it on first save, so saving works for a system
            // never read before.
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(chave))
            {
                // Null properties are written as "" because RegistryKey.SetValue rejects a null
                // value.
                rk.SetValue("Servidor", Servidor ?? "");
                rk.SetValue("Banco", Banco ?? "");
                rk.SetValue("Usuario", Usuario ?? "");
                rk.SetValue("Senha", Senha ?? "");
                rk.SetValue("TipoBanco", TipoBanco ?? "");
                rk.SetValue("AutentificacaoWindows", AutentificacaoWindows ?? "");
                rk.SetValue("GravarLog", GravarLog ?? "");
                rk.SetValue("Idioma", Idioma ?? "");
            }
        }
    }
}

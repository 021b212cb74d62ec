/*
 * Keeps the settings file in memory as sections of named keys. Load reads the file, callers query
 * or add sections and keys, and Save writes everything back, replacing the whole file. Names match
 * case-sensitively, because the dictionaries use the default comparer.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PriraRix.Negocios
{
    /// <summary>
    /// Arquivo de configuração Arquivos\prirarix.ini: seções com chaves e valores.
    /// </summary>
    class IniFile
    {
        public class IniKey
        {
            public string Value { get; set; }
        }

        public class IniSection
        {
            public Dictionary<string, IniKey> Chaves = new Dictionary<string, IniKey>();

            public IniKey AddKey(string nome)
            {
                if (!Chaves.ContainsKey(nome))
                    Chaves[nome] = new IniKey();
                return Chaves[nome];
            }
        }

        /// <summary>
        /// Fixed at construction from the application base directory, the Arquivos folder and
        /// ArquivoIni.Arquivo.
        /// </summary>
        private readonly string arquivo = System.AppDomain.CurrentDomain.BaseDirectory + "\\Arquivos\\" + ArquivoIni.Arquivo;
        private Dictionary<string, IniSection> secoes = new Dictionary<string, IniSection>();

        public void Load()
        {
            // Clears first, so a missing file leaves no sections rather than the previous ones.
            secoes.Clear();
            if (!File.Exists(arquivo))
                return;
            IniSection atual = null;
            foreach (string linha in File.ReadAllLines(arquivo, Encoding.UTF8))
            {
                string l = linha.Trim();
                // Lines before the first header and lines without '=' are skipped. The key ends at
                // the first '=', so a value may contain '='. For example, "a = b" stores key "a "
                // with value " b".
                if (l.StartsWith("[") && l.EndsWith("]"))
                    atual = AddSection(l.Substring(1, l.Length - 2));
                else if (atual != null && l.Contains("="))
                    atual.AddKey(l.Substring(0, l.IndexOf('='))).Value = l.Substring(l.IndexOf('=') + 1);
            }
        }

        public string GetKeyValue(string secao, string chave)
        {
            IniSection s;
            // Returns null when either the section or the key is missing.
            return secoes.TryGetValue(secao, out s) && s.Chaves.ContainsKey(chave) ? s.Chaves[chave].Value : null;
        }

        public bool VerifySection(string secao)
        {
            return secoes.ContainsKey(secao);
        }

        public IniSection AddSection(string secao)
        {
            if (!secoes.ContainsKey(secao))
                secoes[secao] = new IniSection();
            return secoes[secao];
        }

        public void Save()
        {
            StringBuilder texto = new StringBuilder();
            foreach (KeyValuePair<string, IniSection> s in secoes)
            {
                texto.AppendLine("[" + s.Key + "]");
                foreach (KeyValuePair<string, IniKey> k in s.Value.Chaves)
                    texto.AppendLine(k.Key + "=" + k.Value.Value);
            }
            // Lines that Load skipped are not written back, and a key read twice is saved once,
            // with its last value.
            File.WriteAllText(arquivo, texto.ToString(), Encoding.UTF8);
        }
    }
}

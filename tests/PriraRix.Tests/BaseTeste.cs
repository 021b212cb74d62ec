using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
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

        // Roda a ação; cada vez que uma janela modal fica no topo, ela é entregue ao tratador fora do
        // Tick, para que as janelas que ele abrir também sejam atendidas (um MessageTop é respondido
        // sozinho: "Sim" ou "OK", e seu texto vai para a lista devolvida).
        public static System.Collections.Generic.List<string> Responder(Action acao, Action<Form> tratador)
        {
            var mensagens = new System.Collections.Generic.List<string>();
            var tratando = new System.Collections.Generic.HashSet<Form>();
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                    if (f != null && f.GetType() == typeof(Form))
                    {
                        mensagens.Add(f.Controls.OfType<Label>().First().Text);
                        f.DialogResult = f.AcceptButton.DialogResult;
                    }
                    else if (f != null && tratando.Add(f))
                        f.BeginInvoke((Action)(() => { tratador(f); tratando.Remove(f); }));
                };
                timer.Start();
                acao();
            }
            return mensagens;
        }

        private class Dao : AcessoBanco { }

        // Os valores do SQL dos testes vão como parâmetros @p0, @p1... na ordem dada (nulo vira NULL).
        private static List<DbParameter> Parametros(object[] valores)
        {
            return valores.Select((v, i) => ConexaoDao.getInstance().Provedor.Parametro("@p" + i, v ?? DBNull.Value)).ToList();
        }

        public static void Executar(string sql, params object[] valores)
        {
            new Dao().ExecuteNonQuery(sql, Parametros(valores));
        }

        public static bool Existe(string sql, params object[] valores)
        {
            using (DbDataReader dr = new Dao().ExecuteReader(sql, Parametros(valores)))
                return dr.Read();
        }

        // Uma linha por vetor de valores, nas colunas dadas.
        public static void Inserir(string tabela, string colunas, params object[][] linhas)
        {
            foreach (object[] valores in linhas)
                Executar("INSERT INTO " + tabela + " (" + colunas + ") VALUES (" + string.Join(", ", valores.Select((v, i) => "@p" + i)) + ")", valores);
        }

        public static T Campo<T>(object objeto, string nome)
        {
            return (T)objeto.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
        }

        public static void Chamar(object objeto, string metodo, params object[] argumentos)
        {
            objeto.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objeto, argumentos);
        }
    }
}

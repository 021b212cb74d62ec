/*
 * Implements IProvedor for SQL Server with SqlClient, building connection strings for either a SQL
 * login or integrated Windows authentication and returning SqlClient objects behind the Common
 * base types. Database creation connects to master, kills other sessions on the target database,
 * splits a script file into GO-separated batches and runs them in order on that one connection.
 * Connection testing reuses Conexao, and the remaining members are thin factories or fixed answers
 * for this provider.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using TopTradutor;

namespace BrasaRa.DA
{
    public class SQLServer : IProvedor
    {
        public DbConnection Conexao(string local, string nomeBanco, string usuario, string senha, ref int erro)
        {
            try
            {
                var conexao = new SqlConnection();

                string stringConexao = "";

                // An empty usuario selects integrated Windows security; any other value is sent as
                // a SQL login with senha. A null usuario makes Equals throw, and only SqlException
                // is caught below.
                if (!usuario.Equals(""))
                {
                    stringConexao = string.Format("Data Source={0}; Initial Catalog={1};User id={2};Password={3};MultipleActiveResultSets=True", local, nomeBanco, usuario, senha);
                }
                else
                {
                    stringConexao = string.Format("Data Source={0}; Initial Catalog={1};Integrated Security=SSPI;;MultipleActiveResultSets=True", local, nomeBanco);
                }

                conexao.ConnectionString = stringConexao;
                // The connection is returned already open, and the caller owns it and must dispose
                // it.
                conexao.Open();

                return conexao;
            }
            catch (SqlException e)
            {
                // Only SQL errors become a null return, with the server error number placed in
                // erro; other exceptions propagate to the caller.
                erro = e.Number;
                return null;
            }
        }

        public DbDataAdapter DataAdapter(string query, DbConnection conexao)
        {
            // The casts in these factories need SqlClient objects; passing another provider's
            // connection or transaction throws InvalidCastException.
            DbDataAdapter adapter = new SqlDataAdapter(query, (SqlConnection)conexao);
            return adapter;
        }

        public DbCommand Comando(string query, DbConnection conexao)
        {
            DbCommand comando = new SqlCommand(query, (SqlConnection)conexao);
            return comando;
        }

        public DbCommand Comando(string query, DbConnection conexao, DbTransaction transacao)
        {
            DbCommand comando = new SqlCommand(query, (SqlConnection)conexao, (SqlTransaction)transacao);
            return comando;
        }

        public DbParameter Parametro()
        {
            var parametro = new SqlParameter();
            return parametro;
        }

        public DbParameter Parametro(string parameterName, object value)
        {
            var parametro = new SqlParameter(parameterName, value);
            return parametro;
        }

        /// <summary>
        /// Returns an array of the given length whose elements are all null, for the caller to
        /// fill.
        /// </summary>
        public DbParameter[] Parametro(int array)
        {
            var parametro = new SqlParameter[array];
            return parametro;
        }

        public bool CriarBanco(string caminhoScript, string caminhoArquivo)
        {
            // The file-based overload is not available for SQL Server; only the server-based
            // overload below creates a database.
            throw new NotSupportedException();
        }

        public bool CriarBanco(string caminhoScript, string AutWindows, string local, string usuario, string senha, string nomeSistema)
        {
            try
            {
                // A missing script file fails here, before any connection to the server is opened.
                ValidarCaminhoScript(caminhoScript);

                var retorno = IniciarProcesso(caminhoScript, AutWindows, local, usuario, senha, nomeSistema);

                return retorno;
            }
            catch (Exception ex)
            {
                // Any failure, including the message-only exceptions from ExecutarScript, is
                // rethrown as a plain Exception carrying just the message, so the original type
                // and stack trace are not kept.
                throw new Exception(ex.Message);
            }
        }

        private bool IniciarProcesso(string caminhoScript, string AutWindows, string local, string usuario, string senha, string nomeSistema)
        {
            // Work happens on master so the script can act on the target database. Sessions on
            // nomeSistema are ended before the batches run, and the connection is disposed once
            // all batches finish or one fails.
            using (var cn = ConectarBanco(AutWindows, local, usuario, senha))
            {
                FecharTodasConexoes(cn, nomeSistema);

                var itensScript = MontarItensScript(caminhoScript);

                var retornoExecucao = ExecutarScript(cn, itensScript);

                return retornoExecucao;
            }
        }

        private void FecharTodasConexoes(SqlConnection con, string nomeSistema)
        {
            // Any failure here is swallowed, so creation still proceeds with whatever sessions
            // remain.
            try
            {
                var lstCommands = new List<string>();

                // Selects the session ids connected to the database named nomeSistema, leaving out
                // the current session through @@SPID so this connection is not killed.
                string Query = @" (SELECT CONVERT(VARCHAR, spid)      FROM      master..sysprocesses  WHERE      dbid = DB_ID(@nomeSistema)  AND dbid > 4  AND spid <> @@SPID) ";

                var comandoSessoes = Comando(Query, con);
                comandoSessoes.Parameters.Add(Parametro("@nomeSistema", nomeSistema ?? string.Empty));

                // Ids are gathered first, and the reader is closed before any KILL is sent on the
                // same connection.
                using (var dr = (SqlDataReader)comandoSessoes.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // The id comes from the server as a number converted to text, so it is
                        // concatenated directly into the KILL statement.
                        lstCommands.Add("Kill " + dr.GetValue(0));
                    }
                }

                foreach (var item in lstCommands)
                {
                    Comando(item, con).ExecuteNonQuery();
                }
            }
            catch
            {
            }
        }

        private void ValidarCaminhoScript(string caminhoScript)
        {
            if (!File.Exists(caminhoScript))
            {
                throw new Exception("O script do banco de dados não existe.\n" + caminhoScript);
            }
        }

        private bool ExecutarScript(SqlConnection cn, string[] dados)
        {
            // Batches run one at a time in script order. The first failing batch stops the loop,
            // and batches already executed are not undone.
            for (int i = 0; i < dados.Length; i++)
            {
                try
                {
                    using (SqlCommand sqlCommand = new SqlCommand(dados[i], cn))
                    {
                        sqlCommand.ExecuteNonQuery();
                    }
                }
                catch (SqlException ex)
                {
                    // SQL errors become exceptions with a translated message. Error 3702 uses
                    // resource 25 with its |1 placeholder removed, and every other number uses
                    // resource 35. These new exceptions are not caught by the sibling catch below,
                    // so they leave the method.
                    if (ex.Number == 3702)
                    {
                        throw new Exception(Utils.traduzir().ResolveResString(25).Replace("|1", ""));
                    }
                    else if (ex.Number == 5011)
                    {
                        throw new Exception(Utils.traduzir().ResolveResString(35));
                    }
                    else
                    {
                        throw new Exception(Utils.traduzir().ResolveResString(35));
                    }
                }
                catch (Exception ex)
                {
                    // Failures that are not SQL errors are written to the console and reported as
                    // false instead of being thrown.
                    Console.WriteLine("Erro " + ex.Message);
                    return false;
                }
            }
            return true;
        }

        private string[] MontarItensScript(string caminhoScript)
        {
            var lines = File.ReadAllLines(caminhoScript, System.Text.Encoding.Default);

            String inputText = String.Join(Environment.NewLine, (lines));

            // GO is a client-tool separator rather than T-SQL, so each batch must be sent
            // separately. The split happens on lines holding only GO, in any case and with
            // surrounding whitespace. For example, the lines CREATE TABLE T(...), go, INSERT ...,
            // GO give two batches plus a blank tail that the filter below drops.
            var ar = Regex.Split(inputText, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);

            return ar.Where(s => !string.IsNullOrWhiteSpace(s)).ToArray();
        }

        private SqlConnection ConectarBanco(string AutentificacaoWindows, string local, string usuario, string senha)
        {
            SqlConnection con = null;

            // Only the exact string "1" selects Windows authentication; anything else, including
            // null or empty, uses usuario and senha.
            if (AutentificacaoWindows == "1")
            {
                con = new SqlConnection(string.Format("Server = {0} ;Database={1};Trusted_Connection=True;MultipleActiveResultSets=True", local, "master"));
            }
            else
            {
                con = new SqlConnection(string.Format("Server={0};Database={1};User Id={2}; Password={3};MultipleActiveResultSets=True", local, "master", usuario, senha));
            }

            // Opening here lets connection errors surface before any session is killed or any
            // batch is run.
            con.Open();

            return con;
        }

        public bool PermiteTransacao()
        {
            return true;
        }

        public bool InserirNovoUsuarioBiometria(string cartao, string NomeSistema)
        {
            // The card value reaches the stored procedure as a parameter rather than as spliced
            // text, and a null card is sent as an empty string.
            string executar = "EXEC sp_NovoUsuarioBiometria @Cartao = @Cartao";

            using (var cmd = new SqlCommand(executar, (SqlConnection)ConexaoDao.getInstance().ConexaoEscritaLeitura()))
            {
                cmd.Parameters.AddWithValue("@Cartao", cartao ?? string.Empty);

                // Succeeds only when the procedure reports at least one affected row. If it
                // reports no counts, ExecuteNonQuery returns -1 and the result is false.
                if (cmd.ExecuteNonQuery() > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool TestarConexao(string local, string nomeBanco, string usuario, string senha, ref int erroConexao)
        {
            try
            {
                // Conexao returns null on SQL errors, with the error number already in
                // erroConexao, and that gives false here. Other failures are rethrown with only
                // their message.
                using (SqlConnection con = (SqlConnection)Conexao(local, nomeBanco, usuario, senha, ref erroConexao))
                {
                    if (con != null)
                    {
                        if (con.State == ConnectionState.Open)
                        {
                            con.Close();
                            con.Dispose();
                            return true;
                        }
                        else
                        {
                            con.Close();
                            con.Dispose();
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public string Limite(string query)
        {
            // No row-limit clause is added for this provider; the query is returned unchanged.
            return query;
        }
    }
}

/*
 * SQLite implementation of the IProvedor contract that ConexaoDao and AcessoBanco use. It opens
 * file-based connections and wraps commands, adapters and parameters in their SQLite types. It can
 * also build a new database file by running a script that has been split into pieces. ConexaoDao
 * picks this class for Tipo_Banco.Sqlite and, after caching the connection returned here, calls
 * setForenKeys on it. Several methods run against the shared connection from
 * ConexaoDao.getInstance(), so that singleton must already be set up with a Conexao before they
 * are called.
 */
using System;
using System.Windows;
using System.Data.SQLite;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.IO;

namespace BrasaRa.DA
{
    //Esta classe necessita de acesso a referencia System.Data.SQLite.dll que é a referencia utilizada pelo sistema
    //para identificar as classes do sqlite, caso delete a referencia ou feche o solution, ao abrir novamente deve-se
    //adicona-la novamente.
    public class SQlite : IProvedor
    {
        //Esta conexão é feita quando o método IniciarProvedor da classe ConexaoDao é chamado, e o tipo de 
        //Banco de Dados é Sqlite. E atribui a uma instancia da classe IProvedor. Instancia esta que identifica
        //que o banco é SqlServer ou Sqlite, a partir das interfaces criadas na classe IProvedor.
        public DbConnection Conexao(string local, string nomeBanco, string usuario, string senha, ref int erro)
        {
            try
            {
                SQLiteConnection Conn = null;
                // Only local is used here. It must name an existing file, otherwise null is
                // returned and erro is left untouched; the name, user and password arguments never
                // reach the connection string.
                if (VerificaDiretorio(local))
                {
                    // read only=False keeps the connection writable, failifmissing=True makes Open
                    // fail instead of creating an empty database, and pooling=False means Close
                    // ends the underlying connection rather than keeping it in a pool.
                    string connectionString = string.Format(@"read only={0};
                                 synchronous=Full;
                                 data source={1};
                                 default timeout=10000;
                                 pooling=False;
                                 failifmissing=True;
                                 version=3;
                                 journal mode=Default", false, local);

                    Conn = new SQLiteConnection(connectionString);

                    Conn.Open();
                }
                return Conn;
            }
            catch (SQLiteException ex)
            {
                // Only an SQLiteException becomes a null return, with its ErrorCode copied into
                // erro; any other exception propagates to the caller.
                erro = ex.ErrorCode;
                return null;
            }

        }

        /// <summary>
        /// The connection is cast to SQLiteConnection, so passing a connection from another
        /// provider throws InvalidCastException.
        /// </summary>
        public DbCommand Comando(string query, DbConnection conexao)
        {
            DbCommand objRetornar = new SQLiteCommand(query, (SQLiteConnection)conexao);
            return objRetornar;

        }
        /// <summary>
        /// Same as the overload above, but the command is tied to transacao, which AcessoBanco gets
        /// from IniciarTransacao on the same shared connection; a null transacao passes through the
        /// cast as null.
        /// </summary>
        public DbCommand Comando(string query, DbConnection conexao, DbTransaction transacao)
        {
            DbCommand objRetornar = new SQLiteCommand(query, (SQLiteConnection)conexao, (SQLiteTransaction)transacao);
            return objRetornar;
        }

        public DbDataAdapter DataAdapter(string query, DbConnection conexao)
        {
            DbDataAdapter adaptador = new SQLiteDataAdapter(query, (SQLiteConnection)conexao);
            return adaptador;
        }

        public DbParameter Parametro()
        {
            SQLiteParameter retorno = new SQLiteParameter();
            return retorno;
        }
        public DbParameter Parametro(string parameterName, object value)
        {
            SQLiteParameter retorno = new SQLiteParameter(parameterName, value);
            return retorno;
        }
        /// <summary>
        /// Returns an array of the given length whose entries are all null; the caller must fill
        /// each slot.
        /// </summary>
        public DbParameter[] Parametro(int array)
        {
            SQLiteParameter[] retorno = new SQLiteParameter[array];
            return retorno;
        }

        /// <summary>
        /// Returns false without touching the disk when the script file is missing. Any failure
        /// while creating or filling the file is rethrown as a plain Exception with a prefixed
        /// message, so the original exception type is not kept.
        /// </summary>
        public bool CriarBanco(string caminhoScript, string caminhoArquivo)
        {
            try
            {
                if (ScriptExiste(caminhoScript))
                {
                    return IniciarProcesso(caminhoScript, caminhoArquivo);
                }
                return false;
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao criar o Banco de Dados:\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Any call throws NotSupportedException.
        /// </summary>
        public bool CriarBanco(string caminhoScript, string AutWindows, string local, string usuario, string senha, string nomeSistema)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Método responsável por configurar a restrição da foren key feita
        /// sobre a tabela main na criação do banco de dados. Por ser feito de 
        /// forma separada do transact utilizado, necessita ser executada em separado.
        /// </summary>
        public void setForenKeys(string servidor)
        {
            using (DbCommand Dc = this.Comando("PRAGMA foreign_keys = On", ConexaoDao.getInstance().ConexaoEscritaLeitura()))
            {
                Dc.ExecuteNonQuery();
                
            }
        }

        //Responsável por executar os scripts transact do arquivo informado.
        private bool IniciarProcesso(string caminhoScript, string caminhoArquivo)
        {
            // The script is read before the file is created, so a read failure leaves no new file
            // behind.
            string[] dados = MontarItensScript(caminhoScript);

            // CreateFile makes the empty file that ConectarBanco requires because of
            // failifmissing=true; the connection is disposed once the script has run.
            SQLiteConnection.CreateFile(caminhoArquivo);
            using (SQLiteConnection Conn = ConectarBanco(caminhoArquivo))
            {
                return ExecutarScript(dados, Conn);
            }
        }

        //Metodo responsavel por receber o array de scripts transact no sqlite, e executar todos eles.
        private bool ExecutarScript(string[] dados, SQLiteConnection Conn)
        {
            // Pieces run in order on one connection with no transaction. The first failure is
            // logged and returns false, and pieces already executed stay applied.
            for (int i = 0; i < dados.Length; i++)
            {
                try
                {
                    ExecutarItemScript(dados[i], Conn); ;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Erro " + ex.Message);
                    return false;
                }
            }
            return true;
        }

        //Método responsável por executar os comandos do script transact do sqlite.
        private void ExecutarItemScript(string dado, SQLiteConnection Conn)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(dado, Conn))
            {
                cmd.ExecuteNonQuery();
            }
        }

        //Método responsável por ler o arquivo e montar um array com os comandos do script transact do sqlite, separados por GO.
        private string[] MontarItensScript(string caminhoScript)
        {
            // Lines are rejoined with the platform newline and then split at each occurrence of
            // the uppercase text GO. Text after the last GO, even if it is only whitespace,
            // becomes its own piece and is still passed to ExecutarItemScript.
            string query = string.Join(Environment.NewLine, System.IO.File.ReadAllLines(caminhoScript, System.Text.Encoding.UTF8));
            string[] retorno = query.Split(new string[] { "GO"}, StringSplitOptions.None);
            return retorno;
        }

        //Método responsável por fazer uma conexão simples com o sqlite.
        private SQLiteConnection ConectarBanco(string Local)
        {
            // Same options as Conexao; the file must already exist because failifmissing is true.
            string connectionString = string.Format(@"read only={0};
                                 synchronous=Full;
                                 data source={1};
                                 default timeout=10000;
                                 pooling=False;
                                 failifmissing=true;
                                 version=3;
                                 journal mode=Default", false, Local);

            SQLiteConnection Conn = new SQLiteConnection(connectionString);
            Conn.Open();
            return Conn;
        }

        /// <summary>
        /// Checks for a file, not a directory: the result is true only when caminhoArquivo names an
        /// existing file.
        /// </summary>
        private static bool VerificaDiretorio(string caminhoArquivo)
        {
            return File.Exists(caminhoArquivo);

        }

        /// <summary>
        /// Opens a plain Data Source connection to caminhoArquivo and hands a single reusable
        /// command to the overload below.
        /// </summary>
        private void CriarTabelas(string caminhoScript, string caminhoArquivo)
        {
            using (SQLiteConnection conn = new SQLiteConnection(string.Format(@"Data Source={0}", caminhoArquivo)))
            {
                using (SQLiteCommand com = new SQLiteCommand(conn))
                {
                    string folder = conn.DataSource;
                    conn.Open();
                    this.CriarTabelas(caminhoScript, com);
                }
            }
        }
        private void CriarTabelas(string caminhoScript, SQLiteCommand command)
        {
            try
            {
                // Unlike MontarItensScript, this joins lines with a space, reads them with the
                // default encoding and splits at every semicolon. Each piece, including any text
                // after the last semicolon, is executed in turn, and the first failure is
                // rethrown.
                string query = string.Join(" ", System.IO.File.ReadAllLines(caminhoScript, System.Text.Encoding.Default));
                string[] itmens = query.Split(';');
                for (int i = 0; i < itmens.Length; i++)
                {
                    command.CommandText = itmens[i];
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes caminhoArquivo only if it exists, so a missing file is not an error.
        /// </summary>
        private void RemoverArquivoExistente(string caminhoArquivo)
        {
            if (File.Exists(caminhoArquivo))
            {
                File.Delete(caminhoArquivo);
            }
        }

        //Método responsável por verificar se arquivo com os scripts de criação do sqlite existem.
        private bool ScriptExiste(string caminhoScript)
        {
            return File.Exists(caminhoScript);
        }


        /// <summary>
        /// Returning true lets AcessoBanco.IniciarTransacao open the shared connection and begin a
        /// transaction on it.
        /// </summary>
        public bool PermiteTransacao()
        {
            return true;
        }

        /// <summary>
        /// Inserts a Pessoas row named as imported from biometrics for the read value cartao.
        /// NomeSistema "PriraRix" selects the Empresas and PerfilPessoas tables and the longer
        /// insert; any other value selects Empresa, the Cartao table and PerfilAcesso. Returns true
        /// when the insert affects a row, and only an SQLiteException is logged and turned into
        /// false.
        /// </summary>
        public bool InserirNovoUsuarioBiometria(string cartao, String NomeSistema)
        {
            string numeroCartao = "";
            try
            {
                // Only the non-PriraRix query adds LIMIT 1. With Empresas every row comes back but
                // only the first is read, and if there is no row codigoEmpresa stays 0.
                string TabelaEmpresa = (NomeSistema == "PriraRix" ? "Empresas" : "Empresa LIMIT 1");

                string Sql = "SELECT Codigo FROM " + TabelaEmpresa;
                using (DbCommand com = this.Comando(Sql, ConexaoDao.getInstance().ConexaoEscritaLeitura()))
                {
                    Int64 codigoEmpresa = 0;
                    Int64 codigoCargo = 0;
                    DbDataReader reader = null;
                    if((reader = com.ExecuteReader()).Read())
                    {
                        codigoEmpresa = reader.GetInt64(reader.GetOrdinal("Codigo"));
                    }
                    reader.Close();


                    // Exactly one of these helpers acts, since they test opposite conditions on
                    // NomeSistema. Each sets numeroCartao and clears com.Parameters, so the later
                    // queries start without @leitura.
                    SistemaTopPortaria(cartao, NomeSistema, ref numeroCartao, com, reader);
                    SistemaPriraRix(cartao, NomeSistema, ref numeroCartao, com, reader);

                    string tabela = (NomeSistema == "PriraRix" ? "PerfilPessoas" : "PerfilAcesso"); 
                    // The profile code is fixed at 3: codigoCargo becomes 3 when that row exists
                    // and stays 0 otherwise.
                    com.CommandText = "SELECT Codigo FROM "+ tabela +" WHERE Codigo = 3";
                    if((reader = com.ExecuteReader()).Read())
                    {
                        codigoCargo = reader.GetInt64(reader.GetOrdinal("Codigo"));
                    }
                    reader.Close();

                    com.CommandText = (NomeSistema == "PriraRix" ? "INSERT INTO [Pessoas] ([CodigoPermissaoAcesso], [ControlaEntradasDia], [QtdEntradasDia], [CodigoPerfil], [CodigoEmpresa], [Cartao], [Nome], [QtdCredito])  VALUES (4, 0, 0, @CodigoPerfilAcesso, @Empresa, @cartao, 'Usuário importado biometria', 0)" : "INSERT INTO [Pessoas] ([CodigoEmpresa], [Cartao], [Nome], [CodigoPerfilAcesso]) VALUES (@Empresa, @Cartao, 'Usuário importado biometria', @CodigoPerfilAcesso)");
                    com.Parameters.Add(this.Parametro("@CodigoPerfilAcesso", codigoCargo));
                    com.Parameters.Add(this.Parametro("@Empresa", codigoEmpresa));

                    // numeroCartao is the value settled by the helper above: the read value itself
                    // for PriraRix, otherwise the NumeroCartao linked to that reading in Cartao.
                    com.Parameters.Add(this.Parametro("@cartao", numeroCartao));

                    if(com.ExecuteNonQuery() > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                    

                }

            }
            catch (SQLiteException ex)
            {
                Console.WriteLine(ex);
                return false;
            }
            
        }

        /// <summary>
        /// Non-PriraRix path: maps the read value to a card number in Cartao and writes the link
        /// row when the reading is not yet registered.
        /// </summary>
        private void SistemaTopPortaria(string cartao, string NomeSistema, ref string numeroCartao, DbCommand com, DbDataReader reader)
        {
            if (NomeSistema != "PriraRix")
            {
                numeroCartao = cartao;
                com.CommandText = "SELECT NumeroCartao FROM Cartao WHERE NumeroLeitura = @leitura";
                com.Parameters.Add(Parametro("@leitura", cartao));

                // A reading that is already registered keeps its stored NumeroCartao, and nothing
                // is inserted.
                using (reader = com.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        numeroCartao = reader.GetString(reader.GetOrdinal("NumeroCartao"));                             
                    }
                    else
                    {
                        reader.Close();

                        // The reading is unknown, so this checks whether the same text is already
                        // used as a card number; @leitura is still bound from the query above.
                        com.CommandText = "SELECT NumeroCartao FROM Cartao WHERE NumeroCartao = @leitura";
                        using (reader = com.ExecuteReader())
                        {
                            if(reader.Read())
                            {
                                reader.Close();
                                com.Parameters.Clear();
                                // On a clash the new number is the largest numeric NumeroCartao
                                // plus one. Example: cartao "1234" is not a known reading but
                                // exists as a number, and the highest number is 5000, so the
                                // result is "5001". Without a clash numeroCartao stays equal to
                                // cartao.
                                com.CommandText = "SELECT (max(cast(NumeroCartao as bigint)) + 1) as numeroCartao FROM Cartao";
                                using (reader = com.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        numeroCartao = reader.GetValue(reader.GetOrdinal("NumeroCartao")).ToString();
                                    }
                                    reader.Close();
                                }

                            }
                        }
                        // A separate command on the shared connection stores the link, for example
                        // NumeroCartao "5001" with NumeroLeitura "1234". Later reads of 1234 then
                        // take the first branch.
                        using (DbCommand cm = this.Comando("INSERT INTO Cartao(NumeroCartao, NumeroLeitura) VALUES (@NumeroCartao, @cartao)", ConexaoDao.getInstance().ConexaoEscritaLeitura()))
                        {
                            cm.Parameters.Add(Parametro("@NumeroCartao", numeroCartao));
                            cm.Parameters.Add(Parametro("@cartao", cartao));

                            cm.ExecuteNonQuery();
                        }
                        
                    }
                }
                com.Parameters.Clear();
            }
        }

        /// <summary>
        /// PriraRix path: numeroCartao starts as cartao and is replaced by the stored
        /// Pessoas.Cartao only when a matching person exists; no Cartao table row is written.
        /// </summary>
        private void SistemaPriraRix(string cartao, string NomeSistema, ref string numeroCartao, DbCommand com, DbDataReader reader)
        {
            if (NomeSistema == "PriraRix")
            {
                numeroCartao = cartao;
                com.CommandText = "SELECT Cartao FROM Pessoas WHERE Cartao = @leitura";
                com.Parameters.Add(Parametro("@leitura", cartao));

                using (reader = com.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        numeroCartao = reader.GetString(reader.GetOrdinal("Cartao"));
                    }
                }
                reader.Close();
                com.Parameters.Clear();
            }
        }

        //Método responsável para testar a conexão do usuário.
        public bool TestarConexao(string local, string nomeBanco, string usuario, string senha, ref int erroConexao)
        {
            try
            {
                // Opens a connection through Conexao and disposes it on exit. A null result
                // (missing file or SQLiteException) gives false, with erroConexao set only in the
                // exception case; other failures are rethrown as a plain Exception carrying just
                // the message.
                using (SQLiteConnection Conn = (SQLiteConnection)Conexao(local, nomeBanco, usuario, senha, ref erroConexao))
                {
                    if (Conn != null && Conn.State == System.Data.ConnectionState.Open)
                    {
                        return true;
                    }
                    return false;
                }


            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Rewrites a T-SQL style TOP n into a trailing LIMIT n by splitting on single spaces. For
        /// example, "SELECT TOP 5 Nome FROM Pessoas" becomes "SELECT Nome FROM Pessoas  LIMIT 5",
        /// with the double space coming from the space kept after each word.
        /// </summary>
        public string Limite(string query)
        {
            try
            {
                string retorno = "";
                string[] valores = query.Split(' ');
                int limite = 0;
                for (int i = 0; i < valores.Count(); i++)
                {
                    // The match ignores case, and the token right after TOP is consumed as the
                    // limit; if TOP appears more than once, the last one wins.
                    if (valores[i].ToLower().Equals("top"))
                    {
                        i++;
                        limite = Convert.ToInt32(valores[i]);
                    }
                    else
                    {
                        retorno += valores[i] + " ";
                    }
                }
                // A query without TOP, or with TOP 0, gets no LIMIT, but its words are still
                // rebuilt with a trailing space.
                if (limite > 0)
                {
                    retorno += " LIMIT " + limite;
                }
                return retorno;
            }
            catch (Exception)
            {            
                // If the token after TOP is not a number, or TOP is the last word, the exception
                // lands here and the query is returned unchanged.
                return query;
            }
        }
                
    }

    
}

/*
 * Wraps a SqlConnection. The four-argument constructor builds its connection string from server,
 * database, user and password, and uses Windows integrated security when user and password are
 * both empty. Callers reach the connection through Gconection and release it with Dispose.
 * testaConexao applies the same rules to a separate temporary connection to check whether the
 * given settings can open.
 */
using System;
using System.Data.SqlClient;

namespace AlneRia.DA
{
    class Conexao : IDisposable
    {
        private SqlConnection gconection;
        public Conexao(String servidor , String banco, String usuario, String senha)
        {
            gconection = new SqlConnection();
            SqlConnectionStringBuilder construtor = new SqlConnectionStringBuilder();
            construtor.DataSource = servidor ?? "";
            construtor.InitialCatalog = banco ?? "";
            // A null user or password does not equal "", so it goes to the credentials branch,
            // where ?? turns it into an empty string.
            if (usuario == "" && senha == "")
                construtor.IntegratedSecurity = true;
            else
            {
                construtor.UserID = usuario ?? "";
                construtor.Password = senha ?? "";
            }
            gconection.ConnectionString = construtor.ConnectionString;
        }
        /// <summary>
        /// Leaves the connection string unset and ignores its argument, so ConnectionString must be
        /// set through Gconection before opening.
        /// </summary>
        public Conexao(String teste)
        {
            gconection = new SqlConnection();
        }
        public bool testaConexao(String servidor, String banco, String usuario, String senha)
        {
            try
            {
                SqlConnection tmpConexao = new SqlConnection();
                SqlConnectionStringBuilder construtor = new SqlConnectionStringBuilder();
                construtor.DataSource = servidor ?? "";
                construtor.InitialCatalog = banco ?? "";
                if (senha.Equals("") && usuario.Equals(""))
                    construtor.IntegratedSecurity = true;
                else
                {
                    construtor.UserID = usuario;
                    construtor.Password = senha;
                }
                // Limits each open attempt to seven seconds.
                construtor.ConnectTimeout = 7;
                tmpConexao.ConnectionString = construtor.ConnectionString;
                // When Open fails, it throws instead of returning false, and the catch below
                // rethrows that exception to the caller.
                tmpConexao.Open();
                if (tmpConexao.State == System.Data.ConnectionState.Open)
                {
                    tmpConexao.Close();
                    GC.KeepAlive(tmpConexao);
                    return true;
                }
                else
                    return false;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public SqlConnection Gconection
        {
            get { return gconection; }
        }
        public void Dispose()
        {
            try
            {
                gconection.Dispose();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Runs when the object is disposed through IDisposable, as in a using block; it disposes
        /// the connection and then calls the public Dispose, which disposes it again.
        /// </summary>
        void IDisposable.Dispose()
        {
            gconection.Dispose();
            Dispose();
        }
    }
}

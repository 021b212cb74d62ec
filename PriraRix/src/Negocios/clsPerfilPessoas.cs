/*
 * Reads and writes rows of the PerfilPessoas table (Codigo, Descricao) through the AcessoBanco
 * base class. Each method sets the inherited QuerySQL and then calls ExecuteNonQuery or
 * ExecuteReader, so a single instance should not run two queries at the same time. Read methods
 * map each row into a new clsPerfilPessoas using ValidarDadoInt and ValidarDadoString. Errors are
 * logged through Utils.Erro and then either rethrown as a new Exception with a Portuguese message
 * or turned into a null or false result, depending on the method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrasaRa.DA;
using System.Data.Common;
using System.Data.SqlClient;

namespace PriraRix.Negocios
{
    public class clsPerfilPessoas : AcessoBanco
    {       
        /// <summary>
        /// Maps to the Codigo column; Atualizar uses it in the WHERE clause to choose the row to
        /// update.
        /// </summary>
        private Int32 codigo;

        public Int32 Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }
        /// <summary>
        /// Maps to the Descricao column; it is the only value bound as a parameter on insert and
        /// update.
        /// </summary>
        private String descricao;

        public String Descricao
        {
            get { return descricao; }
            set { descricao = value; }
        }

        #region publicbool Adicionar(object objeto)
        //Insere o perfil na tabela PerfilPessoas
        public bool Adicionar(object objeto)
        {
            // The argument must be a clsPerfilPessoas; any other type throws InvalidCastException
            // before the try block is entered.
            clsPerfilPessoas perfil = (clsPerfilPessoas)objeto;
            try
            {
                // Only @Descricao is bound below, so the Codigo column receives no value from this
                // method.
                QuerySQL = MontarInsert("PerfilPessoas", "Codigo");

                List<DbParameter> Lista = new List<DbParameter>();
                Lista.Add(ConexaoDao.getInstance().Provedor.Parametro("@Descricao", perfil.descricao));

                // Returns true only when the insert reports at least one affected row.
                if (ExecuteNonQuery(QuerySQL, Lista) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The duplicate-description message is matched by exact text and rethrown with
                // that same text, so callers can show it. Any other error is logged and replaced
                // by a generic message.
                if(!ex.Message.Equals("Já existe um perfil cadastrado com esta descrição")){
                    Utils.Erro("INSERT INTO PerfilPessoas values(" + perfil.descricao + ")", ex.Message, "clsPerfilPessoa Incluir(clsPerfilPessoa pf");
                    throw new Exception("Os dados em Perfil de Pessoas contém erros");
                }else{
                    throw new Exception(ex.Message);
                }
            }
        }
        #endregion


        #region public bool Atualizar(object objeto)
        public bool Atualizar(object objeto)
        {

            // Any argument that is not a clsPerfilPessoas throws InvalidCastException outside the
            // try block.
            clsPerfilPessoas perfil = (clsPerfilPessoas)objeto;
            try
            {
                // The WHERE clause is built by concatenating the integer Codigo. For example,
                // codigo 7 gives "Codigo = 7", so the row to change is picked by the instance's
                // Codigo field.
                QuerySQL = MontarUpdate("PerfilPessoas", "Codigo = " + perfil.codigo, "Codigo");

                if (ExecuteNonQuery(QuerySQL, new List<DbParameter>() { ConexaoDao.getInstance().Provedor.Parametro("Descricao", perfil.descricao) }) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // This uses the same exact-text check for a duplicate description as Adicionar.
                // Only other errors are logged and given the generic update message.
                if(!ex.Message.Equals("Já existe um perfil cadastrado com esta descrição"))
                 {
                     Utils.Erro("Update perfilpessoa set descricao = " +
                     perfil.descricao + " where codigo = " + perfil.codigo, ex.Message,
                     "clsPerfilPessoas alterar(clsPerfilPessoas perfil)");
                     throw new Exception("Não foi possível atualizar a tabela Perfil de Pessoas");
                 }else{
                    throw new Exception(ex.Message);    
                 }
            }
            
        }
        #endregion

        #region public object Consultar()
        /// <summary>
        /// The list is returned as object, so callers have to cast it to
        /// List&lt;clsPerfilPessoas&gt;. On any error the method logs it and returns null instead
        /// of throwing.
        /// </summary>
        public object Consultar()
        {
            try
            {
                QuerySQL = "SELECT * FROM PerfilPessoas";

                using (DbDataReader reader = ExecuteReader(QuerySQL))
                {
                    List<clsPerfilPessoas> Listperfil = new List<clsPerfilPessoas>();
                    while (reader.Read())
                    {
                        clsPerfilPessoas perfil = new clsPerfilPessoas();

                        perfil.codigo = ValidarDadoInt(reader["Codigo"]);
                        perfil.descricao = ValidarDadoString(reader["Descricao"]);

                        Listperfil.Add(perfil);
                    }

                    // ToList makes a second list with the same elements before the reader is
                    // disposed.
                    return Listperfil.ToList();
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("Select * from perfilPessoas ", ex.Message, "clsPerfilPessoas List<clsPerfilPessoas> consulta()");
                return null;
            }
        }
        #endregion

        #region public bool Excluir(int codigo)
        /// <summary>
        /// This returns false when no row has the given Codigo, so deleting a code that does not
        /// exist is not an error.
        /// </summary>
        public bool Excluir(int codigo)
        {
            try
            {
                QuerySQL = "DELETE FROM PerfilPessoas WHERE Codigo = " + codigo;

                if (ExecuteNonQuery(QuerySQL, null) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // A driver message containing "conflict" or "failed" after its first character is
                // reported as the profile still being used in the people registry. That case skips
                // logging, and the original message is dropped.
                if (ex.Message.IndexOf("conflict") > 0 || ex.Message.IndexOf("failed") > 0)
                    throw new Exception("O registro selecionado está \nsendo utilizado no cadastro de pessoas.");

                Utils.Erro("Delete from perfilPessoas where codigo = " + codigo, ex.Message,
                          "clsPerfilPessoas Excluir(int codigo)");
                throw new Exception("Não foi possível excluir o perfil. " + ex.Message);
            }
        }
        #endregion

        #region public clsPerfilPessoas consulta(string descricao)
        /// <summary>
        /// The method returns a new empty instance (Codigo 0, Descricao null) when no row matches
        /// and null on error, so callers must check both cases. Only the first matching row is
        /// read.
        /// </summary>
        public clsPerfilPessoas consulta(String descricao)
        {
            try
            {
                clsPerfilPessoas perfil = new clsPerfilPessoas();

                // A null descricao becomes an empty string, and single quotes are doubled. For
                // example, O'Neil becomes 'O''Neil' in the SQL literal.
                QuerySQL = "SELECT Codigo, Descricao FROM PerfilPessoas WHERE Descricao = '" + (descricao ?? "").Replace("'", "''") + "'";

                using (DbDataReader reader = ExecuteReader(QuerySQL))
                {
                    if (reader.Read())
                    {
                        perfil.codigo = ValidarDadoInt(reader["Codigo"]);
                        perfil.descricao = ValidarDadoString(reader["Descricao"]);
                    }
                }

                return perfil;
            }
            catch (Exception ex)
            {
                Utils.Erro("Select * from perfilPessoas where descricao = " + descricao,
                            ex.Message, "clsPerfilPessoas Consulta(string  descricao)");
                return null;
            }
        }
        #endregion

        #region public clsPerfilPessoas consulta(int codigo)
        /// <summary>
        /// Like the description lookup, this returns an instance with Codigo 0 when the code is not
        /// found and null when the query fails.
        /// </summary>
        public clsPerfilPessoas consulta(int codigo)
        {
            try
            {
                clsPerfilPessoas perfil = new clsPerfilPessoas();

                QuerySQL = "SELECT Codigo, Descricao FROM PerfilPessoas WHERE Codigo = " + codigo;

                using (DbDataReader reader = ExecuteReader(QuerySQL))
                {
                    if (reader.Read())
                    {
                        perfil.codigo = ValidarDadoInt(reader["Codigo"]);
                        perfil.descricao = ValidarDadoString(reader["Descricao"]);
                    }
                }

                return perfil;
            }
            catch (Exception ex)
            {
                Utils.Erro("Select * from perfilPessoas where codigo = " + codigo, ex.Message,
                           "clsPerfilPessoas consulta(int Codigo)");
                return null;
            }
        }
        #endregion


        #region public object Consultando(string descricao)
        /// <summary>
        /// This matches descricao as a substring using LIKE '%…%', so an empty or null argument
        /// matches every row. Unlike Consultar, a failure here is rethrown rather than returned as
        /// null.
        /// </summary>
        public object consultando(string descricao)
        {
            try
            {
                QuerySQL = "SELECT Codigo, Descricao FROM PerfilPessoas WHERE Descricao LIKE '%" + (descricao ?? "").Replace("'", "''") + "%'";

                List<clsPerfilPessoas> Listperfil = new List<clsPerfilPessoas>();
                using (DbDataReader reader = ExecuteReader(QuerySQL))
                {
                    
                    while (reader.Read())
                    {
                        clsPerfilPessoas perfil = new clsPerfilPessoas();
                        perfil.codigo = ValidarDadoInt(reader["Codigo"]);
                        perfil.descricao = ValidarDadoString(reader["Descricao"]);

                        Listperfil.Add(perfil);
                    }
                }
                // The projection to anonymous { codigo, descricao } objects means callers can only
                // reach the fields by data binding or reflection, not by a typed cast.
                var item = from lp in Listperfil
                select new { lp.codigo, lp.descricao };

                return item.ToList();
            }
            
            catch (Exception ex)
            {
                Utils.Erro("Select perfilPessoas",ex.Message,"clsPerfilPessoas object Consultando(string descricao)");
                throw new Exception("Não foi possível consultar a tabela PerfilPessoas");
            }
        }
        #endregion

        #region public bool VerificaDescricao (string descricao)
        public bool VerificaDescricao(string descricao)
        {
            try
            {
                // The description is trimmed before it is compared, so " Admin " finds "Admin". A
                // null argument throws here, and the catch block turns that into the generic
                // failure message.
                QuerySQL = "SELECT Count(*) FROM PerfilPessoas WHERE Descricao = '" + descricao.Trim().Replace("'", "''") + "'";
                
                using (DbDataReader reader = ExecuteReader(QuerySQL))
                {
                    if (reader.Read())
                    {
                        // A count of one or more means the description is already taken. If the
                        // reader returns no row, the method returns false.
                        if (ValidarDadoInt(reader.GetValue(0)) > 0)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Utils.Erro("Select * from PerfilPessoas"+this.descricao, ex.Message, ex.StackTrace);
                throw new Exception("Falha ao Consultar Pessoa.");
            }
        }
        #endregion

        #region lista
        /// <summary>
        /// OrdemAsc only chooses the sort direction on Descricao. The result uses the same
        /// anonymous { codigo, descricao } projection as consultando.
        /// </summary>
        public object ListaPerfil(bool OrdemAsc)
        {
            try
            {
                if (OrdemAsc)
                {
                    QuerySQL = "SELECT * FROM PerfilPessoas ORDER BY Descricao ASC";
                }
                else
                {
                    QuerySQL = "SELECT * FROM PerfilPessoas ORDER BY Descricao DESC";
                }

                List<clsPerfilPessoas> Listperfil = new List<clsPerfilPessoas>();

                using (DbDataReader reader = ExecuteReader(QuerySQL))
                {

                    while (reader.Read())
                    {
                        clsPerfilPessoas perfil = new clsPerfilPessoas();
                        perfil.codigo = ValidarDadoInt(reader["Codigo"]);
                        perfil.descricao = ValidarDadoString(reader["Descricao"]);

                        Listperfil.Add(perfil);
                    }
                }

                var item = from lp in Listperfil
                           select new { lp.codigo, lp.descricao };

                return item.ToList();
            }
            catch (Exception ex)
            {
                Utils.Erro("Select * from PerfilPessoas"+descricao, ex.Message, ex.StackTrace);
                throw new Exception("Falha ao Consultar Pessoa.");
            }
        }
        #endregion
    }
}

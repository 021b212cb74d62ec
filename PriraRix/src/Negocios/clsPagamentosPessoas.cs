/*
 * Reads and writes rows of the PagamentosPessoas table, one payment per object, using the query
 * helpers and the shared QuerySQL text inherited from AcessoBanco. Insert and update send the
 * property values as named parameters built by ConexaoDao.getInstance().Provedor. Delete and the
 * two lookups write the integer key straight into the SQL text. Both lookups rearrange the stored
 * DataHora characters into a slash-separated form before returning them. On failure most methods
 * log a readable copy of the statement through Utils.Erro, then either return false or rethrow a
 * generic exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BrasaRa.DA;
using BrasaRa;
using System.Data.Common;

namespace PriraRix.Negocios
{
    /// <summary>
    /// An instance is both the data record and the gateway: Adicionar and Atualizar take the record
    /// to save as an argument instead of using this, so any instance can persist any other.
    /// </summary>
    public class clsPagamentosPessoas : AcessoBanco
    {

        #region Propriedades
        /// <summary>
        /// Primary key of the row; Atualizar and Excluir pick their target row by it, and Adicionar
        /// sends no parameter for it.
        /// </summary>
        private int codigo;
        public int Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }

        private int codPessoa;
        public int CodigoPessoa
        {
            get { return codPessoa; }
            set { codPessoa = value; }
        }
        private decimal valor;
        public decimal Valor
        {
            get { return valor; }
            set { valor = value; }
        }

        /// <summary>
        /// Written to the database exactly as set, but after consultar or Consultar it holds the
        /// rearranged text described there, so a loaded object carries a different format than the
        /// stored column.
        /// </summary>
        private String datahora;
        public String DataHora
        {
            get { return datahora; }
            set { datahora = value; }
        }

        private String observacao;
        public String Observacao
        {
            get { return observacao; }
            set { observacao = value; }
        }

        private bool permitirSalvar;
        public bool PermitirSalvar
        {
            get { return permitirSalvar; }
            set { permitirSalvar = value; }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Returns true when at least one row was inserted; any database error inside the try is
        /// logged and turned into false, so callers cannot tell a failure from zero rows.
        /// </summary>
        public bool Adicionar(object objeto)
        {
            // This cast sits outside the try, so an argument of another type throws
            // InvalidCastException to the caller instead of being logged.
            clsPagamentosPessoas pag = (clsPagamentosPessoas)objeto;

            try
            {
                QuerySQL = MontarInsert("PagamentosPessoas", "Codigo");
                List<DbParameter> lstParam = new List<DbParameter>();
                lstParam.Add(ConexaoDao.getInstance().Provedor.Parametro("@CodigoPessoa", pag.CodigoPessoa));
                lstParam.Add(ConexaoDao.getInstance().Provedor.Parametro("@DataHora", pag.DataHora));
                lstParam.Add(ConexaoDao.getInstance().Provedor.Parametro("@Valor", pag.Valor));
                lstParam.Add(ConexaoDao.getInstance().Provedor.Parametro("@Observacao", pag.Observacao));

                if (ExecuteNonQuery(QuerySQL, lstParam) > 0)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                // The text built here is only handed to Utils.Erro as a log aid, with the values
                // spliced in; it is never executed.
                StringBuilder sql = new StringBuilder();
                sql.Append("INSERT INTO Marcacoes(CodigoPessoa, Valor, DataHora, Observacao)");
                sql.Append(" Values(" + pag.CodigoPessoa + ", " + pag.Valor + ", " + pag.DataHora + ", '" + pag.Observacao + "',)");
                Utils.Erro(sql.ToString(), ex.Message, "Inserir(clsPagamentosPessoas Pag)");
                return false;
            }

        }

        /// <summary>
        /// The WHERE clause uses pag.Codigo, the record passed in, not this instance; when no row
        /// matches, ExecuteNonQuery returns 0 and the method returns false.
        /// </summary>
        public bool Atualizar(object objeto)
        {

            clsPagamentosPessoas pag = (clsPagamentosPessoas)objeto;
            try
            {
                QuerySQL = MontarUpdate("PagamentosPessoas", "Codigo = " + pag.Codigo, "Codigo");

                List<DbParameter> lstParam = new List<DbParameter>();
                lstParam.Add(ConexaoDao.getInstance().Provedor.Parametro("@CodigoPessoa", pag.CodigoPessoa));
                lstParam.Add(ConexaoDao.getInstance().Provedor.Parametro("@Valor", pag.Valor));
                lstParam.Add(ConexaoDao.getInstance().Provedor.Parametro("@DataHora", pag.DataHora));
                lstParam.Add(ConexaoDao.getInstance().Provedor.Parametro("@Observacao", pag.Observacao));

                if (ExecuteNonQuery(QuerySQL, lstParam) > 0)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                // Log-only statement, not executed; the method then reports the failure as false.
                StringBuilder sql = new StringBuilder();
                sql.Append("Update PagamentosPessoas set CodigoPessoa = " + pag.CodigoPessoa +
                    ", Valor = " + pag.Valor + ", DataHora = " + pag.DataHora + ", Observacao = '" + pag.Observacao + "'");
                sql.Append(" WHERE Codigo = " + this.Codigo);
                Utils.Erro(sql.ToString(), ex.Message, "editar(clsPagamentosPessoas Pag)");
                return false;
            }



        }

        /// <summary>
        /// Deletes by primary key; returns false both when no row has that key and, after logging,
        /// when the delete throws.
        /// </summary>
        public bool Excluir(int codigo)
        {

            try
            {
                QuerySQL = "DELETE FROM PagamentosPessoas WHERE Codigo = " + codigo;
                if (ExecuteNonQuery(QuerySQL, null) > 0)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("Delete from PagamentosPessoas where Codigo = " + codigo);
                Utils.Erro(sql.ToString(), ex.Message, "excluir(int codigo)");
                return false;
            }

        }

        /// <summary>
        /// Removes every payment of one person at once. Unlike Excluir there is no try/catch, so a
        /// database error reaches the caller; a person with no payments gives false.
        /// </summary>
        public bool ExcluirPagCodPessoa(int CodigoPessoa)
        {

            QuerySQL = "DELETE FROM PagamentosPessoas WHERE CodigoPessoa = " + CodigoPessoa;
            if (ExecuteNonQuery(QuerySQL, null) > 0)
                return true;

            return false;


        }

        /// <summary>
        /// Loads one payment by key into a new object. When no row matches, the object comes back
        /// with default values (Codigo 0, null strings), so callers must check Codigo rather than
        /// null.
        /// </summary>
        public clsPagamentosPessoas consultar(int codigo)
        {
            clsPagamentosPessoas Pag = new clsPagamentosPessoas();
            try
            {
                QuerySQL = "SELECT * FROM PagamentosPessoas WHERE Codigo = " + codigo;

                using (DbDataReader rd = ExecuteReader(QuerySQL))
                {
                    if (rd.Read())
                    {
                        Pag.Codigo = ValidarDadoInt(rd["Codigo"]);
                        Pag.CodigoPessoa = ValidarDadoInt(rd["CodigoPessoa"]);
                        // GetDecimal throws on a NULL Valor, which lands in the catch block and
                        // surfaces as the generic exception.
                        Pag.Valor = rd.GetDecimal(rd.GetOrdinal("Valor"));
                        // Rearranges characters 6–7, 4–5 and 0–3 of the stored text with slashes:
                        // a stored "12345678" becomes "78/56/1234". Text shorter than 8 characters
                        // makes Substring throw, which is caught and rethrown.
                        Pag.DataHora = ValidarDadoString(rd["DataHora"]).Substring(6, 2) + "/"
                                         + ValidarDadoString(rd["DataHora"]).Substring(4, 2) + "/"
                                         + ValidarDadoString(rd["DataHora"]).Substring(0, 4);
                        Pag.Observacao = ValidarDadoString(rd["Observacao"]);
                    }
                    return Pag;
                }
            }
            catch (Exception ex)
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("Select * From PagamentosPessoas");
                Utils.Erro(sql.ToString(), ex.Message, "consultar()");
                // Unlike the write methods, read failures are rethrown, and the original exception
                // is replaced by a fixed message after logging.
                throw new Exception("Não foi possível consultar as PagamentosPessoas.");
            }



        }

        /// <summary>
        /// Lists all payments of one person as a List of an anonymous type returned through object.
        /// The inner join with Pessoas drops payments whose person row does not exist; a person
        /// with no payments yields an empty list.
        /// </summary>
        public object Consultar(int CodigoPessoa)
        {
            object retorno;
            try
            {

                // Ordering is on the DataHora column as stored, before the reordering done below,
                // so it follows the database's comparison of that stored value.
                QuerySQL = "SELECT pg.CodigoPessoa, pg.Codigo, pg.Valor, pg.DataHora, pg.Observacao "
                             + "FROM PagamentosPessoas pg INNER JOIN Pessoas p ON p.Codigo = pg.CodigoPessoa "
                             + "WHERE pg.CodigoPessoa = " + CodigoPessoa + " ORDER BY pg.DataHora DESC";

                using (DbDataReader rd = ExecuteReader(QuerySQL))
                {
                    List<clsPagamentosPessoas> lstPag = new List<clsPagamentosPessoas>();
                    while (rd.Read())
                    {
                        clsPagamentosPessoas Pag = new clsPagamentosPessoas();
                        Pag.CodigoPessoa = ValidarDadoInt(rd["CodigoPessoa"]);
                        Pag.Codigo = ValidarDadoInt(rd["Codigo"]);
                        // Here the amount passes through Utils.TextBoxMoeda before being stored in
                        // Valor, which consultar does not do.
                        Pag.Valor = Utils.TextBoxMoeda(rd.GetDecimal(rd.GetOrdinal("Valor")));
                        Pag.DataHora = ValidarDadoString(rd["DataHora"]).Substring(6, 2) + "/"
                                        + ValidarDadoString(rd["DataHora"]).Substring(4, 2) + "/"
                                        + ValidarDadoString(rd["DataHora"]).Substring(0, 4);
                        Pag.Observacao = ValidarDadoString(rd["Observacao"]);
                        lstPag.Add(Pag);
                    }

                    // Projects to an anonymous type with just the five data properties, so the
                    // result exposes only those and none of the inherited members.
                    var select = from pag in lstPag
                                 select new
                                 {
                                     Codigo = pag.Codigo,
                                     CodigoPessoa = pag.CodigoPessoa,
                                     Valor = pag.Valor,
                                     DataHora = pag.DataHora,
                                     Observacao = pag.Observacao
                                 };
                    retorno = select.ToList();
                }
            }
            catch (Exception ex)
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("Select * From PagamentosPessoas");
                Utils.Erro(sql.ToString(), ex.Message, "consultar()");
                throw new Exception("Não foi possível consultar as PagamentosPessoas.");
            }
            return retorno;

        }

        #endregion


    }
}

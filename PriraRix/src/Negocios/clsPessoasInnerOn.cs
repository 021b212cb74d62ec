/*
 * Keeps the PessoasInnerOn table, which links card numbers to device numbers (NumeroInner),
 * through the AcessoBanco base class. Adicionar inserts a pair only after a count query shows it
 * is absent. MostrarPessoasInner lists the cards for one device. The three DeletePessoasInner
 * overloads delete by device, by card, or by both. Apart from MostrarPessoasInner, failures are
 * logged through Utils.Erro and returned as false instead of being thrown.
 */
using System;
using System.Collections.Generic;
using BrasaRa.DA;
using System.Data.Common;

namespace PriraRix.Negocios
{
    public class clsPessoasInnerOn:AcessoBanco
    {

        /// <summary>
        /// Maps to the Cartao column; it is always quoted as a string literal in the WHERE clauses.
        /// </summary>
        private string cartao;

        public string Cartao
        {
            get { return cartao; }
            set { cartao = value; }
        }

        /// <summary>
        /// Maps to the NumeroInner column; it is concatenated into queries as an integer.
        /// </summary>
        private int numInner;

        public int NumInner
        {
            get { return numInner; }
            set { numInner = value; }
        }


        /// <summary>
        /// Adding a pair that already exists returns true without inserting, so calling this twice
        /// with the same card and device gives one row. Any exception, including a failed cast of
        /// objeto, is logged and returns false.
        /// </summary>
        public bool Adicionar(object objeto)
        {
            clsPessoasInnerOn pInner = (clsPessoasInnerOn)objeto;
            try
            {
                //Verifica se o registro já existe na tablea
                
                QuerySQL = "SELECT Count(*) FROM PessoasInnerOn WHERE NumeroInner = " + pInner.NumInner 
                            + " AND Cartao = '" + (pInner.Cartao ?? "").Replace("'", "''") + "'";
                int qResult = 0;
                using (DbDataReader reader = ExecuteReader(QuerySQL))
                {
                    if(reader.Read())
                    {
                        qResult = ValidarDadoInt(reader.GetValue(0));
                    }
                }
                
                // The insert runs only when the count is 0. If the reader returns no row, qResult
                // stays 0 and the insert is tried.
                if(qResult == 0)
                {
                    QuerySQL = MontarInsert("PessoasInnerOn", "");
                 
                    List<DbParameter> Lista = new List<DbParameter>();

                    Lista.Add(ConexaoDao.getInstance().Provedor.Parametro("@Cartao", pInner.Cartao));
                    Lista.Add(ConexaoDao.getInstance().Provedor.Parametro("@NumeroInner", pInner.NumInner));
                    // When the insert affects no rows, this returns false and nothing is logged.
                    if (ExecuteNonQuery(QuerySQL, Lista) > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }else{
                    return true;    
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("INSERT INTO values(" + pInner.NumInner + "," + pInner.Cartao + ")", ex.Message, ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// There is no try/catch here, so database errors reach the caller. A device with no linked
        /// cards gives an empty list, not null.
        /// </summary>
        public List<clsPessoasInnerOn> MostrarPessoasInner(int NumeroInner)
        {
            List<clsPessoasInnerOn> listPessoaInner = new List<clsPessoasInnerOn>();

            QuerySQL = "SELECT NumeroInner, Cartao FROM PessoasInnerOn" +
                " WHERE NumeroInner = " + NumeroInner;

            using (DbDataReader reader = ExecuteReader(QuerySQL))
            {
                while (reader.Read())
                {
                    clsPessoasInnerOn pInner = new clsPessoasInnerOn();
                    pInner.NumInner = ValidarDadoInt(reader["NumeroInner"]);
                    pInner.Cartao = ValidarDadoString(reader["Cartao"]);

                    listPessoaInner.Add(pInner);
                }
            }
            return listPessoaInner;
        }

        /// <summary>
        /// Only Pe.NumInner is used, so this removes every card linked to that device whatever
        /// Pe.Cartao holds. It returns false when the device had no rows.
        /// </summary>
        public bool DeletePessoasInner(clsPessoasInnerOn Pe)
        {
            try
            {
                QuerySQL = "DELETE FROM PessoasInnerOn" +
                    " WHERE NumeroInner = " + Pe.NumInner;

                if (ExecuteNonQuery(QuerySQL,null) > 0)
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
                Utils.Erro(" (" + Pe.NumInner + "," + Pe.Cartao + ")", ex.Message, ex.StackTrace);
                return false;
            }
        }

         /// <summary>
         /// This removes the card from every device it is linked to; a null card is compared as an
         /// empty string.
         /// </summary>
         public bool DeletePessoasInner(string cartao)
        {
            try
            {
                QuerySQL = "DELETE FROM PessoasInnerOn" +
                    " WHERE Cartao = '" + (cartao ?? "").Replace("'", "''") +"'";

                if (ExecuteNonQuery(QuerySQL,null) > 0)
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
                Utils.Erro(" (" + cartao + ")", ex.Message, ex.StackTrace);
                return false;
            }
        }

         /// <summary>
         /// This removes only the single link between the given card and device number, and returns
         /// false when that pair is not stored.
         /// </summary>
         public bool DeletePessoasInner(string cartao, int numero)
         {
             try
             {
                 QuerySQL = "DELETE FROM PessoasInnerOn" +
                     " WHERE Cartao = '" + (cartao ?? "").Replace("'", "''") + "' AND NumeroInner = " + numero;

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
                 Utils.Erro(" (" + cartao + ")", ex.Message, ex.StackTrace);
                 return false;
             }
         }
    }
}

/*
 * Checks whether a card reading already exists in the Cartao table and inserts a card number with
 * its reading, using the query and parameter helpers inherited from AcessoBanco.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data;
using BrasaRa.DA;

namespace CyteZo.BI
{
    class Cartao : AcessoBanco
    {
        public bool ExisteCartao(String cartao)
        {
            // Single quotes in the reading are doubled so the value stays inside the SQL string
            // literal, and a null reading is searched as an empty string.
            QuerySQL = "SELECT COUNT(*) FROM Cartao WHERE NumeroLeitura = '" + (cartao ?? "").Replace("'", "''") + "'";
            using (IDataReader reader = ExecuteReader(QuerySQL))
                if (ValidarDadoInt(reader.GetValue(0)) > 0)
                    return true;
            return false;
        }

        public bool Adicionar(String Cartao,String Leitura)
        {
            QuerySQL = MontarInsert("Cartao","Codigo");
            ListaParametros = new List<DbParameter>();
            ListaParametros.Add(ValidaParString("@NumeroCartao", Cartao, 16));
            ListaParametros.Add(ValidaParString("@NumeroLeitura", Leitura, 16));
            // Success means the insert reported at least one affected row.
            if (ExecuteNonQuery(QuerySQL, ListaParametros) > 0)
                return true;
            return false;
        }
    }
}

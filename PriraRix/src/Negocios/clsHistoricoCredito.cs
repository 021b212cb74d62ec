/*
 * Inserts and deletes rows of the HistoricoCredito table through the AcessoBanco base and its
 * inherited QuerySQL. The properties describe one history entry. Adicionar receives such an entry
 * as an object, binds its six fields as named parameters to the statement built by MontarInsert,
 * and reports whether any row was written. ExcluirHorCodPessoa removes every entry of one person.
 * Unlike the Marcacoes class, Adicionar logs and then throws on failure, and the delete has no
 * handler, so database errors reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrasaRa.DA;
using System.Data.Common;

namespace PriraRix.Negocios
{
    /// <summary>
    /// clsHistoricoCredito - Gerencia a tabela HistoricoCredito
    /// </summary>
    public class clsHistoricoCredito : AcessoBanco
    {
        #region // Atributos

        private int codigo;
        public int Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }

        private int codigoPessoa;
        public int CodigoPessoa
        {
            get { return codigoPessoa; }
            set { codigoPessoa = value; }
        }

        private int codigoOperador;
        public int CodigoOperador
        {
            get { return codigoOperador; }
            set { codigoOperador = value; }
        }

        private string cartao;
        public string Cartao
        {
            get { return cartao; }
            set { cartao = value; }
        }

        private int quantidade;
        public int Quantidade
        {
            get { return quantidade; }
            set { quantidade = value; }
        }

        private string tipoEntrada;
        public string TipoEntrada
        {
            get { return tipoEntrada; }
            set { tipoEntrada = value; }
        }

        private string data;
        public string Data
        {
            get { return data; }
            set { data = value; }
        }
        #endregion

        #region // Metodos

        /// <summary>
        /// Adicionar um Historico ao banco de dados
        /// </summary>
        /// <returns></returns>
        public Boolean Adicionar(Object objeto)
        {
            try
            {
                // The cast is inside the try, so a wrong argument type is logged and rethrown with
                // the generic message below.
                clsHistoricoCredito HR = (clsHistoricoCredito)objeto;
                QuerySQL = MontarInsert("HistoricoCredito", "Codigo");

                List<DbParameter> parans = new List<DbParameter>();

                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@CodigoPessoa", HR.codigoPessoa));
                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@CodigoOperador", HR.codigoOperador));
                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@Cartao", HR.cartao));
                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@Quantidade", HR.quantidade));
                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@TipoEntrada", HR.tipoEntrada));
                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@Data", HR.data));

                // Returns false, not an exception, when the statement runs but affects no rows.
                if (base.ExecuteNonQuery(QuerySQL, parans) > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                Utils.Erro("INSERT INTO HistoricoCredito", ex.Message, ex.StackTrace);
                // The new exception carries only a fixed message; the original error survives only
                // in the Utils.Erro log.
                throw new Exception("Não foi possível Inserir dados no histórico");
            }
        }

        /// <summary>
        /// Exclur todos os historoco do codigo pessoa igual ao cogigo pessoa da venda
        /// </summary>
        /// <param name="CodigoPessoa"></param>
        /// <returns></returns>
        public Boolean ExcluirHorCodPessoa(int CodigoPessoa)
        {
            // Deletes all history rows of this person in one statement; false just means the
            // person had none.
            QuerySQL = "DELETE FROM HistoricoCredito WHERE CodigoPessoa = " + CodigoPessoa;

            if (base.ExecuteNonQuery(QuerySQL, null) > 0)
                return true;
            else
                return false;
        }
        #endregion
    }
}

/*
 * Reads and writes rows of the Marcacoes table through the AcessoBanco base. Each method first
 * builds its statement in the inherited QuerySQL and then runs it. The instance properties hold
 * one access record: Adicionar takes another such record as an object and inserts its fields as
 * named parameters, while Excluir and QtdInners work only from their arguments. getQtdAcessos
 * instead reads this instance's Codigo as a person code, so Codigo must be set before calling it.
 * Failures are passed to Utils.Erro; afterward Adicionar and Excluir return false, QtdInners
 * returns -1 and getQtdAcessos throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using BrasaRa.DA;
using System.Data.Common;

namespace PriraRix.Negocios
{
    /// <summary>
    /// clsMarcacoes - Gerencia a Tabela Marcacoes - (Acessos)
    /// </summary>
    public class clsAcessos : AcessoBanco
    {
        /// <summary>
        /// Row key of the record, yet getQtdAcessos also uses this value as the person code it
        /// counts for, not codigoPessoa.
        /// </summary>
        private int codigo;
        public int Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }

        #region // Atributos

        /// <summary>
        /// Number of the Inner the access came from; QtdInners counts by it and getQtdAcessos joins
        /// it to Inners.Numero.
        /// </summary>
        private int inners;
        public int Inners
        {
            get { return inners; }
            set { inners = value; }
        }

        private int origem;
        public int Origem
        {
            get { return origem; }
            set { origem = value; }
        }

        private int complemento;
        public int Complemento
        {
            get { return complemento; }
            set { complemento = value; }
        }

        private string cartao;
        public string Cartao
        {
            get { return cartao; }
            set { cartao = value; }
        }

        /// <summary>
        /// Kept as text; getQtdAcessos compares the column against today's date written as yyMMdd,
        /// so that filter relies on stored values starting in the same form.
        /// </summary>
        private string datahora;
        public string Datahora
        {
            get { return datahora; }
            set { datahora = value; }
        }

        private int original;
        public int Original
        {
            get { return original; }
            set { original = value; }
        }

        private int codigoPessoa;
        public int CodigoPessoa
        {
            get { return codigoPessoa; }
            set { codigoPessoa = value; }
        }

        #endregion

        #region // Metodos

        /// <summary>
        /// Adicionar um acesso ao Banco de Dados
        /// </summary>
        /// <returns></returns>
        public Boolean Adicionar(Object objeto)
        {
            // The cast sits outside the try, so an argument that is not a clsAcessos throws
            // InvalidCastException to the caller without being logged.
            clsAcessos acessos = (clsAcessos)objeto;
            try
            {
                // The statement comes from the base class's MontarInsert for table Marcacoes with
                // Codigo as the key column; the seven named parameters below supply its values.
                QuerySQL = MontarInsert("Marcacoes", "Codigo");

                List<DbParameter> parans = new List<DbParameter>();

                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@CodigoPessoa", acessos.codigoPessoa));
                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@Inners", acessos.inners));
                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@Origem", acessos.origem));
                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@Complemento", acessos.complemento));
                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@Cartao", acessos.cartao));
                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@DataHora", acessos.datahora));
                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@Original", acessos.original));

                // Success means at least one row was affected; zero rows returns false without
                // logging.
                if (ExecuteNonQuery(QuerySQL, parans) > 0)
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
                // A literal INSERT with the values inlined is rebuilt here only so Utils.Erro can
                // record what failed; it is not executed.
                StringBuilder sql = new StringBuilder();
                sql.Append("INSERT INTO Marcacoes(Inners, Origem, Complemento, Cartao, DataHora, Original)");
                sql.Append(" Values(" + acessos.inners + ", " + acessos.origem + ", " + acessos.complemento + ", '" + acessos.cartao + "', '" + acessos.datahora + "', " + acessos.original + ")");
                Utils.Erro(sql.ToString(), ex.Message, "Inserir(clsMarcacoes M)");
                return false;
            }
        }

        /// <summary>
        /// Excluir uma Marcação
        /// </summary>
        /// <param name="codigo"></param>
        /// <returns></returns>
        public Boolean Excluir(int codigo)
        {
            try
            {
                // Deletes by key; an unknown codigo affects no rows and returns false rather than
                // throwing.
                QuerySQL = "DELETE FROM Marcacoes WHERE Codigo = " + codigo;
                if (base.ExecuteNonQuery(QuerySQL, null) > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("Delete from Marcacoes where Codigo = " + codigo);
                Utils.Erro(sql.ToString(), ex.Message, "excluir(int codigo)");
                return false;
            }
        }

        /// <summary>
        /// Informar quantas vezes a Inner 'Catraca' apareçe na tabela Marcacoes
        /// </summary>
        /// <param name="Catraca">Número da Inner</param>
        /// <returns></returns>
        public int QtdInners(int Catraca)
        {
            try
            {
                // Counts every Marcacoes row for this Inner number, whatever the date or person.
                QuerySQL = "SELECT Count(*) FROM Marcacoes WHERE Inners = " + Catraca;
                using (DbDataReader dbReader = ExecuteReader(QuerySQL))
                {
                    // Count(*) yields a single row whose value ValidarDadoInt converts; the no-row
                    // branch returns 0.
                    if (dbReader.Read())
                        return ValidarDadoInt(dbReader.GetValue(0));
                    else
                        return 0;
                }
            }
            catch (Exception ex)
            {
                // -1 marks failure, distinct from a real count of 0, so callers must test for it.
                Utils.Erro("", ex.Message, ex.StackTrace);
                return -1;
            }
        }

        /// <summary>
        /// Pegar a quantidade de acessos desse cliente nesse dia
        /// </summary>
        /// <returns></returns>
        public int getQtdAcessos()
        {
            try
            {
                Int32 retorno = 0;
                // Counts today's accesses for the person in codigo, taking only rows with
                // Complemento 0 or 6 from Inners whose ControlaEntradas is 1; the inner join drops
                // accesses whose Inner number has no row in Inners.
                QuerySQL = "SELECT Count(*) FROM Marcacoes M INNER JOIN Inners I ON M.Inners = I.Numero WHERE M.DataHora >= '" + DateTime.Now.ToString("yyMMdd") + "' AND M.CodigoPessoa = " + codigo + " AND (M.Complemento = 0 OR M.Complemento = 6) AND I.ControlaEntradas = 1";
                using (DbDataReader reader = base.ExecuteReader(QuerySQL))
                {
                    if (reader.Read())
                        retorno = ValidarDadoInt(reader.GetValue(0));
                    
                    return retorno;
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("Select count(*) from Marcacoes where complemento in(123)", ex.Message, ex.StackTrace);
                // Unlike the other methods this one throws, with a user-facing message and an
                // inner exception tagged PriraRix, so callers see the failure instead of a count.
                throw new Exception("Não foi possível verificar o limite de acesso", new Exception("PriraRix"));
            }
        }
        #endregion
    }
}

/*
 * Stores and persists rows of the Configuracao table: a code, a version string and the
 * QtdTemplatesBio count, plus a fixed connection type and port. Adicionar and Atualizar get their
 * statements from the base MontarInsert and MontarUpdate helpers and bind @Versao and
 * @QtdTemplatesBio as parameters. Consultar loads the first row into a new instance, and Excluir
 * deletes by code. The write methods return true only when at least one row is affected and return
 * false after logging any exception through Utils.Erro, whereas Consultar logs and then throws.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BrasaRa.DA;
using System.Data.Common;

namespace PriraRix.Negocios
{
    public class clsConfiguracao : AcessoBanco
    {
        /// <summary>
        /// Key of the Configuracao row; Atualizar puts it in the update's condition, and Consultar
        /// fills it from the row it reads.
        /// </summary>
        private int codigo;
        private string versao;
        private int qtdTemplatesBio;

        public int Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }

        public string Versao
        {
            get { return versao; }
            set { versao = value; }
        }

        public int QtdTemplatesBio
        {
            get { return qtdTemplatesBio; }
            set { qtdTemplatesBio = value; }
        }

        /// <summary>
        /// Fixed at 2 and exposed read-only through TipoConexao, which has no setter, so no caller
        /// can change it per instance.
        /// </summary>
        const byte _TipoConexao = 02;
        public byte TipoConexao
        {
            get { return _TipoConexao; }
        }

        private const int _Porta = 3570;

        public int Porta
        {
            get { return _Porta; }
        }

        //Método Adicionar
        public bool Adicionar(Object objeto)
        {
            // The cast sits outside the try, so an argument that is not a clsConfiguracao throws
            // InvalidCastException to the caller instead of being logged and turned into false.
            clsConfiguracao C = (clsConfiguracao)objeto;
            try
            {
                QuerySQL = base.MontarInsert("Configuracao", "Codigo");
                List<DbParameter> parans = new List<DbParameter>();

                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@Versao", C.versao));
                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@QtdTemplatesBio", C.qtdTemplatesBio));

                // Success means at least one affected row; zero rows gives false without any
                // logging.
                if (base.ExecuteNonQuery(QuerySQL, parans) > 0)
                {
                    
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                // Assembles a readable statement with the version value inline, which goes to
                // Utils.Erro with the exception message and an operation label.
                StringBuilder querySql = new StringBuilder();

                querySql.Append("INSERT INTO Configuracao(Versao)");
                querySql.Append(" Values(" + C.Versao + ")");

                Utils.Erro(querySql.ToString(), ex.Message, "Inserir(clsConfiguracao C)");
                return false;
            }
        }

        //Método Editar
        public bool Atualizar(Object objeto)
        {
            clsConfiguracao C = (clsConfiguracao)objeto;

            try
            {
                // The row is chosen by C.codigo, so Codigo must already hold an existing key, for
                // example one loaded by Consultar; a code matching no row gives zero affected rows
                // and false.
                QuerySQL = base.MontarUpdate("Configuracao", "Codigo = " + C.codigo, "Codigo");
                
                List<DbParameter> parans = new List<DbParameter>();

                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@Versao", C.versao));
                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@QtdTemplatesBio", C.qtdTemplatesBio));

                if (base.ExecuteNonQuery(QuerySQL, parans) > 0)
                {
                    
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                StringBuilder querySql = new StringBuilder();

                querySql.Append("Update Configuracao set Versao = " + C.Versao);

                querySql.Append(" where Codigo = " + C.Codigo);

                Utils.Erro(querySql.ToString(), ex.Message, "editar(clsConfiguracao C)");
                return false;
            }
        }


        //metodo para consultar as configurações
        public Object Consultar()
        {
            // Created before the query so that an empty table still yields an instance with
            // default values: Codigo 0, Versao null, QtdTemplatesBio 0.
            clsConfiguracao C = new clsConfiguracao();

            try
            {
                QuerySQL = "SELECT Codigo, Versao, QtdTemplatesBio FROM Configuracao";

                using (DbDataReader Confdr = base.ExecuteReader(QuerySQL))
                {
                    // Only the first row is read; the select has no filter or ordering, so with
                    // several rows the database decides which one comes back.
                    if (Confdr.Read())
                    {
                        C.codigo = base.ValidarDadoInt(Confdr["Codigo"]);
                        C.versao = base.ValidarDadoString(Confdr["Versao"]);
                        C.qtdTemplatesBio = base.ValidarDadoInt(Confdr["QtdTemplatesBio"]);
                    }

                    return C;
                }
            }
            catch (Exception ex)
            {
                StringBuilder querysql = new StringBuilder();
                querysql.Append("Select * From Configuracao");
                Utils.Erro(querysql.ToString(), ex.Message, "consultar()");
                // Unlike the write methods, a failure here is logged and then rethrown as a
                // generic exception, so callers must catch it.
                throw new Exception("Não foi possível consultar as configurações.");
            }
        }

        public bool Excluir(int codigo)
        {
            try
            {
                // A code that matches no row gives zero affected rows, so the method returns
                // false.
                QuerySQL = "DELETE FROM Configuracao WHERE Codigo = " + codigo;

                if (base.ExecuteNonQuery(QuerySQL, null) > 0)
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
                StringBuilder querysql = new StringBuilder();
                querysql.Append("Delete from Configuracao where Codigo = " + codigo);

                Utils.Erro(querysql.ToString(), ex.Message, "excluir(int codigo)");
                return false;
            }
        }
    }
}

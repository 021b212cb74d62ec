using System;
using System.Collections.Generic;
using System.Windows;
using System.Data.Common;
using System.Data;


namespace BrasaRa.DA
{
    public abstract class AcessoBanco
    {
        /*A lista de parametros da classe AcessoBanco é uma lista dos objetos de parametros atual das consultas do sistema,
         * independente do banco de dados utilizado.
        */
        public List<DbParameter> ListaParametros;
        
        
        /*Estes métodos a seguir servem para validar os dados antes de passá-los nas querys que compões a inserção no banco de dados.
         * 
         * O provedor é uma instancia do IProvedor, que é gerada de acordo com o tipo de Banco conectado ao sistema.
         * Como toda está classe foi desenvolvida para receber vários tipos de Bancos de dados, é preciso saber o tipo atual desse
         * provedor para realizar essa conexão, que pode que ser do tipo SQLServer ou Sqlite.
         */

        //Por isso, quando são inseridas as strings, o banco requer que seja montada a string e o parametro.
        public DbParameter ValidaParString(string ParametroName, string conteudo, int tamanho)
        {
            
            DbParameter retorno = ConexaoDao.getInstance().Provedor.Parametro(ParametroName, conteudo);
            retorno.Size = tamanho;
            if (conteudo == null)
            {
                retorno.Value = "";
            }
            else
            {
                retorno.Value = conteudo;
            }
            return retorno;
        }

        //Se a expressão do lado de parâmetros são diferentes para cada Banco de Dados utilizado. Por isso a condição de IProvedor.
        public DbParameter ValidaParInteiro(string ParametroName, int conteudo)
        {
            DbParameter retorno = ConexaoDao.getInstance().Provedor.Parametro(ParametroName, conteudo);
             if (conteudo == int.MinValue)
             {
                 retorno.Value = DBNull.Value;
             }
             else
             {
                 retorno.Value = conteudo;
             }
            return retorno;
        }

       //Para inserir dados do tipo Decimal, também é necessario montar os parâmetros separadamente.
        protected DbParameter ValidaParDecimal(string ParametroName, object conteudo)
        {
            DbParameter retorno = ConexaoDao.getInstance().Provedor.Parametro(ParametroName, conteudo);

            return retorno;
        }

        //Parametros do tipo booleano.
        public DbParameter ValidaParBIT(string ParametroName, bool conteudo)
        {
            DbParameter retorno = ConexaoDao.getInstance().Provedor.Parametro(ParametroName, conteudo);
                retorno.DbType = DbType.Boolean;
                retorno.Value = conteudo;
            return retorno;
        }

        //Parametros do tipo SmallInt.
        public DbParameter ValidaParSmallInt(string ParametroName, int conteudo)
        {
            DbParameter retorno = ConexaoDao.getInstance().Provedor.Parametro(ParametroName, conteudo);

                retorno.DbType = DbType.Int16;
                if (conteudo == short.MinValue)
                {
                    retorno.Value = DBNull.Value;
                }
                else
                {
                    retorno.Value = conteudo;
                }
            return retorno;
        }

        //Parametros do tipo DateTime.
        public DbParameter ValidaParData(string ParametroName, DateTime conteudo)
        {
            DbParameter retorno = ConexaoDao.getInstance().Provedor.Parametro(ParametroName, conteudo);

            
                retorno.DbType = DbType.DateTime;
                if (conteudo == DateTime.MinValue)
                {
                    retorno.Value = DBNull.Value;
                }
                else
                {
                    retorno.Value = conteudo;
                }
            
            return retorno;
        }

        //Parametros do tipo Time.
        public DbParameter ValidaParTime(string ParametroName, TimeSpan conteudo)
        {
            DbParameter retorno = ConexaoDao.getInstance().Provedor.Parametro(ParametroName, conteudo);


            retorno.DbType = DbType.Time;
            if (conteudo == TimeSpan.MinValue)
            {
                retorno.Value = DBNull.Value;
            }
            else
            {
                retorno.Value = conteudo;
            }

            return retorno;
        }

        //Parametros do tipo array de bytes (ou até mesmo Imagens).
        public DbParameter ValidaParImage(string ParametroName, byte[] conteudo)
        {
            DbParameter retorno = ConexaoDao.getInstance().Provedor.Parametro(ParametroName, conteudo);

            
                retorno.DbType = DbType.Binary;
                if (conteudo == null)
                {
                    retorno.Value = DBNull.Value;
                }
                else
                {
                    retorno.Value = conteudo;
                }
            
            return retorno;
        }

        //Verifica a existencia de um dado no banco de dados, no qual só é retornado Verdadeiro ou Falso.
        public bool VerificaExistencia(string sql)
        {

            try
            {
                using (DbCommand com = ConexaoDao.getInstance().Provedor.Comando(sql, ConexaoDao.getInstance().ConexaoEscritaLeitura()))
                {
                   using (DbDataReader Reader = com.ExecuteReader())
                   {
                       return Reader.Read();
                   }
                }
               
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /* Para fazer uma transação com o Banco de Dados, é necessario passar o ponteiro da conexão para executar a mesma
        * instrução. Caso não tenha uma conexão em separado, o Banco de Dados pode utilizar a mesma conexão para fazer diferentes
        * transações. Apartir disso, é necessario criar uma transação seja SQlite ou sql server:
        */
        public DbTransaction IniciarTransacao()
        {
            try
            {
                DbTransaction Ts = null;
                
                if (ConexaoDao.getInstance().Provedor.PermiteTransacao())
                {
                    if (ConexaoDao.getInstance().ConexaoEscritaLeitura().State != System.Data.ConnectionState.Open)
                    {
                        ConexaoDao.getInstance().ConexaoEscritaLeitura().Open();
                    }

                    Ts = ConexaoDao.getInstance().ConexaoEscritaLeitura().BeginTransaction();
                }

                return Ts;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string ValidarDadoString(object valor)
        {
            if (!(valor is DBNull))
            {
                return valor.ToString();
            }
            else
            {
                return "";
            }
        }

        public byte[] ValidarDadoArrayByte(object valor)
        {
            if (!(valor is DBNull))
            {
                return (byte[])valor;
            }
            else
            {
                return null;
            }
        }

        public int ValidarDadoInt(object valor)
        {
            if (!(valor is DBNull))
            {
                return int.Parse(valor.ToString());
            }
            else
            {
                return 0;
            }
        }

        public bool ValidarDadoBool(object valor)
        {
            if (!(valor is DBNull))
            {
                return Convert.ToBoolean(valor);
            }
            else
            {
                return false;
            }
        }

        public DateTime ValidarDadoDateTime(object valor)
        {
            if (!(valor is DBNull))
            {
                return (DateTime)valor;
            }
            else
            {
                return DateTime.MinValue;
            }
        }

        //Executa a consulta de acordo com o tipo de banco selecionado. 
        public int ExecuteNonQuery(string query, List<DbParameter> ListaParametros)
        {
            using (DbCommand com = ConexaoDao.getInstance().Provedor.Comando(query, ConexaoDao.getInstance().ConexaoEscritaLeitura()))
            {
                if (ListaParametros != null)
                {
                    foreach (DbParameter par in ListaParametros)
                    {
                        com.Parameters.Add(par);
                    }
                }

                return com.ExecuteNonQuery();
            }
        }

        //Executa a leitura feita em uma outra consulta.
        public DbDataReader ExecuteReader(string query)
        {
            DbDataReader retorno = null;
            try
            {
                DbCommand com = ConexaoDao.getInstance().Provedor.Comando(query, ConexaoDao.getInstance().ConexaoEscritaLeitura());
                retorno = com.ExecuteReader();
            }
            catch (DbException ex)
            {
                Console.WriteLine(ex);
                throw;
            }
            return retorno;
        }

        //Executa a consulta de acordo com o tipo de banco selecionado. 
        public int ExecuteNonQuery(string query, List<DbParameter> ListaParametros, int timeout)
        {
            using (DbCommand com = ConexaoDao.getInstance().Provedor.Comando(query, ConexaoDao.getInstance().ConexaoEscritaLeitura()))
            {

                com.CommandTimeout = (timeout > 15 ? timeout : 15);

                if (ListaParametros != null)
                {
                    foreach (DbParameter par in ListaParametros)
                    {
                        com.Parameters.Add(par);
                    }
                }

                return com.ExecuteNonQuery();
            }
        }
        
        //Executa uma consulta de acordo com uma transação enviada no parametro. Usado para consultas que precisam de uma transação, pois
        //elas tem que ser reaproveitadas após algum comando de execução.
        public int ExecuteNonQuery(string query, List<DbParameter> ListaParametros, int timeout, DbTransaction transacao)
        {
            using (DbCommand com = ConexaoDao.getInstance().Provedor.Comando(query, ConexaoDao.getInstance().ConexaoEscritaLeitura(), transacao))
            {

                com.CommandTimeout = (timeout > 15 ? timeout : 15);

                if (ListaParametros != null)
                {
                    foreach (DbParameter par in ListaParametros)
                    {
                        com.Parameters.Add(par);
                    }
                }

                return com.ExecuteNonQuery();
            }
        }

        //Executa a comando de leitura de uma consulta específica. Realiza o comando utilizado em outras consultas para ler os dados pedidos.
        public DbDataReader ExecuteReader(string query, int timeout)
        {
            DbDataReader retorno = null;
            try
            {
                DbCommand com = ConexaoDao.getInstance().Provedor.Comando(query, ConexaoDao.getInstance().ConexaoEscritaLeitura());
                com.CommandTimeout = (timeout > 15 ? timeout : 15);
                retorno = com.ExecuteReader();
            }
            catch (DbException ex)
            {
                Console.WriteLine(ex);
                throw;
            }
            return retorno;
        }
        
        //Retorna um datatable de acordo com os parâmetros passados.
        public DataTable RetornaDataTable(string query, List<DbParameter> parametros)
        {
            DataTable retorna = new DataTable();
            using (DbDataAdapter adapter = ConexaoDao.getInstance().Provedor.DataAdapter(query, ConexaoDao.getInstance().ConexaoEscritaLeitura()))
            {
                adapter.SelectCommand.Parameters.AddRange(parametros.ToArray());
                try
                {
                    adapter.Fill(retorna);
                }
                catch
                {
                    throw;
                }
            }
            return retorna;
        }

        public DbDataReader ExecuteReader(string query, List<DbParameter> ListaParametros)
        {
            DbCommand com = ConexaoDao.getInstance().Provedor.Comando(query, ConexaoDao.getInstance().ConexaoEscritaLeitura());
            if (ListaParametros != null)
            {
                foreach (DbParameter par in ListaParametros)
                {
                    com.Parameters.Add(par);
                }
            }
            return com.ExecuteReader();
        }
        
        
        //Monta uma query de inserção de acordo com o nome da tabela no banco de dados.
        public string MontarInsert(string TabelaBanco, string ExcluirColuna)
        {
            string retorno = "";
                //Monta o Insert automaticamente a patir da descrição do schema da tabela do SqlServer, ou do sqlite.
                var Lista = getColunasTabela(TabelaBanco, new List<string> { ExcluirColuna });

                retorno = "INSERT INTO " + TabelaBanco + "(";
                for (int i = 0; i < Lista.Count; i++)
                {
                    if (i == Lista.Count - 1)
                    {
                        retorno += Lista[i] + ") VALUES (";
                    }
                    else
                    {
                        retorno += Lista[i] + ", ";
                    }
                }

                //Monta os paramentros a partir das colunas buscadas de outra tabela
                for (int i = 0; i < Lista.Count; i++)
                {
                    if (i == Lista.Count - 1)
                    {
                        retorno += "@" + Lista[i] + ")";
                    }
                    else
                    {
                        retorno += "@" + Lista[i] + ", ";
                    }
                }
            return retorno;
        }

        //Monta uma query de inserção de acordo com o nome da tabela no banco de dados, excluindo as colunas informadas.
        public string MontarInsert(string TabelaBanco, List<string> ListaExcluirColuna)
        {
            string retorno = "";
                //Monta o Insert automaticamente a patir da descrição do schema da tabela do SqlServer, ou do sqlite.
                var Lista = getColunasTabela(TabelaBanco, ListaExcluirColuna);

                retorno = "INSERT INTO " + TabelaBanco + "(";
                for (int i = 0; i < Lista.Count; i++)
                {
                    if (i == Lista.Count - 1)
                    {
                        retorno += Lista[i] + ") VALUES (";
                    }
                    else
                    {
                        retorno += Lista[i] + ", ";
                    }
                }

                //Monta os paramentros a partir das colunas buscadas de outra tabela
                for (int i = 0; i < Lista.Count; i++)
                {
                    if (i == Lista.Count - 1)
                    {
                        retorno += "@" + Lista[i] + ")";
                    }
                    else
                    {
                        retorno += "@" + Lista[i] + ", ";
                    }
                }
            return retorno;
        }



        //Monta uma query de atualização de acordo com o nome da tabela no banco de dados, excluindo a coluna informada dos parametros.
        public string MontarUpdate(string TabelaBanco, string ClausulaWhere, string ExcluirColuna)
        {
            string retorno = "";
                var Lista = getColunasTabela(TabelaBanco, new List<string> { ExcluirColuna });
                retorno = "UPDATE " + TabelaBanco + " SET ";


                for (int i = 0; i < Lista.Count; i++)
                {
                    if (i == Lista.Count - 1)
                    {
                        retorno += Lista[i] + " = @" + Lista[i];
                    }
                    else
                    {
                        retorno += Lista[i] + " = @" + Lista[i] + ", ";
                    }
                }
                retorno += " WHERE " + ClausulaWhere;
            return retorno;
        }

       //Monta uma query de atualização de acordo com o nome da tabela no banco de dados, excluindo as colunas informadas dos parametros.
        public string MontarUpdate(string TabelaBanco, string ClausulaWhere, List<string> ListaExcluirColuna)
        {
            string retorno = "";

                var Lista = getColunasTabela(TabelaBanco, ListaExcluirColuna);
                retorno = "UPDATE " + TabelaBanco + " SET ";


                for (int i = 0; i < Lista.Count; i++)
                {
                    if (i == Lista.Count - 1)
                    {
                        retorno += Lista[i] + " = @" + Lista[i];
                    }
                    else
                    {
                        retorno += Lista[i] + " = @" + Lista[i] + ", ";
                    }
                }
                retorno += " WHERE " + ClausulaWhere;
            return retorno;
        }

        //Responsável por fazer a conexão recuperar apenas as colunas de uma tabela específica e gerar parametros apartir dessas colunas buscadas.
        private List<string> getColunasTabela(string TabelaBanco, List<string> ListaExcluirColuna)
        {
            string sql = "SELECT * FROM " + TabelaBanco;

            DataTable dtTabela;
            
            DbDataReader R = this.ExecuteReader(sql);
            List<string> retorno = new List<string>();
            try
            {
            dtTabela = R.GetSchemaTable();
            bool flag = false;
            foreach (DataRow drCampos in dtTabela.Rows)
            {
                flag = false;
                for (int i = 0; i < ListaExcluirColuna.Count; i++)
                {
                    if (ListaExcluirColuna[i].Equals(drCampos["ColumnName"].ToString()))
                    {
                        flag = true;
                        break;
                    }
                }

                if (!flag)
                {
                    retorno.Add(drCampos["ColumnName"].ToString());
                }
            }
            }
            finally
            {
                R.Close();
            }

            return retorno;
        }

        public string QuerySQL = "";



        
    }
}

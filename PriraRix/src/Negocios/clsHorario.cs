/*
 * Reads and writes rows of the Horarios table through the AcessoBanco base. Each method sets the
 * inherited QuerySQL, runs it with ExecuteNonQuery or ExecuteReader, and maps the Codigo and
 * Descricao columns onto clsHorario's fields. Writes report success as a bool taken from the
 * affected-row count, while reads return lists, a single instance or counts. Error handling
 * varies: some methods log through Utils.Erro and return false or null, some log and throw a
 * generic Exception, and CountHorarios, idIdentity, ConsultaDescRepetidos and ListaHorarios let
 * exceptions propagate. QuerySQL is one inherited field, so each call overwrites the text left by
 * the previous one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using BrasaRa.DA;

namespace PriraRix.Negocios
{
    public class clsHorario : AcessoBanco
    {
        /// <summary>
        /// The methods read and write this field and descricao directly; the properties are plain
        /// pass-throughs.
        /// </summary>
        private int codigo;

        public int Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }

        private string descricao;

        public string Descricao
        {
            get { return descricao; }
            set { descricao = value; }
        }

        /// <summary>
        /// Inserir horário na tabela de Horário
        /// </summary>
        /// <param name="objeto"></param>
        /// <returns></returns>
        public bool Adicionar(Object objeto)
        {
            // The cast throws InvalidCastException outside the try if the argument is not a
            // clsHorario. A null argument passes the cast and then fails inside the try, where it
            // is logged and false is returned.
            clsHorario objHorario = (clsHorario)objeto;

            try
            {
                // Both columns are passed as parameters; Codigo must already be set by the caller,
                // because nothing here generates it.
                QuerySQL = MontarInsert("Horarios", "");
                List<DbParameter> parametros = new List<DbParameter>();
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@Codigo", objHorario.codigo));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@Descricao", objHorario.descricao));
                //executa uma inserção
                if (ExecuteNonQuery(QuerySQL, parametros) > 0)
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
                Utils.Erro("Inserir horario", ex.Message, "clsHorarios");
                return false;
            }
        }

        /// <summary>
        /// Editar horário na tabela de Horário
        /// </summary>
        /// <param name="objeto"></param>
        /// <returns></returns>
        public bool Atualizar(Object objeto)
        {
            clsHorario objHorario = (clsHorario)objeto;
            try
            {
                // The row is chosen by the code concatenated into the condition, and only
                // @Descricao is passed as a parameter. The method returns false when no row has
                // that Codigo.
                QuerySQL = MontarUpdate("Horarios", "Codigo = " + objHorario.codigo, "Codigo");
                List<DbParameter> parametros = new List<DbParameter>();
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@Descricao", objHorario.descricao));
                //executa um update
                if (ExecuteNonQuery(QuerySQL, parametros) > 0)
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
                // Rebuilds an equivalent UPDATE with the values inlined for the log message only;
                // this text is never executed.
                StringBuilder Mensagem = new StringBuilder();
                Mensagem.Append("Update Horarios set Descricao =  '" + objHorario.descricao + "'");
                Mensagem.Append(" where codigo = " + objHorario.codigo);
                Utils.Erro(Mensagem.ToString(), ex.Message, "editar(int Codigo, string Valor)");
                return false;
            }
        }

        /// <summary>
        /// Método que exclui o horario
        /// </summary>
        /// <param name="codigo"></param>
        /// <returns></returns>
        public bool Excluir(int codigo)
        {
            try
            {
                // Zero affected rows (no such Codigo) returns false, the same as a failure, so
                // callers cannot tell the two apart.
                QuerySQL = "DELETE FROM Horarios WHERE Codigo = " + codigo;
                //executa uma exclução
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
                StringBuilder MSG = new StringBuilder();
                MSG.Append("Delete from Horarios where Codigo = " + codigo);
                Utils.Erro(MSG.ToString(), ex.Message, "excluir(int Codigo)");
                return false;
            }
        }

        /// <summary>
        /// Retorna os horarios de acordo com o conteúdo passado como parametro.
        /// Se o conteudo nao for passado, lista todos as horarios
        /// </summary>
        /// <param name="conteudo">conteúdo que representa o nome do horario que</param>
        /// <returns></returns>
        public Object consultando(String conteudo)
        {
            try
            {
                // A null conteudo throws at Equals inside the try, so it is logged and surfaces as
                // the generic exception below. Single quotes are doubled before going into the
                // LIKE pattern, so Turno 'A' becomes Turno ''A''.
                if (!conteudo.Equals(""))
                {
                    QuerySQL = "SELECT * FROM Horarios WHERE Descricao LIKE '%" + conteudo.Replace("'", "''") + "%'ORDER BY Descricao";
                }
                else
                {
                    QuerySQL = "SELECT * FROM Horarios ORDER BY Descricao";
                }

                List<clsHorario> list = new List<clsHorario>();
                using (DbDataReader dr = ExecuteReader(QuerySQL))
                {
                    while (dr.Read())
                    {
                        clsHorario obj = new clsHorario();
                        obj.codigo = ValidarDadoInt(dr["Codigo"]);
                        obj.descricao = ValidarDadoString(dr["Descricao"]);
                        list.Add(obj);
                    }

                    // Projects to anonymous objects with lowercase codigo and descricao properties
                    // and returns them as object, so anything reading the result has to use those
                    // property names.
                    var val = (from hor in list select new { codigo = hor.codigo, descricao = hor.descricao }).ToList();

                    return val;
                }
            }
            catch (Exception ex)
            {
                Utils.Erro(QuerySQL, ex.Message, "consultando(string conteudo)");
                throw (new Exception("Não foi possível consultar o horário."));
            }
        }

        /// <summary>
        /// Retorna todas as informações do horário de acordo com um codigo passado como parametro
        /// retorna null caso não tenha valores associados
        /// </summary>
        /// <param name="codigo"></param>
        /// <returns></returns>
        public clsHorario consultar(int codigo)
        {
            // Starts with default values, so when no row matches, the caller gets an instance with
            // Codigo 0 and a null Descricao; null is returned only when the query throws.
            clsHorario objHorario = new clsHorario();
            try
            {
                QuerySQL = "SELECT * FROM Horarios WHERE Codigo = " + codigo;
                using (DbDataReader dr = ExecuteReader(QuerySQL))
                {
                    if (dr.Read())
                    {
                        objHorario.codigo = ValidarDadoInt(dr["Codigo"]);
                        objHorario.descricao = ValidarDadoString(dr["Descricao"]);
                    }
                    return objHorario;
                }

            }
            catch (Exception ex)
            {
                StringBuilder MSG = new StringBuilder();
                MSG.Append("Select * from Horario where Codigo = " + codigo);
                Utils.Erro(MSG.ToString(), ex.Message, "consultar(int codigo)");
                return null;
            }
        }

        /// <summary>
        /// Retorna o próximo id que será incluido no BD
        /// </summary>
        /// <returns></returns>
        public int idIdentity()
        {
            // COALESCE turns an empty table into 0, so the next code is 1; with a maximum of 7 the
            // method returns 8. The zero branch and the no-row branch both give 1.
            QuerySQL = "SELECT COALESCE(MAX(Codigo), 0) FROM Horarios";
            using (DbDataReader dr = ExecuteReader(QuerySQL))
            {
                if (dr.Read())
                {
                    if (ValidarDadoInt(dr.GetValue(0)) == 0)
                    {
                        return 1;
                    }
                    else
                    {
                        return (ValidarDadoInt(dr.GetValue(0)) + 1);
                    }
                }
                else
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// Consulta para verificar se existe horario com mesma descrição
        /// </summary>
        /// <param name="Descricao"></param>
        /// <returns></returns>
        public bool ConsultaDescRepetidos(string Descricao)
        {
            int Count = 0;

            // Exact match on Descricao: a null argument is searched as an empty string, and quotes
            // are doubled. Returns true as soon as one matching row exists.
            QuerySQL = "SELECT Count(*) FROM Horarios WHERE Descricao = '" + (Descricao ?? "").Replace("'", "''") + "'";
            using (DbDataReader dr = ExecuteReader(QuerySQL))
            {
                if (dr.Read())
                {
                    Count = ValidarDadoInt(dr.GetValue(0));
                }

                if (Count == 0) return false;
                return true;
            }
        }

        /// <summary>
        /// Verifica se há Inners com pessoas associadas a este
        /// </summary>
        /// <returns></returns>
        public bool VerificaHorariosInners(int Codigohorario)
        {
            try
            {
                // Returns false when at least one HorariosPessoasInners row references this
                // horário and true when none do, so true means it has no links. Example: three
                // linked rows give a count of 3 and the result false.
                QuerySQL = "SELECT Count(*) FROM Horarios h INNER JOIN HorariosPessoasInners hi ON h.Codigo = hi.CodigoHorario WHERE h.Codigo = " + Codigohorario;
                using (DbDataReader dr = ExecuteReader(QuerySQL))
                {                    
                    if (dr.Read())
                    {
                        if (ValidarDadoInt(dr.GetValue(0)) > 0) return false;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                // An equivalent rewrite of the query above, built only for the log message.
                string sql = "select COUNT(*) qtd from HorariosPessoasInners hpi " +
                    " inner join Horarios h on " +
                    "  hpi.CodigoHorario = h.Codigo " +
                    " where h.Codigo = " + Codigohorario;
                Utils.Erro(sql, ex.Message, ex.StackTrace);
                throw (new Exception("Não foi possível verificar se existe pessoas vinculadas a este horário."));
            }
        }

        /// <summary>
        /// Retorna todos os horarios ordenado por descrição
        /// </summary>
        /// <returns></returns>
        public List<clsHorario> listaHorarios()
        {
            // Unlike consultando and ListaHorarios, this returns typed clsHorario objects;
            // failures are logged and rethrown as a generic Exception.
            try
            {
                List<clsHorario> listHorarios = new List<clsHorario>();

                QuerySQL = "SELECT * FROM Horarios ORDER BY Descricao";
                using (DbDataReader dr = ExecuteReader(QuerySQL))
                {
                    while (dr.Read())
                    {
                        clsHorario obj = new clsHorario();
                        obj.codigo = ValidarDadoInt(dr["Codigo"]);
                        obj.descricao = ValidarDadoString(dr["Descricao"]);
                        listHorarios.Add(obj);
                    }

                    return listHorarios;
                }

            }
            catch (Exception ex)
            {
                Utils.Erro("Select codigo, descricao from horario", ex.Message, "clsHorarioPessoaInners listaHorarios()");
                throw new Exception("Não foi possível consultar horarios");
            }
        }

        /// <summary>
        /// Método retorna contagem de horarios cadastrados
        /// </summary>
        /// <returns></returns>
        public int CountHorarios()
        {
            // Returns 0 only when the reader yields no row; with no try, exceptions reach the
            // caller.
            QuerySQL = "SELECT Count(*) FROM Horarios";
            using (DbDataReader dr = ExecuteReader(QuerySQL))
            {
                if (dr.Read())
                {
                    return ValidarDadoInt(dr.GetValue(0));
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Método retorna lista de horarios cadastrados
        /// </summary>
        /// <returns></returns>
        public object ListaHorarios(bool OrdemAsc)
        {
            // Uses the same anonymous projection as consultando, with the sort direction chosen by
            // the flag.
            QuerySQL = OrdemAsc ? "SELECT * FROM Horarios ORDER BY Descricao ASC" : "SELECT * FROM Horarios ORDER BY Descricao DESC";
            List<clsHorario> list = new List<clsHorario>();
            using (DbDataReader dr = ExecuteReader(QuerySQL))
            {
                while (dr.Read())
                {
                    clsHorario obj = new clsHorario();
                    obj.codigo = ValidarDadoInt(dr["Codigo"]);
                    obj.descricao = ValidarDadoString(dr["Descricao"]);
                    list.Add(obj);
                }
                var val = (from hor in list select new { codigo = hor.codigo, descricao = hor.descricao }).ToList();

                return val;
            }
        }

        /// <summary>
        /// Lista o último código de horário cadastrado
        /// </summary>
        /// <returns></returns>
        public int VerificarUltimoCodigoHorario()
        {
            String ultimoHorario = "";
            try
            {
                // MAX returns one row, and on an empty table its value is NULL, which ToString
                // renders as "", giving 1. Otherwise the value goes through Convert.ToInt16, so a
                // maximum of 12 gives 13. Any maximum above 32767 overflows, is logged and is
                // rethrown as the generic exception.
                QuerySQL = "select MAX(Codigo) As Codigo from Horarios";
                using (DbDataReader dr = ExecuteReader(QuerySQL))
                {
                    while (dr.Read())
                    {
                        ultimoHorario = dr["Codigo"].ToString();                       
                    }
                    if (ultimoHorario.Equals("")) return 1;
                    return Convert.ToInt16(ultimoHorario) + 1;
                }
            }
            catch (Exception ex)
            {
                StringBuilder MSG = new StringBuilder();
                MSG.Append("select MAX(Codigo) As Codigo from Horarios ");
                Utils.Erro(MSG.ToString(), ex.Message, "Listar último horário");
                throw new Exception("Não foi possível Carregar");
            }
        }

    }
}

/*
 * Maintains operator accounts in the Operador table, each tied to a permission group in
 * GrupoPermissoes, and answers lookups, counts and name checks on them. Updates and deletes first
 * read the current row and call qtdOperadoresAdm, so that the only member of group 1 cannot leave
 * that group or be removed. Excluir also refuses operators referenced by HistoricoCredito, through
 * VerificaDadosExclusao. Every method reuses the inherited QuerySQL field and nested helpers
 * overwrite it, so each query is executed before the next helper runs. Lookups return filled
 * instances, lists of anonymous objects or an array of group descriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrasaRa.DA;
using System.Data.Common;
using BrasaRa;

namespace PriraRix.Operadores
{
    /// <summary>
    /// As in the payment class, an instance is both record and gateway; Consulta(string) loads into
    /// this instance, while the other lookups build new ones.
    /// </summary>
    public class clsUsuarioOperador : AcessoBanco
    {
        #region Get/Set
        private int codigo;
        public int CodigoGrupo
        {
            get { return codigoGrupo; }
            set { codigoGrupo = value; }
        }

        public int Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }
        /// <summary>
        /// Group description text, filled only by Consulta(int) and consultando; the write methods
        /// ignore it and send codigoGrupo instead.
        /// </summary>
        private string grupo;

        private string usuario;

        public string Usuario
        {
            get { return usuario; }
            set { usuario = value; }
        }

        /// <summary>
        /// Stored and read back as given; Adicionar's error log writes asterisks in its place.
        /// </summary>
        private string senha;
        private int codigoGrupo;

        public string Senha
        {
            get { return senha; }
            set { senha = value; }
        }

        public string Grupo
        {
            get { return grupo; }
            set { grupo = value; }
        }
        #endregion

        #region Metodos

        #region Gravar, Excluir, Editar

        /// <summary>
        /// Inserts using the private fields of the argument. On failure the error is logged with a
        /// statement whose password is masked, then rethrown with a fixed message, so this insert
        /// reports errors as exceptions rather than false.
        /// </summary>
        public bool Adicionar(object objeto)
        {
            clsUsuarioOperador op = (clsUsuarioOperador)objeto;
            try
            {


                QuerySQL = MontarInsert("Operador", "Codigo");
                List<DbParameter> lstParam = new List<DbParameter>();
                lstParam.Add(ConexaoDao.getInstance().Provedor.Parametro("@CodigoGrupo", op.codigoGrupo));
                lstParam.Add(ConexaoDao.getInstance().Provedor.Parametro("@Usuario", op.usuario));
                lstParam.Add(ConexaoDao.getInstance().Provedor.Parametro("@Senha", op.senha));

                if (ExecuteNonQuery(QuerySQL, lstParam) > 0)
                    return true;

                return false;
            }
            catch (Exception ex)
            {
                string script = "INSERT INTO Operador Values(" + op.codigoGrupo + ",'" + op.usuario + "'" + ",'***')";
                Utils.Erro(script, ex.Message, "UsuarioOperador bool Inserir(UsuarioOperador op)");
                throw new Exception("Não foi possível inserir o operador.");
            }


        }

        /// <summary>
        /// No try/catch here: database errors and the group-1 guard both reach the caller as
        /// exceptions, and false means the update touched no row.
        /// </summary>
        public bool Atualizar(object objeto)
        {
            clsUsuarioOperador op = (clsUsuarioOperador)objeto;
            QuerySQL = "SELECT * FROM Operador WHERE Codigo = " + op.codigo;
            clsUsuarioOperador operadorTemp = new clsUsuarioOperador();
            using (DbDataReader rd = ExecuteReader(QuerySQL))
            {
                // If no row has this Codigo, the loop never runs and operadorTemp keeps group 0,
                // so the guard below does not fire and the update affects no row.
                while (rd.Read())
                {
                    operadorTemp.codigoGrupo = ValidarDadoInt(rd["CodigoGrupo"]);
                    operadorTemp.usuario = ValidarDadoString(rd["Usuario"]);
                    operadorTemp.senha = ValidarDadoString(rd["Senha"]);
                }
            }

            // With exactly one operator in group 1, who is the one being edited and whose new
            // group differs, the change is refused. Example: the only group-1 operator moving to
            // group 2 gives 1, 1 and 2, so it throws; with two group-1 operators the count is 2
            // and the update runs.
            if (qtdOperadoresAdm() == 1 && operadorTemp.CodigoGrupo == 1 && op.codigoGrupo != 1)
            {
                // Resets the caller's object to group 1 before throwing, so it no longer holds the
                // rejected group.
                op.CodigoGrupo = 1;
                throw new Exception("O sistema necessita de pelo menos um usuário Administrador.");
            }

            QuerySQL = MontarUpdate("Operador", "Codigo = " + op.codigo, "Codigo");
            List<DbParameter> lstParam = new List<DbParameter>();
            lstParam.Add(ConexaoDao.getInstance().Provedor.Parametro("@CodigoGrupo", op.codigoGrupo));
            lstParam.Add(ConexaoDao.getInstance().Provedor.Parametro("@Usuario", op.usuario));
            lstParam.Add(ConexaoDao.getInstance().Provedor.Parametro("@Senha", op.senha));

            if (ExecuteNonQuery(QuerySQL, lstParam) > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Checks run in order: the group-1 guard, then the credit-history check, and only then the
        /// delete; either check throws and leaves the row in place.
        /// </summary>
        public bool Excluir(int codigo)
        {
            clsUsuarioOperador operadorTemp = new clsUsuarioOperador();
            QuerySQL = "SELECT * FROM Operador WHERE Codigo = " + codigo;
            using (DbDataReader rd = ExecuteReader(QuerySQL))
            {
                // A missing row leaves group 0, which skips the guard; the delete then removes
                // nothing and the method returns false.
                if (rd.Read())
                {
                    operadorTemp.codigoGrupo = ValidarDadoInt(rd["CodigoGrupo"]);
                }
            }

            if (qtdOperadoresAdm() == 1 && operadorTemp.CodigoGrupo == 1)
            {
                operadorTemp.CodigoGrupo = 1;
                throw new Exception("O sistema necessita de pelo menos um usuário Administrador.");
            }

            // Throws when HistoricoCredito still references this operator, so an operator who
            // recorded credit history cannot be deleted.
            VerificaDadosExclusao(codigo);

            QuerySQL = "DELETE FROM Operador WHERE Codigo = " + codigo;
            if (ExecuteNonQuery(QuerySQL, null) > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Applies the same group-1 test as Excluir, but calls qtdOperadoresAdm while its own
        /// reader is still open and sets this instance's group to 1 before throwing.
        /// </summary>
        private void VerificarOperador(int codigo)
        {
            QuerySQL = "SELECT * FROM Operador WHERE Codigo = " + codigo;
            using (DbDataReader rd = ExecuteReader(QuerySQL))
            {
                if (rd.Read())
                {
                    int codGrupo = ValidarDadoInt(rd["CodigoGrupo"]);

                    if (qtdOperadoresAdm() == 1 && codGrupo == 1)
                    {
                        this.CodigoGrupo = 1;
                        throw new Exception("O sistema necessita de pelo menos um usuário Administrador.");
                    }
                }
            }

        }

        #endregion

        #region Consultas

        /// <summary>
        /// Loads one operator and its group description into a new instance. Because of the inner
        /// join, an operator whose CodigoGrupo has no GrupoPermissoes row is not found; when
        /// nothing matches, the current instance is returned unchanged instead of null.
        /// </summary>
        public clsUsuarioOperador Consulta(int cod)
        {
            try
            {
                QuerySQL = "SELECT O.Codigo, Gp.Codigo as CodigoGrupo, Gp.Descricao, O.Usuario, O.Senha FROM Operador O " +
                    "INNER JOIN GrupoPermissoes Gp ON O.CodigoGrupo = Gp.Codigo WHERE O.Codigo = " + cod;

                using (DbDataReader rd = ExecuteReader(QuerySQL))
                {
                    if (rd.Read())
                    {
                        clsUsuarioOperador operadorTemp = new clsUsuarioOperador()
                        {
                            codigo = ValidarDadoInt(rd["Codigo"]),
                            grupo = ValidarDadoString(rd["Descricao"]),
                            codigoGrupo = ValidarDadoInt(rd["CodigoGrupo"]),
                            senha = ValidarDadoString(rd["Senha"]),
                            usuario = ValidarDadoString(rd["Usuario"])
                        };
                        return operadorTemp;
                    }
                    else
                        return this;
                }
            }
            catch (Exception ex)
            {
                string script = "Select e.codigo, e.codigopessoa, e.codigoGrupo, e.usuario, e.senha," +
                    "g.descricao from Operador e inner join grupoPermissoes g " +
                    " on e.codigoGrupo = g.codigo " +
                    " where e.codigo = " + cod;
                Utils.Erro(script, ex.Message, "UsuarioOperador Consulta(int cod)");
                throw new Exception("Não foi possível consultar o Operador.");
            }
        }

        /// <summary>
        /// Looks up an exact user name and loads the result into this instance. Null is treated as
        /// empty text and single quotes are doubled, so a'b is searched as 'a''b'.
        /// </summary>
        public clsUsuarioOperador Consulta(string usuario)
        {
            try
            {
                QuerySQL = "SELECT Codigo, CodigoGrupo, Senha, Usuario FROM Operador WHERE Usuario = '" + (usuario ?? "").Replace("'", "''") + "'";

                using (DbDataReader rd = ExecuteReader(QuerySQL))
                {
                    if (rd.Read())
                    {
                        this.codigo = ValidarDadoInt(rd["Codigo"]);
                        this.codigoGrupo = ValidarDadoInt(rd["CodigoGrupo"]);
                        this.senha = ValidarDadoString(rd["Senha"]);
                        this.usuario = ValidarDadoString(rd["Usuario"]);
                    }
                    // The result depends on this instance's Codigo after the read: above 0 returns
                    // this, otherwise null, so on a new instance a missing name gives null.
                    if (this.Codigo > 0)
                        return this;
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                string script = "Select e.codigo, e.codigopessoa, e.codigoGrupo, e.usuario, e.senha," +
                    "g.descricao from Operador e inner join grupoPermissoes g " +
                    " on e.codigoGrupo = g.codigo " +
                    " where e.usuario = " + usuario;
                Utils.Erro(script, ex.Message, "UsuarioOperador Consulta(string usuario)");
                throw new Exception("Não foi possível consultar o operador.");
            }
        }

        /// <summary>
        /// Lists operators whose group description or user name contains the text, with quotes
        /// doubled; the empty string selects every operator. Rows are projected to anonymous
        /// objects with Codigo, Usuario and Grupo. A null argument throws inside the try and is
        /// rethrown with the fixed message.
        /// </summary>
        public object consultando(string conteudo)
        {
            object retorno;
            try
            {


                QuerySQL = conteudo.Equals("") ?
                    "SELECT O.Codigo, O.Usuario, Gp.Descricao FROM Operador O INNER JOIN GrupoPermissoes Gp ON O.CodigoGrupo = Gp.Codigo" :
                    "SELECT O.Codigo, O.Usuario, Gp.Descricao FROM Operador O INNER JOIN GrupoPermissoes Gp ON O.CodigoGrupo = Gp.Codigo WHERE Gp.Descricao LIKE '%" +
                    conteudo.Replace("'", "''") + "%' OR O.Usuario LIKE '%" + conteudo.Replace("'", "''") + "%'";

                List<clsUsuarioOperador> lstOperadores = new List<clsUsuarioOperador>();
                using (DbDataReader rd = ExecuteReader(QuerySQL))
                {
                    while (rd.Read())
                    {
                        clsUsuarioOperador operadorTemp = new clsUsuarioOperador();
                        operadorTemp.codigo = ValidarDadoInt(rd["Codigo"]);
                        operadorTemp.usuario = ValidarDadoString(rd["Usuario"]);
                        operadorTemp.grupo = ValidarDadoString(rd["Descricao"]);
                        lstOperadores.Add(operadorTemp);
                    }
                    var select = from ope in lstOperadores
                                 select new
                                 {
                                     Codigo = ope.codigo,
                                     Usuario = ope.usuario,
                                     Grupo = ope.grupo
                                 };

                    retorno = select.ToList();
                }
            }
            catch (Exception ex)
            {
                string script = "Select a.codigo, a.Usuario, g.Descricao from Operador a inner join grupoPermissoes g " +
                   " on a.codigoGrupo = g.codigo " +
                   " where a.usuario  like '%" + conteudo + "%' or g.descricao like '%" + conteudo + "%'";
                Utils.Erro(script, ex.Message, "UsuarioOperador object consultando(string conteudo)");
                throw new Exception("Não foi possível salvar o operador.");
            }
            return retorno;

        }

        /// <summary>
        /// Returns only the group descriptions, ordered by Codigo, without their codes. They are
        /// joined with ';', the trailing ';' is removed, then the text is split: A and B give
        /// "A;B;", then "A;B", then {"A", "B"}. A description containing ';' yields several
        /// entries.
        /// </summary>
        public string[] listaGrupoPermissoes()
        {
            try
            {
                string str = "";

                QuerySQL = "SELECT Codigo, Descricao FROM GrupoPermissoes ORDER BY Codigo, Descricao";
                using (DbDataReader rd = ExecuteReader(QuerySQL))
                {
                    while (rd.Read())
                    {
                        str = str + ValidarDadoString(rd["Descricao"]) + ";";
                    }

                    // With no groups the string is empty, so the early return both gives an empty
                    // array and keeps Substring from running with length -1.
                    if (str.Length == 0)
                        return new string[0];

                    str = str.Substring(0, str.Length - 1);

                    return str.Split(';');
                }


            }
            catch (Exception ex)
            {
                string script = "Select p.Descricao, p.Codigo from GrupoPermissoes p order by p.codigo, p.descricao";
                Utils.Erro(script, ex.Message, ex.StackTrace);
                throw new Exception("Não foi possível consultar o grupo de permissões.");
            }
        }

        #endregion

        /// <summary>
        /// Counts all operators; a database error is logged and reported as 0, the same value an
        /// empty table gives.
        /// </summary>
        public int qtdOperadores()
        {
            try
            {
                int qtd = 0;
                QuerySQL = "SELECT Count(*) FROM Operador";
                using (DbDataReader rd = ExecuteReader(QuerySQL))
                {
                    if (rd.Read())
                        qtd = ValidarDadoInt(rd[0]);
                    return qtd;
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("", ex.Message, ex.StackTrace);
                return 0;
            }
        }

        /// <summary>
        /// Counts operators in group 1; after logging an error it returns -1, so callers can tell a
        /// failure from a real count of zero.
        /// </summary>
        public int qtdOperadoresAdm()
        {
            try
            {
                QuerySQL = "SELECT Count(*) FROM Operador WHERE CodigoGrupo = 1";
                using (DbDataReader rd = ExecuteReader(QuerySQL))
                {
                    if (rd.Read())
                    {
                        // Going through ToString and int.Parse accepts the count whatever numeric
                        // type the provider returns for Count(*).
                        return int.Parse(rd.GetValue(0).ToString());
                    }

                    return 0;
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("", ex.Message, ex.StackTrace);
                return -1;
            }
        }
        /// <summary>
        /// Public and without try/catch: throws its message when one or more HistoricoCredito rows
        /// carry this operator code, otherwise returns without effect.
        /// </summary>
        public void VerificaDadosExclusao(int codOperador)
        {
            QuerySQL = "SELECT Count(*) FROM HistoricoCredito WHERE CodigoOperador = " + codOperador;
            using (DbDataReader rd = ExecuteReader(QuerySQL))
            {
                if (rd.Read())
                    if (int.Parse(rd.GetValue(0).ToString()) > 0)
                    {
                        throw new Exception("Exclusão não permitida \nExistem dados de Histórico de Crédito de Pessoas \nQue foram cadastrados por este Operador.");
                    }
            }
        }

        /// <summary>
        /// Checks whether any operator already has this user name, ignoring case by lowering both
        /// sides; true when the count is non-zero. A null argument throws NullReferenceException
        /// from ToLower.
        /// </summary>
        public bool ConsultaDescricaoOperador(string usuario)
        {
            int qtd = 0;
            QuerySQL = "SELECT Count(*) FROM Operador WHERE LOWER(Usuario) = '" + usuario.ToLower().Replace("'", "''") + "'";

            using (DbDataReader rd = ExecuteReader(QuerySQL))
            {

                if (rd.Read())
                {
                    qtd = int.Parse(rd.GetValue(0).ToString());
                }

                if (qtd != 0)
                    return true;
                else
                    return false;
            }
        }


        #endregion
    }
}

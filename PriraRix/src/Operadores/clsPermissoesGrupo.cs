/*
 * Stores and reads permission groups in the GrupoPermissoes table, where each row holds a code, a
 * description and one boolean column per permission flag inherited from clsPermissoesLocais.
 * Adicionar and Atualizar first check that the description is not in use by another group through
 * VerificaDescricao, then build an insert or update statement and bind one parameter per flag. The
 * two Consulta overloads load a whole row back into a fresh instance, consultar returns code and
 * description pairs for a search, and Excluir deletes by code. Every method writes the shared
 * inherited QuerySQL property, so a nested call such as VerificaDescricao replaces whatever
 * statement was there; this is why each caller assigns its own statement only after the check has
 * run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BrasaRa.DA;
using System.Data.SqlClient;
using System.Data.Common;
using m = PriraRix.MixModels;

namespace PriraRix.Operadores
{
    /// <summary>
    /// Each instance is both a data holder and the object that runs the queries: Adicionar and
    /// Atualizar read the fields of the instance passed in as objeto, not of this, and the Consulta
    /// methods fill a new instance rather than this one. Because codigo and descricao are private
    /// to the class, these methods can read and write them directly on other instances.
    /// </summary>
    public class clsPermissoesGrupo : clsPermissoesLocais
    {
        /// <summary>
        /// Primary key of the group row, used in the WHERE clauses of Atualizar, Excluir and
        /// Consulta(int). It stays 0 on an instance that no query has filled, so Consulta returns
        /// code 0 when no row matches.
        /// </summary>
        private int codigo;
        /// <summary>
        /// Group name that must not clash with another group. VerificaDescricao compares it with an
        /// equality test in SQL, so case and accent sensitivity depend on the database collation,
        /// while Atualizar compares the old and new values with ToLower in C#.
        /// </summary>
        private string descricao;

        public int Codigo
        {
            get
            {
                return this.codigo;
            }
            set
            {
                this.codigo = value;
            }
        }

        /// <summary>
        /// Value checked for uniqueness before every insert, and before an update whenever it
        /// differs from the stored value ignoring case.
        /// </summary>
        public string Descricao
        {
            get
            {
                return this.descricao;
            }
            set
            {
                this.descricao = value;
            }
        }

        /// <summary>
        /// Inserts the group held in objeto and returns true only if the statement affected at
        /// least one row. A description already in use surfaces as an exception carrying the
        /// duplicate message. Any other failure, including a cast error, a null objeto or a
        /// database error, is logged through Utils.Erro and reported as false.
        /// </summary>
        public Boolean Adicionar(Object objeto)
        {
            try
            {
                // If objeto is not a clsPermissoesGrupo, the cast throws InvalidCastException. If
                // objeto is null, the cast succeeds and the next line throws
                // NullReferenceException. The catch below handles both cases by logging and
                // returning false.
                clsPermissoesGrupo permissoes = (clsPermissoesGrupo)objeto;

                // VerificaDescricao returns true when no row has this description. It runs before
                // QuerySQL is set to the insert, because the check itself overwrites QuerySQL with
                // its own count query.
                if (!this.VerificaDescricao(permissoes.descricao))
                    throw new Exception("Existe uma permissão cadastrada com esta descrição");

                // The statement built here must contain a placeholder for every parameter name
                // bound below. Adding a column to GrupoPermissoes therefore means adding a
                // matching Parametro call in this method and in Atualizar, and a matching read in
                // both Consulta overloads.
                this.QuerySQL = MontarInsert("GrupoPermissoes", "Codigo");

                // Holds 48 parameters: the description plus 47 flags. Most flags come from
                // sub-objects such as Pessoa or Relatorios, and the last five come from properties
                // on the instance itself.
                List<DbParameter> parametros = new List<DbParameter>();

                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@Descricao", permissoes.descricao));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@EmpresaConsulta", permissoes.Empresa.Consultar));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@EmpresaEdita", permissoes.Empresa.Alterar));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PessoaConsulta", permissoes.Pessoa.Consultar));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PessoaEdita", permissoes.Pessoa.Alterar));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PessoaExclui", permissoes.Pessoa.Excluir));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PessoaInclui", permissoes.Pessoa.Incluir));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PessoaExporta", permissoes.Pessoa.Exportacao));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PessoaImporta", permissoes.Pessoa.Importacao));
                // Maps the Pessoa.PermissaoExcluirComBilhete flag to its own column, alongside the
                // other Pessoa flags.
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PessoaPermissaoExcluirComBilhete", permissoes.Pessoa.PermissaoExcluirComBilhete));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PerfilPessoasConsulta", permissoes.PerfilPessoa.Consultar));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PerfilPessoasEdita", permissoes.PerfilPessoa.Alterar));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PerfilPessoasExclui", permissoes.PerfilPessoa.Excluir));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PerfilPessoasInclui", permissoes.PerfilPessoa.Incluir));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PagamentosPessoasIncluir", permissoes.PagamentoPessoas.Incluir));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PagamentosPessoasAlterar", permissoes.PagamentoPessoas.Alterar));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PagamentosPessoasExcluir", permissoes.PagamentoPessoas.Excluir));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PagamentosPessoasConsultar", permissoes.PagamentoPessoas.Consultar));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@HorariosConsulta", permissoes.Horarios.Consultar));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@HorariosEdita", permissoes.Horarios.Alterar));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@HorariosInclui", permissoes.Horarios.Incluir));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@HorariosExclui", permissoes.Horarios.Excluir));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@GrupoPermissoesConsulta", permissoes.GrupoPermissoes.Consultar));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@GrupoPermissoesEdita", permissoes.GrupoPermissoes.Alterar));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@GrupoPermissoesExclui", permissoes.GrupoPermissoes.Excluir));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@GrupoPermissoesInclui", permissoes.GrupoPermissoes.Incluir));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@OperadorConsulta", permissoes.Operador.Consultar));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@OperadorEdita", permissoes.Operador.Alterar));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@OperadorExclui", permissoes.Operador.Excluir));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@OperadorInclui", permissoes.Operador.Incluir));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@EquipamentoConsulta", permissoes.Equipamento.Consultar));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@EquipamentoEdita", permissoes.Equipamento.Alterar));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@EquipamentoExclui", permissoes.Equipamento.Excluir));
                // The parameter is named @EquipamentoIncluir, not @EquipamentoInclui like the
                // other insert flags, because it must match the column name that Consulta reads
                // back.
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@EquipamentoIncluir", permissoes.Equipamento.Incluir));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@EquipamentoConfiguracao", permissoes.Equipamento.Configuracao));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@MonitoramentoConsulta", permissoes.Monitoramento.Consultar));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@RelatorioHorarios", permissoes.Relatorios.Horarios));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@RelatorioPessoasHorarios", permissoes.Relatorios.PessoasHorarios));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@RelatorioMarcacoes", permissoes.Relatorios.Marcacoes));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@RelatorioListadePresenca", permissoes.Relatorios.ListadePresenca));
                // Relatorios.PessoasCreditos is stored in the RelatorioHistoricoCredito column, so
                // the property name and the column name differ here. Relatorios.PagamentosPessoas
                // is stored in RelatorioPagamentos in the same way on the next line.
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@RelatorioHistoricoCredito", permissoes.Relatorios.PessoasCreditos));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@RelatorioPagamentos", permissoes.Relatorios.PagamentosPessoas));
                // Pessoa.CadastrarDigitais is bound after the report flags instead of next to the
                // other Pessoa flags. The binding is by name, so its position only matters if the
                // statement builder relies on list order.
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PessoaCadastrarDigitais", permissoes.Pessoa.CadastrarDigitais));
                // From here on the flags are read directly from the instance rather than from a
                // sub-object.
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@Biometria", permissoes.Biometria));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@CriaBackup", permissoes.CriaBackup));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@RestauraBackup", permissoes.RestauraBackup));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@Conexao", permissoes.Conexao));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@Migrador", permissoes.Migrador));
                
                // ExecuteNonQuery returns the number of affected rows. A result of 0 means nothing
                // was inserted and maps to false.
                if (this.ExecuteNonQuery(this.QuerySQL, parametros) > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                // The duplicate-description case is recognised only by matching the exact message
                // text thrown above, so the two strings must stay identical. It is rethrown
                // instead of logged so that the caller can show the message to the user.
                if (e.Message.Equals("Existe uma permissão cadastrada com esta descrição"))
                    throw new Exception("Existe uma permissão cadastrada com esta descrição");

                // All other errors are logged with their source and stack trace, and the exception
                // is swallowed so the caller only sees false.
                Utils.Erro(e.Source, e.Message, e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Updates the group whose codigo is set in objeto. This method has no try/catch, so cast
        /// failures, database errors and the duplicate-description exception all reach the caller.
        /// It returns false when the update affects no rows, for example when no group has that
        /// code.
        /// </summary>
        public Boolean Atualizar(Object objeto)
        {
            clsPermissoesGrupo permissoes = (clsPermissoesGrupo)objeto;

            // Reads the stored row first so the uniqueness check runs only when the description is
            // really being changed. codigo is an int, so it is concatenated as digits.
            this.QuerySQL = "SELECT * FROM GrupoPermissoes WHERE Codigo = " + permissoes.codigo;

            using (DbDataReader drGrupo = this.ExecuteReader(this.QuerySQL))
            {
                // If no row has this code, the check is skipped and the update below runs anyway;
                // it then affects 0 rows and the method returns false.
                if (drGrupo.Read())
                {
                    // permissoes.descricao must not be null here, because ToLower is called on it.
                    // Example: stored "Admin" renamed to "ADMIN" lowers to the same text, so no
                    // check runs and the update proceeds. Renamed to "Gerente" while another row
                    // already has "Gerente", VerificaDescricao returns false and the exception is
                    // thrown.
                    if (this.ValidarDadoString(drGrupo["Descricao"]).ToLower() != permissoes.descricao.ToLower())
                        if (!this.VerificaDescricao(permissoes.descricao))
                            throw new Exception("Existe uma permissão cadastrada com esta descrição");
                }
            }

            // Assigned after the check because VerificaDescricao overwrites QuerySQL. The WHERE
            // clause is passed as text built from the integer code. The parameter list below must
            // match the list in Adicionar name for name.
            this.QuerySQL = this.MontarUpdate("GrupoPermissoes", "Codigo = " + permissoes.codigo, "Codigo");

            List<DbParameter> parametros = new List<DbParameter>();

            // Same 48 parameters as Adicionar, so the update rewrites every flag column and the
            // description, not only the ones that changed.
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@Descricao", permissoes.descricao));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@EmpresaConsulta", permissoes.Empresa.Consultar));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@EmpresaEdita", permissoes.Empresa.Alterar));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PessoaConsulta", permissoes.Pessoa.Consultar));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PessoaEdita", permissoes.Pessoa.Alterar));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PessoaExclui", permissoes.Pessoa.Excluir));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PessoaInclui", permissoes.Pessoa.Incluir));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PessoaExporta", permissoes.Pessoa.Exportacao));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PessoaImporta", permissoes.Pessoa.Importacao));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PessoaPermissaoExcluirComBilhete", permissoes.Pessoa.PermissaoExcluirComBilhete));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PerfilPessoasConsulta", permissoes.PerfilPessoa.Consultar));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PerfilPessoasEdita", permissoes.PerfilPessoa.Alterar));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PerfilPessoasExclui", permissoes.PerfilPessoa.Excluir));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PerfilPessoasInclui", permissoes.PerfilPessoa.Incluir));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PagamentosPessoasIncluir", permissoes.PagamentoPessoas.Incluir));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PagamentosPessoasAlterar", permissoes.PagamentoPessoas.Alterar));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PagamentosPessoasExcluir", permissoes.PagamentoPessoas.Excluir));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PagamentosPessoasConsultar", permissoes.PagamentoPessoas.Consultar));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@HorariosConsulta", permissoes.Horarios.Consultar));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@HorariosEdita", permissoes.Horarios.Alterar));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@HorariosInclui", permissoes.Horarios.Incluir));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@HorariosExclui", permissoes.Horarios.Excluir));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@GrupoPermissoesConsulta", permissoes.GrupoPermissoes.Consultar));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@GrupoPermissoesEdita", permissoes.GrupoPermissoes.Alterar));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@GrupoPermissoesExclui", permissoes.GrupoPermissoes.Excluir));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@GrupoPermissoesInclui", permissoes.GrupoPermissoes.Incluir));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@OperadorConsulta", permissoes.Operador.Consultar));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@OperadorEdita", permissoes.Operador.Alterar));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@OperadorExclui", permissoes.Operador.Excluir));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@OperadorInclui", permissoes.Operador.Incluir));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@EquipamentoConsulta", permissoes.Equipamento.Consultar));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@EquipamentoEdita", permissoes.Equipamento.Alterar));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@EquipamentoExclui", permissoes.Equipamento.Excluir));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@EquipamentoIncluir", permissoes.Equipamento.Incluir));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@EquipamentoConfiguracao", permissoes.Equipamento.Configuracao));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@MonitoramentoConsulta", permissoes.Monitoramento.Consultar));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@RelatorioHorarios", permissoes.Relatorios.Horarios));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@RelatorioPessoasHorarios", permissoes.Relatorios.PessoasHorarios));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@RelatorioMarcacoes", permissoes.Relatorios.Marcacoes));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@RelatorioListadePresenca", permissoes.Relatorios.ListadePresenca));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@RelatorioHistoricoCredito", permissoes.Relatorios.PessoasCreditos));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@RelatorioPagamentos", permissoes.Relatorios.PagamentosPessoas));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@PessoaCadastrarDigitais", permissoes.Pessoa.CadastrarDigitais));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@Biometria", permissoes.Biometria));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@CriaBackup", permissoes.CriaBackup));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@RestauraBackup", permissoes.RestauraBackup));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@Conexao", permissoes.Conexao));
            parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@Migrador", permissoes.Migrador));
            
            // A positive affected-row count means the row with this code existed and was
            // rewritten.
            if (this.ExecuteNonQuery(this.QuerySQL, parametros) > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Deletes the group with the given code and returns false when no row matched. On failure
        /// it never returns; it always throws one of two user-facing messages, depending on whether
        /// the error looks like the group is still referenced by an operator.
        /// </summary>
        public Boolean Excluir(int codigo)
        {
            try
            {
                // The integer code is concatenated into the statement, and no parameters are
                // passed, hence the null.
                this.QuerySQL = "DELETE FROM GrupoPermissoes WHERE Codigo = " + codigo;

                if (this.ExecuteNonQuery(this.QuerySQL, null) > 0)
                    return true;

                return false;
            }
            catch (Exception e)
            {
                // The text test covers both the constraint name Fk_Grupo_Operador and the word
                // "failed" in the database error. IndexOf > 0 counts a match only when it does not
                // start at the very first character of the message. These errors are not logged,
                // because the message explains the cause to the user.
                if (e.Message.IndexOf("Fk_Grupo_Operador", 0) > 0 || e.Message.IndexOf("failed", 0) > 0)
                {
                    throw new Exception("Não é possível excluir esse grupo de permissões, pois ele está vinculado a um operador.");
                }
                else
                {
                    // Logs the statement text as the source, the error message, and a fixed label
                    // in place of the stack trace, then throws a generic message so the database
                    // detail does not reach the user.
                    Utils.Erro("Delete from grupoPermissoes where codigo = " + codigo, e.Message, "clsPermissoesGrupo excluir(int codigo)");
                    throw new Exception("Não é possível excluir esse grupo de permissões.");
                }
            }
        }

        /// <summary>
        /// Returns a new instance filled from the row with this code. If no row exists, it returns
        /// an unfilled instance with codigo 0 and a null descricao, not null. Any error, including
        /// a NULL flag column, is logged and rethrown as a generic "could not query" exception.
        /// </summary>
        public clsPermissoesGrupo Consulta(int codigo)
        {
            try
            {
                this.QuerySQL = "SELECT * FROM GrupoPermissoes WHERE Codigo = " + codigo;

                // The flag assignments below write into sub-objects such as Empresa and Pessoa, so
                // those must already exist on a newly constructed instance.
                clsPermissoesGrupo permissoes = new clsPermissoesGrupo();

                using (DbDataReader drGrupoPermissoes = this.ExecuteReader(this.QuerySQL))
                {
                    if (drGrupoPermissoes.Read())
                    {
                        // Code and description go through ValidarDadoInt and ValidarDadoString.
                        // Every flag, however, uses GetBoolean, which throws on a NULL column
                        // value, so a row with any NULL flag ends in the catch below.
                        permissoes.codigo = this.ValidarDadoInt(drGrupoPermissoes["Codigo"]);
                        permissoes.descricao = this.ValidarDadoString(drGrupoPermissoes["Descricao"]);
                        // Columns are looked up by name with GetOrdinal, so the column order
                        // returned by SELECT * does not matter, but each name here must exist in
                        // the table.
                        permissoes.Empresa.Consultar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("EmpresaConsulta"));
                        permissoes.Empresa.Alterar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("EmpresaEdita"));
                        permissoes.Pessoa.Consultar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PessoaConsulta"));
                        permissoes.Pessoa.Incluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PessoaInclui"));
                        permissoes.Pessoa.Excluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PessoaExclui"));
                        permissoes.Pessoa.Alterar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PessoaEdita"));
                        permissoes.Pessoa.Importacao = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PessoaImporta"));
                        permissoes.Pessoa.Exportacao = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PessoaExporta"));
                        // Flags are read in a different order from the parameter list in
                        // Adicionar; only the name pairing has to stay consistent.
                        permissoes.Pessoa.PermissaoExcluirComBilhete = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PessoaPermissaoExcluirComBilhete"));
                        permissoes.Pessoa.CadastrarDigitais = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PessoaCadastrarDigitais"));
                        permissoes.PerfilPessoa.Consultar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PerfilPessoasConsulta"));
                        permissoes.PerfilPessoa.Incluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PerfilPessoasInclui"));
                        permissoes.PerfilPessoa.Excluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PerfilPessoasExclui"));
                        permissoes.PerfilPessoa.Alterar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PerfilPessoasEdita"));
                        permissoes.PagamentoPessoas.Incluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PagamentosPessoasIncluir"));
                        permissoes.PagamentoPessoas.Alterar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PagamentosPessoasAlterar"));
                        permissoes.PagamentoPessoas.Excluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PagamentosPessoasExcluir"));
                        permissoes.PagamentoPessoas.Consultar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PagamentosPessoasConsultar"));
                        permissoes.Horarios.Consultar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("HorariosConsulta"));
                        permissoes.Horarios.Incluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("HorariosInclui"));
                        permissoes.Horarios.Excluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("HorariosExclui"));
                        permissoes.Horarios.Alterar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("HorariosEdita"));
                        permissoes.GrupoPermissoes.Consultar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("GrupoPermissoesConsulta"));
                        permissoes.GrupoPermissoes.Incluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("GrupoPermissoesInclui"));
                        permissoes.GrupoPermissoes.Excluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("GrupoPermissoesExclui"));
                        permissoes.GrupoPermissoes.Alterar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("GrupoPermissoesEdita"));
                        permissoes.Operador.Consultar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("OperadorConsulta"));
                        permissoes.Operador.Incluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("OperadorInclui"));
                        permissoes.Operador.Excluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("OperadorExclui"));
                        permissoes.Operador.Alterar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("OperadorEdita"));
                        permissoes.Equipamento.Consultar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("EquipamentoConsulta"));
                        // The insert parameter for this flag is also named EquipamentoIncluir,
                        // unlike the "Inclui" naming used for the other modules.
                        permissoes.Equipamento.Incluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("EquipamentoIncluir"));
                        permissoes.Equipamento.Excluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("EquipamentoExclui"));
                        permissoes.Equipamento.Alterar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("EquipamentoEdita"));
                        permissoes.Equipamento.Configuracao = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("EquipamentoConfiguracao"));
                        permissoes.Monitoramento.Consultar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("MonitoramentoConsulta"));
                        permissoes.Relatorios.Horarios = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("RelatorioHorarios"));
                        permissoes.Relatorios.PessoasHorarios = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("RelatorioPessoasHorarios"));
                        permissoes.Relatorios.Marcacoes = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("RelatorioMarcacoes"));
                        permissoes.Relatorios.ListadePresenca = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("RelatorioListadePresenca"));
                        // This and the next flag map columns whose names differ from their
                        // properties, the same pairing used in Adicionar and Atualizar.
                        permissoes.Relatorios.PessoasCreditos = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("RelatorioHistoricoCredito"));
                        permissoes.Relatorios.PagamentosPessoas = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("RelatorioPagamentos"));
                        permissoes.Biometria = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("Biometria"));
                        permissoes.CriaBackup = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("CriaBackup"));
                        permissoes.RestauraBackup = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("RestauraBackup"));
                        permissoes.Conexao = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("Conexao"));
                        permissoes.Migrador = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("Migrador"));
                    }

                    // Returning inside the using block still disposes the reader before the method
                    // exits.
                    return permissoes;
                }
            }
            catch (Exception e)
            {
                Utils.Erro(e.Source, e.Message, e.StackTrace);
                throw new Exception("Não foi possível consultar os dados.");
            }
        }

        /// <summary>
        /// Same row-to-object mapping as Consulta(int), but it looks the group up by description
        /// and differs in how it fails: errors are logged and null is returned instead of an
        /// exception. When no row matches, the unfilled instance with codigo 0 is returned, so
        /// callers must handle both null and code 0.
        /// </summary>
        public clsPermissoesGrupo Consulta(string descricao)
        {
            try
            {
                clsPermissoesGrupo permissoes = new clsPermissoesGrupo();

                // A null description becomes an empty string, and every single quote is doubled so
                // the value stays inside the SQL literal. For example, Grupo d'A becomes 'Grupo
                // d''A'.
                this.QuerySQL = "SELECT * FROM GrupoPermissoes WHERE Descricao = '" + (descricao ?? string.Empty).Replace("'", "''") + "'";

                using (DbDataReader drGrupoPermissoes = this.ExecuteReader(this.QuerySQL))
                {
                    // If several rows share the description, only the first one the database
                    // returns is mapped.
                    if (drGrupoPermissoes.Read())
                    {
                        permissoes.codigo = this.ValidarDadoInt(drGrupoPermissoes["Codigo"]);
                        permissoes.descricao = this.ValidarDadoString(drGrupoPermissoes["Descricao"]);
                        permissoes.Empresa.Consultar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("EmpresaConsulta"));
                        permissoes.Empresa.Alterar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("EmpresaEdita"));
                        permissoes.Pessoa.Consultar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PessoaConsulta"));
                        permissoes.Pessoa.Incluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PessoaInclui"));
                        permissoes.Pessoa.Excluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PessoaExclui"));
                        permissoes.Pessoa.Alterar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PessoaEdita"));
                        permissoes.Pessoa.Importacao = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PessoaImporta"));
                        permissoes.Pessoa.Exportacao = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PessoaExporta"));
                        permissoes.Pessoa.PermissaoExcluirComBilhete = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PessoaPermissaoExcluirComBilhete"));
                        permissoes.Pessoa.CadastrarDigitais = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PessoaCadastrarDigitais"));
                        permissoes.PerfilPessoa.Consultar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PerfilPessoasConsulta"));
                        permissoes.PerfilPessoa.Incluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PerfilPessoasInclui"));
                        permissoes.PerfilPessoa.Excluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PerfilPessoasExclui"));
                        permissoes.PerfilPessoa.Alterar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PerfilPessoasEdita"));
                        permissoes.PagamentoPessoas.Incluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PagamentosPessoasIncluir"));
                        permissoes.PagamentoPessoas.Alterar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PagamentosPessoasAlterar"));
                        permissoes.PagamentoPessoas.Excluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PagamentosPessoasExcluir"));
                        permissoes.PagamentoPessoas.Consultar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("PagamentosPessoasConsultar"));
                        permissoes.Horarios.Consultar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("HorariosConsulta"));
                        permissoes.Horarios.Incluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("HorariosInclui"));
                        permissoes.Horarios.Excluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("HorariosExclui"));
                        permissoes.Horarios.Alterar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("HorariosEdita"));
                        permissoes.GrupoPermissoes.Consultar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("GrupoPermissoesConsulta"));
                        permissoes.GrupoPermissoes.Incluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("GrupoPermissoesInclui"));
                        permissoes.GrupoPermissoes.Excluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("GrupoPermissoesExclui"));
                        permissoes.GrupoPermissoes.Alterar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("GrupoPermissoesEdita"));
                        permissoes.Operador.Consultar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("OperadorConsulta"));
                        permissoes.Operador.Incluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("OperadorInclui"));
                        permissoes.Operador.Excluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("OperadorExclui"));
                        permissoes.Operador.Alterar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("OperadorEdita"));
                        permissoes.Equipamento.Consultar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("EquipamentoConsulta"));
                        permissoes.Equipamento.Incluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("EquipamentoIncluir"));
                        permissoes.Equipamento.Excluir = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("EquipamentoExclui"));
                        permissoes.Equipamento.Alterar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("EquipamentoEdita"));
                        permissoes.Equipamento.Configuracao = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("EquipamentoConfiguracao"));
                        permissoes.Monitoramento.Consultar = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("MonitoramentoConsulta"));
                        permissoes.Relatorios.Horarios = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("RelatorioHorarios"));
                        permissoes.Relatorios.PessoasHorarios = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("RelatorioPessoasHorarios"));
                        permissoes.Relatorios.Marcacoes = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("RelatorioMarcacoes"));
                        permissoes.Relatorios.ListadePresenca = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("RelatorioListadePresenca"));
                        permissoes.Relatorios.PessoasCreditos = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("RelatorioHistoricoCredito"));
                        permissoes.Relatorios.PagamentosPessoas = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("RelatorioPagamentos"));
                        permissoes.Biometria = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("Biometria"));
                        permissoes.CriaBackup = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("CriaBackup"));
                        permissoes.RestauraBackup = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("RestauraBackup"));
                        permissoes.Conexao = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("Conexao"));
                        permissoes.Migrador = drGrupoPermissoes.GetBoolean(drGrupoPermissoes.GetOrdinal("Migrador"));
                    }

                    // Reached with either a filled instance or one still holding its defaults.
                    return permissoes;
                }
            }
            catch (Exception e)
            {
                Utils.Erro(e.Source, e.Message, e.StackTrace);
                // Unlike the integer overload, a failure here is reported only through the log and
                // a null result.
                return null;
            }
        }

        /// <summary>
        /// Searches for groups whose description contains conteudo and returns a List of code and
        /// description pairs typed as object, so callers must cast it back to
        /// List&lt;m.Mix1&lt;int,String&gt;&gt;. A null or empty conteudo produces LIKE '%%', which
        /// matches every row with a non-null description. Errors are logged and rethrown with a
        /// generic search message.
        /// </summary>
        public object consultar(string conteudo)
        {
            try
            {
                // Only quotes are escaped, so a '%' or '_' inside conteudo keeps its wildcard
                // meaning in LIKE. Only the two columns needed for the pairs are selected.
                this.QuerySQL = "SELECT Codigo, Descricao FROM GrupoPermissoes WHERE Descricao LIKE '%" + (conteudo ?? string.Empty).Replace("'", "''") + "%'";

                List<clsPermissoesGrupo> grupos = new List<clsPermissoesGrupo>();

                using (DbDataReader drGrupoPermissoes = this.ExecuteReader(this.QuerySQL))
                {
                    while (drGrupoPermissoes.Read())
                    {
                        // These instances carry only code and description; their flags are never
                        // loaded.
                        clsPermissoesGrupo grupo = new clsPermissoesGrupo();
                        grupo.descricao = this.ValidarDadoString(drGrupoPermissoes["Descricao"]);
                        grupo.codigo = this.ValidarDadoInt(drGrupoPermissoes["Codigo"]);

                        grupos.Add(grupo);
                    }
                }
                // Projects each group into a Mix1 pair in the order the database returned the
                // rows. The intermediate list of clsPermissoesGrupo objects is not returned.
                var s = grupos.Select(grupo => new m.Mix1<int,String>(grupo.codigo,grupo.descricao));
                return s.ToList();
            }
            catch (Exception e)
            {
                // Logs the search text as given, before quote doubling, together with the error
                // message, then throws the generic message.
                Utils.Erro("Select Codigo, descricao from GrupoPermissoes where descricao like '%" + conteudo + "%'", e.Message, "");
                throw new Exception("Não foi possível Pesquisar Grupos de Permissões.");
            }
        }

        /// <summary>
        /// Returns true when no row has this exact description, meaning the name is free. Adicionar
        /// and Atualizar call it before they build their own statement because it overwrites
        /// QuerySQL. Any error is logged and rethrown as a generic exception: Adicionar turns that
        /// into false, while Atualizar lets it reach the caller.
        /// </summary>
        private Boolean VerificaDescricao(string descricao)
        {
            try
            {
                // Null becomes an empty string and quotes are doubled, as in Consulta(string). The
                // comparison is plain equality, so whether case matters depends on the database
                // collation.
                this.QuerySQL = "SELECT Count(*) FROM GrupoPermissoes WHERE Descricao = '" + (descricao ?? string.Empty).Replace("'", "''") + "'";

                using (DbDataReader drGrupoPermissoes = this.ExecuteReader(this.QuerySQL))
                {
                    // COUNT(*) without GROUP BY yields one row even on an empty table, so the else
                    // branch applies only if the reader returns no row at all.
                    if (drGrupoPermissoes.Read())
                    {
                        // The count arrives as the first column and is converted through
                        // ValidarDadoInt. For example, 0 means free and returns true, while 1 or
                        // more returns false.
                        int quantidade = this.ValidarDadoInt(drGrupoPermissoes.GetValue(0));

                        return quantidade <= 0;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                // The log line carries its own query text rather than QuerySQL, followed by the
                // error message and stack trace, before the generic exception is thrown.
                Utils.Erro("Select * from GrupoPermissoes where nome " + this.descricao, e.Message, e.StackTrace);
                throw new Exception("Falha ao Consultar Pessoa.");
            }
        }
    }
}

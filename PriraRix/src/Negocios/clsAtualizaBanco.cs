/*
 * Reads the schema version stored in Configuracao and replays, in ascending order, every migration
 * batch newer than it. VerificaVersao supplies the starting version string, the string overload of
 * AtualizaVersao turns it into a chain of batch builders, and the list overload runs one batch's
 * SQL statements in order inside a transaction from the base class, then commits. Each MontaLista
 * builder returns plain SQL strings whose last statement writes that batch's version into
 * Configuracao, so the version recorded after each committed batch is where the next run starts.
 * VerificaVersao must run first, because its result is the key AtualizaVersao switches on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrasaRa.DA;
using System.Data.Common;
using System.Data.SqlClient;
namespace PriraRix.Negocios
{
    /// <summary>
    /// Holds no fields of its own; it relies on QuerySQL, ExecuteReader, ValidarDadoString and
    /// IniciarTransacao inherited from AcessoBanco, and on the ConexaoDao singleton for commands.
    /// </summary>
    public class clsAtualizaBanco : AcessoBanco
    {
        /// <summary>
        /// Returns the Versao of the first Configuracao row, or "1.0.0" when there is no row, so an
        /// empty version table is treated as the oldest schema and receives the full migration
        /// chain; a read that throws is reported as an exception.
        /// </summary>
        public String VerificaVersao()
        {
            try
            {
                try
                {
                    // The query result is read through the inherited ExecuteReader, and the using
                    // block disposes the reader on every return path below.
                    QuerySQL = "SELECT Versao FROM Configuracao";
                    using (DbDataReader DataReader = ExecuteReader(QuerySQL))
                    {
                        // Only the first row is read; if Configuracao held several rows, whichever
                        // the server returns first decides the version.
                        if (DataReader.Read())
                        {
                            // The value passes through ValidarDadoString before it is returned,
                            // and the returned text must match one of the case labels in
                            // AtualizaVersao exactly, or no migration runs.
                            return ValidarDadoString(DataReader["Versao"]);
                        }
                        else
                        {
                            // An empty Configuracao table counts as version 1.0.0.
                            return "1.0.0";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure of the query itself, for example a missing Versao column, lands
                    // here and is passed on rather than read as 1.0.0.
                    System.Console.WriteLine(ex.Message);
                    throw;
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("", ex.Message, "class clsAtualizaBanco void VerificaVersao()");
                throw new Exception("O sistema não conseguiu \nAtualizar a base de bados.\nPor favor volte para a versão anterior.");
            }
        }

        /// <summary>
        /// Maps the current version to the batches still missing and runs them oldest first; each
        /// case lists the same tail of the chain starting just after its own version. For example
        /// "2.2.0" runs 2.3.0, 3.0.0, 4.0.0 and 4.1.0, in that order. A string with no case,
        /// including the newest "4.1.0", runs nothing. Each call commits separately, so
        /// Configuracao.Versao advances one batch at a time.
        /// </summary>
        public void AtualizaVersao(String versao)
        {
            try
            {
                switch (versao)
                {
                    // The oldest version runs all fifteen batches, from 1.1.0 through 4.1.0.
                    case "1.0.0":
                        // Order matters: later batches alter or rely on objects earlier ones
                        // create, such as the GrupoPermissoes flags and the PagamentosPessoas
                        // table that 4.0.0 rebuilds.
                        AtualizaVersao(MontaListaAtualizaVersao_1_1_0());
                        AtualizaVersao(MontaListaAtualizaVersao_1_2_0());
                        AtualizaVersao(MontaListaAtualizaVersao_1_3_0());
                        AtualizaVersao(MontaListaAtualizaVersao_1_4_0());
                        AtualizaVersao(MontaListaAtualizaVersao_1_5_0());
                        AtualizaVersao(MontaListaAtualizaVersao_1_6_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_1());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_5());
                        AtualizaVersao(MontaListaAtualizaVersao_2_2_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_3_0());
                        AtualizaVersao(MontaListaAtualizaVersao_3_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_1_0());
                        break;
                    case "1.1.0":
                        AtualizaVersao(MontaListaAtualizaVersao_1_2_0());
                        AtualizaVersao(MontaListaAtualizaVersao_1_3_0());
                        AtualizaVersao(MontaListaAtualizaVersao_1_4_0());
                        AtualizaVersao(MontaListaAtualizaVersao_1_5_0());
                        AtualizaVersao(MontaListaAtualizaVersao_1_6_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_1());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_5());
                        AtualizaVersao(MontaListaAtualizaVersao_2_2_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_3_0());
                        AtualizaVersao(MontaListaAtualizaVersao_3_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_1_0());
                        break;
                    case "1.2.0":
                        AtualizaVersao(MontaListaAtualizaVersao_1_3_0());
                        AtualizaVersao(MontaListaAtualizaVersao_1_4_0());
                        AtualizaVersao(MontaListaAtualizaVersao_1_5_0());
                        AtualizaVersao(MontaListaAtualizaVersao_1_6_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_1());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_5());
                        AtualizaVersao(MontaListaAtualizaVersao_2_2_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_3_0());
                        AtualizaVersao(MontaListaAtualizaVersao_3_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_1_0());
                        break;
                    case "1.3.0":
                        AtualizaVersao(MontaListaAtualizaVersao_1_4_0());
                        AtualizaVersao(MontaListaAtualizaVersao_1_5_0());
                        AtualizaVersao(MontaListaAtualizaVersao_1_6_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_1());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_5());
                        AtualizaVersao(MontaListaAtualizaVersao_2_2_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_3_0());
                        AtualizaVersao(MontaListaAtualizaVersao_3_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_1_0());
                        break;
                    case "1.4.0":
                        AtualizaVersao(MontaListaAtualizaVersao_1_5_0());
                        AtualizaVersao(MontaListaAtualizaVersao_1_6_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_1());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_5());
                        AtualizaVersao(MontaListaAtualizaVersao_2_2_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_3_0());
                        AtualizaVersao(MontaListaAtualizaVersao_3_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_1_0());
                        break;
                    case "1.5.0":
                        AtualizaVersao(MontaListaAtualizaVersao_1_6_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_1());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_5());
                        AtualizaVersao(MontaListaAtualizaVersao_2_2_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_3_0());
                        AtualizaVersao(MontaListaAtualizaVersao_3_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_1_0());
                        break;
                    case "1.6.0":
                        AtualizaVersao(MontaListaAtualizaVersao_2_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_1());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_5());
                        AtualizaVersao(MontaListaAtualizaVersao_2_2_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_3_0());
                        AtualizaVersao(MontaListaAtualizaVersao_3_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_1_0());
                        break;
                    case "2.0.0":
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_1());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_5());
                        AtualizaVersao(MontaListaAtualizaVersao_2_2_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_3_0());
                        AtualizaVersao(MontaListaAtualizaVersao_3_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_1_0());
                        break;
                    case "2.1.0":
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_1());
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_5());
                        AtualizaVersao(MontaListaAtualizaVersao_2_2_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_3_0());
                        AtualizaVersao(MontaListaAtualizaVersao_3_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_1_0());
                        break;
                    // Versions 2.1.1 to 2.1.4 share one entry point; there are no builders between
                    // them, so they all need only the batches from 2.1.5 on.
                    case "2.1.1":
                    case "2.1.2":
                    case "2.1.3":
                    case "2.1.4":
                        AtualizaVersao(MontaListaAtualizaVersao_2_1_5());
                        AtualizaVersao(MontaListaAtualizaVersao_2_2_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_3_0());
                        AtualizaVersao(MontaListaAtualizaVersao_3_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_1_0());
                        break;
                    case "2.1.5":
                        AtualizaVersao(MontaListaAtualizaVersao_2_2_0());
                        AtualizaVersao(MontaListaAtualizaVersao_2_3_0());
                        AtualizaVersao(MontaListaAtualizaVersao_3_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_1_0());
                        break;
                    case "2.2.0":
                        AtualizaVersao(MontaListaAtualizaVersao_2_3_0());
                        AtualizaVersao(MontaListaAtualizaVersao_3_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_1_0());
                        break;
                    case "2.3.0":
                        AtualizaVersao(MontaListaAtualizaVersao_3_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_1_0());
                        break;
                    case "3.0.0":
                        AtualizaVersao(MontaListaAtualizaVersao_4_0_0());
                        AtualizaVersao(MontaListaAtualizaVersao_4_1_0());
                        break;

                    // Adding a new batch means appending its call to every case here and adding a
                    // case for the version that was latest before it.
                    case "4.0.0":
                        AtualizaVersao(MontaListaAtualizaVersao_4_1_0());
                        break;
                }
            }
            catch (Exception ex)
            {
                // Anything thrown while building or committing a batch is logged here and not
                // rethrown, so the remaining batches in that case are skipped while those already
                // committed stay in place.
                Utils.Erro("", ex.Message, "class clsAtualizaBanco void VerificaVersao()");
            }
        }

        /// <summary>
        /// Runs one batch: every statement in list is sent as its own command, in list order, on
        /// one shared transaction, and the whole batch is committed at the end.
        /// </summary>
        public Boolean AtualizaVersao(List<String> lista)
        {            
            // One transaction per batch, so the batch's statements and its closing version update
            // are committed together by the Commit below.
            DbTransaction Transacao = IniciarTransacao();
            // Each string is sent as a separate command, which is what lets a CREATE PROCEDURE
            // string stand alone as the first statement of its batch, as SQL Server requires.
            foreach (String SQL in lista)
            {
                try
                {
                    // The command is built by the provider from the ConexaoDao singleton's
                    // read-write connection; ADO.NET only accepts a Transaction whose connection
                    // is the command's own connection.
                    using (DbCommand Command = ConexaoDao.getInstance().Provedor.Comando(SQL,
                        ConexaoDao.getInstance().ConexaoEscritaLeitura()))
                    {
                        Command.Transaction = Transacao;
                        // ExecuteNonQuery returns the number of rows affected, and SQL Server
                        // reports -1 for DDL, so the message appears only for statements that
                        // changed rows, such as the UPDATEs.
                        if (Command.ExecuteNonQuery() > 0)
                        {
                            System.Console.WriteLine("Atualizado");
                        }
                    }
                }
                catch (Exception Erro)
                {
                    // A failing statement is written to the console and the loop moves on, so the
                    // rest of the batch, including its version update, still runs and is
                    // committed.
                    System.Console.Write(Erro.Message + " " + Erro.StackTrace);
                }
            }
            // When no transaction was begun, the commands ran without one and there is nothing to
            // commit.
            if (Transacao != null)
            {
                Transacao.Commit();
            }
            // The result is always true; the calls in the switch above ignore it.
            return true;
        }

        /// <summary>
        /// Batch 1.1.0 removes obsolete permission, configuration, operator and fingerprint
        /// columns, drops four tables and one foreign key, widens Versao, adds backup and
        /// credit-history flags plus daily entry-control columns, grants the new flags, and records
        /// 1.1.0.
        /// </summary>
        public List<String> MontaListaAtualizaVersao_1_1_0()
        {
            // Each guard looks the column up in the PRIRARIX database's
            // INFORMATION_SCHEMA.COLUMNS, a three-part name that reads that database's catalog,
            // with UPPER on both sides so matching ignores case; a second run finds nothing to
            // drop or add and does nothing.
            List<String> lista = new List<String>()
            {
                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('EmpresaInclui')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN EmpresaInclui ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('EmpresaExclui')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN EmpresaExclui ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('PessoasDigitaisConsulta')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN PessoasDigitaisConsulta ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('PessoasDigitaisEdita')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN PessoasDigitaisEdita ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('PessoasDigitaisInclui')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN PessoasDigitaisInclui ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('PessoasDigitaisExclui')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN PessoasDigitaisExclui ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('HorariosPessoasConsulta')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN HorariosPessoasConsulta ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('HorariosPessoasEdita')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN HorariosPessoasEdita ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('HorariosPessoasInclui')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN HorariosPessoasInclui ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('HorariosPessoasExclui')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN HorariosPessoasExclui ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('FeriadosConsulta')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN FeriadosConsulta ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('FeriadosEdita')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN FeriadosEdita ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('FeriadosInclui')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN FeriadosInclui ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('FeriadosExclui')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN FeriadosExclui ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('ConfiguracaoConsulta')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN ConfiguracaoConsulta ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('ConfiguracaoEdita')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN ConfiguracaoEdita ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('ConfiguracaoInclui')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN ConfiguracaoInclui ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('ConfiguracaoExclui')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN ConfiguracaoExclui ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('MonitoramentoPara')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN MonitoramentoPara ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('MonitoramentoInicia')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN MonitoramentoInicia ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('MonitoramentoLiberaCatraca')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN MonitoramentoLiberaCatraca ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                " AND UPPER(COLUMN_NAME) = UPPER('RelatorioPessoasCredito')) " +
                " ALTER TABLE [GrupoPermissoes] DROP COLUMN " +
                " RelatorioPessoasCredito ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('Configuracao') " +
                " AND UPPER(COLUMN_NAME) = UPPER('LogoMarca')) " +
                " ALTER TABLE Configuracao DROP COLUMN LogoMarca ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('Configuracao') " +
                " AND UPPER(COLUMN_NAME) = UPPER('BloqueiaEmQuantasTentativas')) " +
                " ALTER TABLE Configuracao DROP COLUMN BloqueiaEmQuantasTentativas ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('Configuracao') " +
                " AND UPPER(COLUMN_NAME) = UPPER('TrocarSenhaQtdDias')) " +
                " ALTER TABLE Configuracao DROP COLUMN TrocarSenhaQtdDias ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('Configuracao') " +
                " AND UPPER(COLUMN_NAME) = UPPER('NaoRepeteSenha')) " +
                " ALTER TABLE Configuracao DROP COLUMN NaoRepeteSenha ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('Configuracao') " +
                " AND UPPER(COLUMN_NAME) = UPPER('ComplexidadeSenhas')) " +
                " ALTER TABLE Configuracao DROP COLUMN " +
                " ComplexidadeSenhas ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('Configuracao') " +
                " AND UPPER(COLUMN_NAME) = UPPER('SenhaCriptografada')) " +
                " ALTER TABLE Configuracao DROP COLUMN " +
                " SenhaCriptografada ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('Configuracao') " +
                " AND UPPER(COLUMN_NAME) = UPPER('PedirSenhaMonitoramento')) " +
                " ALTER TABLE Configuracao DROP COLUMN " +
                " PedirSenhaMonitoramento ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('Configuracao') " +
                " AND UPPER(COLUMN_NAME) = UPPER('IniciarMonitoramento')) " +
                " ALTER TABLE Configuracao DROP COLUMN " +
                " IniciarMonitoramento ",
                
                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('Empresas') " +
                " AND UPPER(COLUMN_NAME) = UPPER('DataCadastro')) " +
                " ALTER TABLE Empresas DROP COLUMN DataCadastro ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('Operador') " +
                " AND UPPER(COLUMN_NAME) = UPPER('CountSenhaInvalida')) " +
                " ALTER TABLE Operador DROP COLUMN CountSenhaInvalida ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('Operador') " +
                " AND UPPER(COLUMN_NAME) = UPPER('DataSenha')) " +
                " ALTER TABLE Operador DROP COLUMN DataSenha ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('PessoasDigitais') " +
                " AND UPPER(COLUMN_NAME) = UPPER('Digital1')) " +
                " ALTER TABLE PessoasDigitais DROP COLUMN Digital1 ",

                "IF EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
                " where UPPER(TABLE_NAME) = UPPER('PessoasDigitais') " +
                " AND UPPER(COLUMN_NAME) = UPPER('Digital2')) " +
                " ALTER TABLE PessoasDigitais DROP COLUMN Digital2 ",

                "IF EXISTS(SELECT name FROM sys.foreign_keys " +
                " WHERE OBJECT_NAME(parent_object_id)='Pessoas' " +
                " AND sys.foreign_keys.name = 'FK_CodigoPermissaoAcesso') " +
                " ALTER TABLE Pessoas DROP Constraint FK_CodigoPermissaoAcesso",

                "ALTER TABLE Configuracao ALTER COLUMN Versao varchar(11)",

                "IF EXISTS(SELECT name FROM sys.tables " +
                " WHERE sys.tables.name = 'Feriados') " +
                " DROP TABLE Feriados ",

                "IF EXISTS(SELECT name FROM sys.tables " +
                " WHERE sys.tables.name = 'GrupoAcesso') " +
                " DROP TABLE GrupoAcesso",

                "IF EXISTS(SELECT name FROM sys.tables " +
                " WHERE sys.tables.name = 'SenhasOperador') " +
                " DROP TABLE SenhasOperador",

                "IF EXISTS(SELECT name FROM sys.tables " +
                " WHERE sys.tables.name = 'PermissoesAcesso') " +
                " DROP TABLE PermissoesAcesso",

                "IF NOT EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
	            " WHERE UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
		        " AND UPPER(COLUMN_NAME) = UPPER('RelatorioHistoricoCredito')) " +
		        " ALTER TABLE GrupoPermissoes add RelatorioHistoricoCredito bit null",

                "IF NOT EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
	            " WHERE UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
		        " AND UPPER(COLUMN_NAME) = UPPER('CriaBackup')) " +
		        " ALTER TABLE GrupoPermissoes add [CriaBackup] [bit] null",

                "IF NOT EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
	            " WHERE UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
		        " AND UPPER(COLUMN_NAME) = UPPER('RestauraBackup')) " +
		        " ALTER TABLE GrupoPermissoes add [RestauraBackup] [bit] null",

                "Update GrupoPermissoes set CriaBackup = 1 where Codigo = 1",

                "Update GrupoPermissoes set RestauraBackup = 1 where Codigo = 1",

                "Update GrupoPermissoes set RelatorioHistoricoCredito = 1 " +
                " where RelatorioHorarios = 1 and RelatorioListadePresenca = 1 " +
                " and RelatorioMarcacoes = 1 and RelatorioHorarios = 1",

                "IF NOT EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
	            " WHERE UPPER(TABLE_NAME) = UPPER('Inners') " +
                " AND UPPER(COLUMN_NAME) = UPPER('ControlaEntradas')) " +
                " ALTER TABLE Inners add [ControlaEntradas] [bit] NULL", 
                
                "IF NOT EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
	            " WHERE UPPER(TABLE_NAME) = UPPER('Pessoas') " +
                " AND UPPER(COLUMN_NAME) = UPPER('ControlaEntradasDia')) " +
                " ALTER TABLE Pessoas add [ControlaEntradasDia] [bit] NULL, " +
		        " [QtdEntradasDia] [int] NULL",

                "Update Configuracao set versao = '1.1.0'"
            };
            // The list order is the execution order, and the version update is last so it only
            // runs after every schema change before it.
            return lista;
        }

        /// <summary>
        /// Batch 1.2.0 adds a delete-with-ticket permission flag, grants it to group 1, and
        /// recreates sp_NovoUsuarioBiometria. The flag is NOT NULL DEFAULT (0), so existing groups
        /// get 0. The procedure is dropped first because CREATE PROCEDURE fails if the name exists.
        /// It inserts a Pessoas row for the given card, using the first Empresas code and the first
        /// profile described as 'Aluno'.
        /// </summary>
        public List<String> MontaListaAtualizaVersao_1_2_0()
        {
            List<String> lista = new List<String>()
            {
              "IF NOT EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS " +
	          "   WHERE UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
		      "   AND UPPER(COLUMN_NAME) = UPPER('PessoaPermissaoExcluirComBilhete'))" +
		      "  ALTER TABLE GrupoPermissoes add [PessoaPermissaoExcluirComBilhete] [bit] NOT NULL DEFAULT (0)",

               "Update [GrupoPermissoes] set PessoaPermissaoExcluirComBilhete = 1 where codigo = 1",

               "IF EXISTS (SELECT * FROM SYSOBJECTS where name = 'sp_NovoUsuarioBiometria') " +
               " DROP PROCEDURE sp_NovoUsuarioBiometria",

                "CREATE PROCEDURE [dbo].[sp_NovoUsuarioBiometria] " +
                "@cartao varchar(16) " +
                " as " +
                " Begin " +
                "  Declare @Perfil int " +
                "  Declare @Empresa int " +
                "  SET @Empresa = (select top 1 codigo from Empresas) " +
                "  SET @Perfil = (Select Top 1 codigo from PerfilPessoas where Descricao = 'Aluno') " +
                " " +
                "  INSERT INTO Pessoas " +
                "  (Cartao,Nome, CodigoPerfil, CodigoPermissaoAcesso, CodigoEmpresa) " +
                "  values " +
                "  (@cartao, 'Usuário importado biometria', @Perfil, " +
                "  4 /* Bloqueado*/, @Empresa) " +
                " end; ",

                "Update Configuracao set versao = '1.2.0'"
            };
            return lista;
        }

        /// <summary>
        /// Batch 1.3.0 replaces sp_NovoUsuarioBiometria again: the profile is now the first
        /// PerfilPessoas row whatever its description, and ControlaEntradasDia, QtdEntradasDia and
        /// QtdCredito, columns the 1.1.0 batch and later ones rely on, are filled with 0
        /// explicitly.
        /// </summary>
        public List<String> MontaListaAtualizaVersao_1_3_0()
        {
            List<String> lista = new List<String>()
            {
              "if exists (select * from SYSOBJECTS where name = 'sp_NovoUsuarioBiometria') Drop Procedure sp_NovoUsuarioBiometria",
              "CREATE PROCEDURE [dbo].[sp_NovoUsuarioBiometria] @cartao VARCHAR(16) "+
                 " AS BEGIN "+
                 "    DECLARE @PerfilAcesso INT "+
                 "    DECLARE @Empresa INT "+
                 "    DECLARE @PermissaoAcesso INT "+
                 "    SET @Empresa = (SELECT TOP 1 codigo FROM Empresas) "+
                 "    SET @PerfilAcesso = (SELECT TOP 1 codigo FROM PerfilPessoas) "+
                 "    SET @PermissaoAcesso = 4 "+
                 "    INSERT INTO Pessoas (CodigoPermissaoAcesso, ControlaEntradasDia, QtdEntradasDia, CodigoPerfil, CodigoEmpresa, Cartao, Nome, QtdCredito) "+
                 "	            VALUES (4, 0, 0, @PerfilAcesso, @Empresa, @cartao, 'Usuário importado biometria', 0) END ",
              "Update Configuracao set versao = '1.3.0'"
            };
            return lista;
        }

        /// <summary>
        /// Batch 1.4.0 sets Telefone and Celular to varchar(11); if a stored value is longer, SQL
        /// Server rejects the ALTER and the list overload prints the error and carries on.
        /// </summary>
        public List<String> MontaListaAtualizaVersao_1_4_0()
        {
            List<String> lista = new List<String>()
            {
              "ALTER TABLE pessoas ALTER COLUMN Telefone varchar(11)",
              "ALTER TABLE pessoas ALTER COLUMN Celular varchar(11)",
              "Update Configuracao set versao = '1.4.0'"
            };
            return lista;
        }

        /// <summary>
        /// Batch 1.5.0 adds a nullable flag and copies each group's PessoaConsulta value into it,
        /// so every group starts with the same setting it had for PessoaConsulta.
        /// </summary>
        public List<String> MontaListaAtualizaVersao_1_5_0()
        {
            List<String> lista = new List<String>()
            {
                "IF NOT EXISTS( SELECT * FROM PRIRARIX.INFORMATION_SCHEMA.COLUMNS  " +
                 " WHERE UPPER(TABLE_NAME) = UPPER('GrupoPermissoes') " +
                 " AND UPPER(COLUMN_NAME) = UPPER('PessoaCadastrarDigitais')) " +
                 " ALTER TABLE GrupoPermissoes add  [PessoaCadastrarDigitais] [bit] null",

                "Update GrupoPermissoes set PessoaCadastrarDigitais = PessoaConsulta",

                "Update Configuracao set versao = '1.5.0'"
            };
            return lista;
        }

        /// <summary>
        /// Batch 1.6.0 repeats the Telefone and Celular change from 1.4.0, so a database at either
        /// version ends with both columns as varchar(11).
        /// </summary>
        public List<String> MontaListaAtualizaVersao_1_6_0()
        {
            List<String> lista = new List<String>()
            {
                "ALTER TABLE Pessoas ALTER COLUMN Telefone Varchar(11)",
                "ALTER TABLE Pessoas ALTER COLUMN Celular Varchar(11)",
                "Update Configuracao set versao = '1.6.0'",
            };
            return lista;
        }

        /// <summary>
        /// Batch 2.0.0 drops and re-adds QtdTemplatesBio and EquipamentoConfiguracao whenever they
        /// exist, checked through syscolumns, so the values below are always written fresh:
        /// QtdTemplatesBio becomes 2 on every Configuracao row. EquipamentoConfiguracao becomes 1
        /// only for the 'Administrador' group. Other groups are left NULL until 2.1.1 sets them to
        /// 0.
        /// </summary>
        public List<String> MontaListaAtualizaVersao_2_0_0()
        {
            List<String> lista = new List<String>()
            {
                 " IF EXISTS(SELECT 1 FROM syscolumns where ID = OBJECT_ID('Configuracao') " +
                 " AND NAME = 'QtdTemplatesBio') " +
                 " ALTER TABLE Configuracao DROP COLUMN QtdTemplatesBio",

                 " ALTER TABLE Configuracao ADD QtdTemplatesBio int NULL ",

                 " IF EXISTS(SELECT 1 FROM syscolumns where ID = OBJECT_ID('GrupoPermissoes') " +
                 " AND NAME = 'EquipamentoConfiguracao') " +
                 " ALTER TABLE GrupoPermissoes DROP COLUMN EquipamentoConfiguracao",

                 " ALTER TABLE GrupoPermissoes ADD EquipamentoConfiguracao BIT NULL ",

                 "UPDATE Configuracao SET QtdTemplatesBio = 2",

                 "UPDATE GrupoPermissoes SET EquipamentoConfiguracao = 1 WHERE Descricao = 'Administrador'",

                 "Update Configuracao set versao = '2.0.0'"

            };
            return lista;
        }

        /// <summary>
        /// Batch 2.1.0 applies the same varchar(11) change to Telefone and Celular a third time.
        /// </summary>
        public List<String> MontaListaAtualizaVersao_2_1_0()
        {
            List<String> lista = new List<String>()
            {
                        "ALTER TABLE pessoas ALTER COLUMN Telefone varchar(11)",
                        "ALTER TABLE pessoas ALTER COLUMN Celular varchar(11)",
                        "Update Configuracao set versao = '2.1.0'"
            };
            return lista;
        }

        /// <summary>
        /// Batch 2.1.1 turns EquipamentoConfiguracao NULLs into 0 before adding the default;
        /// padraoEquipamentoConfiguracao only fills rows inserted afterwards, which is why the
        /// UPDATE must run first.
        /// </summary>
        public List<String> MontaListaAtualizaVersao_2_1_1()
        {
            List<String> lista = new List<String>()
            {
                 "Update GrupoPermissoes set EquipamentoConfiguracao = 0 where EquipamentoConfiguracao is null",

                 "ALTER TABLE GrupoPermissoes " +
                 " ADD CONSTRAINT padraoEquipamentoConfiguracao DEFAULT 0 " +
                 " FOR EquipamentoConfiguracao",

                 "UPDATE Configuracao SET versao = '2.1.1'"
            };
            return lista;
        }

        /// <summary>
        /// Batch 2.1.5 changes no schema; it only records the version, which is also where 2.1.1
        /// through 2.1.4 enter the chain.
        /// </summary>
        public List<String> MontaListaAtualizaVersao_2_1_5()
        {
            List<String> lista = new List<String>()
            {
                 "UPDATE Configuracao SET versao = '2.1.5'"
            };
            return lista;
        }

        /// <summary>
        /// Batch 2.2.0 creates PagamentosPessoas with an identity key, links CodigoPessoa to
        /// Pessoas, resets Inners.TipoBiometria and records 2.2.0.
        /// </summary>
        public List<String> MontaListaAtualizaVersao_2_2_0()
        {
            List<String> lista = new List<String>()
            {
                 "CREATE TABLE DBO.PagamentosPessoas " +
                 "(" +
                 "[Codigo] int IDENTITY(1,1) NOT NULL, " +
                 "[CodigoPessoa] int NOT NULL, " +
                 "[Valor] DECIMAL(9,2) NOT NULL, " +
                 "[DataHora] DateTime NOT NULL, " +
                 "[Observacao] VARCHAR(255) NULL" +

                 " Constraint [pk_PagamentosPessoas] PRIMARY KEY CLUSTERED " +
                 "([Codigo] ASC)" +
                 " ON [PRIMARY])",

                 " ALTER TABLE DBO.PagamentosPessoas ADD CONSTRAINT " +
                 " Fk_PagamentosPessoas FOREIGN KEY(CodigoPessoa) References dbo.Pessoas(Codigo)",

                  " IF EXISTS(SELECT 1 FROM syscolumns where ID = OBJECT_ID('Inners') AND NAME = 'TipoBiometria') " +
                  " ALTER TABLE Inners DROP COLUMN TipoBiometria " +

                  " ALTER TABLE Inners ADD TipoBiometria INT NOT NULL DEFAULT(1)",

                  " UPDATE Configuracao SET versao = '2.2.0'"
            };
            return lista;
        }

        public List<String> MontaListaAtualizaVersao_2_3_0()
        {
            List<String> lista = new List<String>()
            {
                "DECLARE @ConstrainName as VARCHAR(200) " +
                "SELECT @ConstrainName = name FROM sys.default_constraints " +
                "WHERE parent_object_id = OBJECT_ID('GrupoPermissoes') " +
                "AND parent_column_id = (SELECT column_id FROM sys.columns WHERE object_id = OBJECT_ID('GrupoPermissoes') AND name = 'PagamentosPessoasIncluir') " +
                "EXEC(N'ALTER TABLE  GrupoPermissoes DROP Constraint ' + @ConstrainName) ",

                "IF EXISTS(SELECT 1 FROM syscolumns where ID = OBJECT_ID('GrupoPermissoes') AND NAME = 'PagamentosPessoasIncluir') " +
                "ALTER TABLE GrupoPermissoes DROP COLUMN PagamentosPessoasIncluir ",

                " ALTER TABLE GrupoPermissoes ADD PagamentosPessoasIncluir BIT NOT NULL DEFAULT(0) ",

                "DECLARE @ConstrainName as VARCHAR(200) " +
                "SELECT @ConstrainName = name FROM sys.default_constraints " +
                "WHERE parent_object_id = OBJECT_ID('GrupoPermissoes') " +
                "AND parent_column_id = (SELECT column_id FROM sys.columns WHERE object_id = OBJECT_ID('GrupoPermissoes') AND name = 'PagamentosPessoasAlterar') " +
                "EXEC(N'ALTER TABLE  GrupoPermissoes DROP Constraint ' + @ConstrainName) ",

                "IF EXISTS(SELECT 1 FROM syscolumns where ID = OBJECT_ID('GrupoPermissoes') AND NAME = 'PagamentosPessoasAlterar') " +
                "ALTER TABLE GrupoPermissoes DROP COLUMN PagamentosPessoasAlterar ",

                " ALTER TABLE GrupoPermissoes ADD PagamentosPessoasAlterar BIT NOT NULL DEFAULT(0) ",

                "DECLARE @ConstrainName as VARCHAR(200) " +
                "SELECT @ConstrainName = name FROM sys.default_constraints " +
                "WHERE parent_object_id = OBJECT_ID('GrupoPermissoes') " +
                "AND parent_column_id = (SELECT column_id FROM sys.columns WHERE object_id = OBJECT_ID('GrupoPermissoes') AND name = 'PagamentosPessoasExcluir') " +
                "EXEC(N'ALTER TABLE  GrupoPermissoes DROP Constraint ' + @ConstrainName) ",

                "IF EXISTS(SELECT 1 FROM syscolumns where ID = OBJECT_ID('GrupoPermissoes') AND NAME = 'PagamentosPessoasExcluir') " +
                "ALTER TABLE GrupoPermissoes DROP COLUMN PagamentosPessoasExcluir ",

                " ALTER TABLE GrupoPermissoes ADD PagamentosPessoasExcluir BIT NOT NULL DEFAULT(0)",

                "DECLARE @ConstrainName as VARCHAR(200) " +
                "SELECT @ConstrainName = name FROM sys.default_constraints " +
                "WHERE parent_object_id = OBJECT_ID('GrupoPermissoes') " +
                "AND parent_column_id = (SELECT column_id FROM sys.columns WHERE object_id = OBJECT_ID('GrupoPermissoes') AND name = 'PagamentosPessoasConsultar') " +
                "EXEC(N'ALTER TABLE  GrupoPermissoes DROP Constraint ' + @ConstrainName) ",

                "IF EXISTS(SELECT 1 FROM syscolumns where ID = OBJECT_ID('GrupoPermissoes') AND NAME = 'PagamentosPessoasConsultar') " +
                "ALTER TABLE GrupoPermissoes DROP COLUMN PagamentosPessoasConsultar ",

                " ALTER TABLE GrupoPermissoes ADD PagamentosPessoasConsultar BIT NOT NULL DEFAULT(0) ",

                "DECLARE @ConstrainName as VARCHAR(200) " +
                "SELECT @ConstrainName = name FROM sys.default_constraints " +
                "WHERE parent_object_id = OBJECT_ID('GrupoPermissoes') " +
                "AND parent_column_id = (SELECT column_id FROM sys.columns WHERE object_id = OBJECT_ID('GrupoPermissoes') AND name = 'RelatorioPagamentos') " +
                "EXEC(N'ALTER TABLE  GrupoPermissoes DROP Constraint ' + @ConstrainName) ",

                "IF EXISTS(SELECT 1 FROM syscolumns where ID = OBJECT_ID('GrupoPermissoes') AND NAME = 'RelatorioPagamentos') " +
                "ALTER TABLE GrupoPermissoes DROP COLUMN RelatorioPagamentos ",

                " ALTER TABLE GrupoPermissoes ADD RelatorioPagamentos BIT NOT NULL DEFAULT(0)",

                "UPDATE GrupoPermissoes SET PagamentosPessoasIncluir = 1, PagamentosPessoasAlterar = 1, " +
                "PagamentosPessoasExcluir = 1, PagamentosPessoasConsultar = 1, RelatorioPagamentos = 1 " +
                "WHERE Descricao = 'Administrador'",

                " UPDATE Configuracao SET versao = '2.3.0'"
            };
            return lista;
        }

        /// <summary>
        /// Batch 3.0.0 adds TipoBio and widens Template1 and Template2 to varchar(1040). A nullable
        /// column added with a DEFAULT but without WITH VALUES leaves existing rows NULL, so the
        /// UPDATE sets every row to 0 explicitly.
        /// </summary>
        public List<String> MontaListaAtualizaVersao_3_0_0()
        {
            List<String> lista = new List<String>()
            {
                "ALTER TABLE PessoasDigitais ADD TipoBio int default 0 ",
                "ALTER TABLE PessoasDigitais ALTER column Template1 varchar(1040) ",
                "ALTER TABLE PessoasDigitais ALTER column Template2 varchar(1040) ",
                "UPDATE PessoasDigitais set TipoBio  = 0 ",
                "UPDATE Configuracao SET Versao = '3.0.0'",
            };
            return lista;
        }

        /// <summary>
        /// Batch 4.0.0 adds Conexao and Migrador flags granted to 'Administrador'. It also rebuilds
        /// PagamentosPessoas so DataHora becomes VARCHAR(12) text: it renames the old table,
        /// creates the new one, copies the rows, then drops the renamed table. The renamed table
        /// keeps its original constraints until the DROP. CONVERT style 112 yields the
        /// eight-character yyyymmdd form, so the time of day is lost. Codigo values are issued
        /// again by IDENTITY from 1 in copy order rather than kept.
        /// </summary>
        public List<String> MontaListaAtualizaVersao_4_0_0()
		{
            List<String> lista = new List<String>()
            {
                " ALTER TABLE GrupoPermissoes ADD Conexao BIT NOT NULL DEFAULT(0)",

                " ALTER TABLE GrupoPermissoes ADD Migrador BIT NOT NULL DEFAULT(0)",

                "UPDATE GrupoPermissoes SET Conexao = 1, Migrador = 1 WHERE Descricao = 'Administrador'",

                "EXEC sp_rename 'PagamentosPessoas', 'temp_PagamentosPessoas'",

                "CREATE TABLE [dbo].PagamentosPessoas (Codigo INT IDENTITY(1,1) NOT NULL, CodigoPessoa int NOT NULL, " +
                "Valor DECIMAL(9,2) NOT NULL, DataHora VARCHAR(12) NOT NULL, Observacao VARCHAR(255) NULL, " +
                "FOREIGN KEY(CodigoPessoa) REFERENCES Pessoas(Codigo))",

                "INSERT INTO PagamentosPessoas(CodigoPessoa, Valor, DataHora, Observacao) SELECT CodigoPessoa, Valor, " +
                "CONVERT(VARCHAR(11), DataHora, 112), Observacao FROM temp_PagamentosPessoas",

                "DROP TABLE temp_PagamentosPessoas",

                "UPDATE Configuracao SET Versao = '4.0.0'",
            };
            return lista;
        }

        /// <summary>
        /// Batch 4.1.0 adds Inners.ConfirmacaoBio and Pessoas.PessoaSemBio as NOT NULL DEFAULT(0),
        /// so existing rows get 0. Its version, 4.1.0, is newer than every case in the switch, so a
        /// database recorded at 4.1.0 runs no batch.
        /// </summary>
        public List<String> MontaListaAtualizaVersao_4_1_0()
		{
            List<String> lista = new List<String>()
            {
                " ALTER TABLE Inners ADD ConfirmacaoBio BIT NOT NULL DEFAULT(0)",

                " ALTER TABLE Pessoas ADD PessoaSemBio BIT NOT NULL DEFAULT(0)",

                "UPDATE Configuracao SET Versao = '4.1.0'",
            };
            return lista;
        }
    }
}

/*
 * Reads and writes rows of the Faixas table, each keyed by schedule code, weekday and band number
 * and holding one time value. Adicionar and Atualizar first turn the typed time in HrHorario into
 * four digits and write it back into Horario on the object passed in. Only then do they build
 * parameters for the statements that MontarInsert and MontarUpdate produce. InserirRestantes fills
 * a schedule's full grid of 7 weekdays by 4 bands by calling Adicionar for every missing cell. All
 * methods share the inherited QuerySQL field, so each sets it just before running. Each catches
 * its own errors, logs them through Utils.Erro and returns false or an empty string.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BrasaRa;
using BrasaRa.DA;

namespace PriraRix.Negocios
{
    public class clsFaixas : AcessoBanco
    {
        #region "Atributos"
        private int codHorario;
        private int diaSemana;
        private int faixa;
        /// <summary>
        /// Stored time as digits only, for example 0805, derived from hrHorario by Adicionar and
        /// Atualizar.
        /// </summary>
        private string horario;
        /// <summary>
        /// Time as typed, with hours and minutes split by a colon. The exact text "  :" (two spaces
        /// then a colon) marks an empty entry.
        /// </summary>
        private string hrHorario;
        private string descricaoHorario;
        #endregion

        #region "Métodos Gets e Sets"

        /// <summary>
        /// hrHorario and descricaoHorario start as null. A null HrHorario passed to Adicionar or
        /// Atualizar fails at Split, is logged and returns false.
        /// </summary>
        public clsFaixas()
        {
            codHorario = 0;
            diaSemana = 0;
            faixa = 0;
            horario = "";
        }

        public int CodHorario
        {
            get { return codHorario; }
            set { codHorario = value; }
        }

        public int DiaSemana
        {
            get { return diaSemana; }
            set { diaSemana = value; }
        }

        public int Faixa
        {
            get { return faixa; }
            set { faixa = value; }
        }

        public string Horario
        {
            get { return horario; }
            set { horario = value; }
        }

        public string DescricaoHorario
        {
            get { return descricaoHorario; }
            set { descricaoHorario = value; }
        }

        public string HrHorario
        {
            get { return hrHorario; }
            set { hrHorario = value; }
        }


        #endregion

        #region "Metodos"

        /// <summary>
        /// The cast runs before the try, so an objeto that is not a clsFaixas throws
        /// InvalidCastException to the caller instead of being logged.
        /// </summary>
        public bool Adicionar(object objeto)
        {
            clsFaixas faixa = (clsFaixas)objeto;

            try
            {
                // Only the exact text "  :" skips formatting. Horario then keeps its current
                // value, which is "" on a freshly built object.
                if (faixa.hrHorario != "  :")
                {
                    string[] vHorario = faixa.hrHorario.Split(':');
                    // A part whose trimmed length is 1 is zero-padded, so "8:5" becomes "08" +
                    // "05" = "0805". Other parts are used as they stand, spaces included. Text
                    // without a colon throws at vHorario[1], and the catch logs it.
                    faixa.Horario = ((vHorario[0].Trim().Length == 1) ? "0" + vHorario[0].Trim() : vHorario[0]) + ((vHorario[1].Trim().Length == 1) ? "0" + vHorario[1].Trim() : vHorario[1]);
                }

                QuerySQL = MontarInsert("Faixas", "");

                List<System.Data.Common.DbParameter> parametros = new List<System.Data.Common.DbParameter>();
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@CodHorario", faixa.codHorario));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@DiaSemana", faixa.diaSemana));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@Faixa", faixa.faixa));
                // The parameter length is taken from the current horario text, so horario must not
                // be null at this point.
                parametros.Add(ValidaParString("@Horario", faixa.horario, faixa.horario.Length));

                // True only when at least one row was inserted.
                if (ExecuteNonQuery(QuerySQL, parametros) > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                Utils.Erro("Inserir faixa", ex.Message, "clsFaixas");
                return false;
            }
        }

        public bool Atualizar(object objeto)
        {
            clsFaixas faixa = (clsFaixas)objeto;
            try
            {
                // The filter names all three key columns taken from the object, so one band of one
                // weekday is targeted.
                string clausula = "CodHorario = " + faixa.codHorario + " AND DiaSemana = " + faixa.diaSemana + " AND Faixa = " + faixa.faixa;

                QuerySQL = MontarUpdate("Faixas", clausula, "");


                // For an empty entry, Horario becomes the text "null", which is then sent as the
                // @Horario value.
                if (faixa.hrHorario != "  :")
                {
                    string[] vHorario = faixa.hrHorario.Split(':');
                    faixa.Horario = ((vHorario[0].Trim().Length == 1) ? "0" + vHorario[0].Trim() : vHorario[0]) + ((vHorario[1].Trim().Length == 1) ? "0" + vHorario[1].Trim() : vHorario[1]);
                }
                else
                    faixa.Horario = "null";

                List<System.Data.Common.DbParameter> parametros = new List<System.Data.Common.DbParameter>();
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@CodHorario", faixa.codHorario));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@DiaSemana", faixa.diaSemana));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@Faixa", faixa.faixa));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@Horario", faixa.Horario));

                if (ExecuteNonQuery(QuerySQL, parametros) > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                // The logged SQL is rebuilt from the raw typed hrHorario for the message; it is
                // not the statement that ran.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("Update Faixas set Horario =  " + faixa.hrHorario);
                strSql.Append(" where CodHorario = " + faixa.codHorario);
                strSql.Append(" and DiaSemana = " + faixa.diaSemana);
                strSql.Append(" and Faixa = " + faixa.faixa);
                Utils.Erro(strSql.ToString(), ex.Message, "editar(int idHorario, int idDiaSemana, int idFaixa, string hrHorario)");
                return false;
            }
        }

        public bool Excluir(int codigo)
        {
            try
            {
                // Removes every weekday and band of the schedule at once. False means either
                // nothing matched or an error occurred.
                QuerySQL = "DELETE FROM Faixas WHERE CodHorario = " + codigo;

                if (ExecuteNonQuery(QuerySQL, null) > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("Delete from Faixas where CodHorario = " + codigo);
                Utils.Erro(strSql.ToString(), ex.Message, "excluir(int codigo)");
                return false;
            }
        }

        /// <summary>
        /// Returns "" both when no row matches and when the query fails, so callers cannot tell the
        /// two apart.
        /// </summary>
        public string consultar(int idHorario, int idDiaSemana, int idFaixa)
        {
            clsFaixas faixa = new clsFaixas();
            try
            {
                QuerySQL = "SELECT Horario FROM Faixas WHERE CodHorario = " + idHorario + " AND DiaSemana = " + idDiaSemana + " AND Faixa = " + idFaixa;

                using (System.Data.Common.DbDataReader dr = this.ExecuteReader(QuerySQL))
                {
                    if (dr.Read())
                    {
                        faixa.horario = base.ValidarDadoString(dr["Horario"]);
                    }
                    return faixa.Horario;
                }
            }
            catch (Exception ex)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("Select Horario from Faixas ");
                strSql.Append(" where CodHorario = " + idHorario);
                strSql.Append(" and DiaSemana = " + idDiaSemana);
                strSql.Append(" and Faixa = " + idFaixa);
                Utils.Erro(strSql.ToString(), ex.Message, "consultar(int idHorario, int idDiaSemana, int idFaixa)");

                return "";
            }
        }


        /// <summary>
        /// Walks weekdays 0 to 6 and bands 1 to 4, 28 cells in all. It inserts an empty row only
        /// where the count is 0 and leaves existing rows unchanged.
        /// </summary>
        public bool InserirRestantes(int idHorario)
        {
            int NrDiaSemana = 0;
            int NrFaixa = 1;
            int NrRegistros;
            try
            {
                while (NrDiaSemana <= 6)
                {
                    while (NrFaixa <= 4)
                    {
                        NrRegistros = 0;
                        // QuerySQL is reassigned on every pass because Adicionar, called below,
                        // overwrites the same field with its INSERT.
                        this.QuerySQL = "SELECT Count(*) FROM Faixas WHERE CodHorario = " + idHorario + " AND DiaSemana = " + NrDiaSemana + " AND Faixa = " + NrFaixa;
                        using (System.Data.Common.DbDataReader dr = base.ExecuteReader(QuerySQL))
                        {
                            if (dr.Read())
                            {
                                NrRegistros = base.ValidarDadoInt(dr.GetValue(0));
                            }
                        }
                        
                        if (NrRegistros == 0)
                        {
                            clsFaixas faixa = new clsFaixas();
                            faixa.codHorario = idHorario;
                            faixa.diaSemana = NrDiaSemana;
                            faixa.faixa = NrFaixa;
                            faixa.hrHorario= "  :";
                            // A failed insert is logged inside Adicionar and ends the walk with
                            // false, so a true return means all 28 rows exist.
                            if (!this.Adicionar(faixa))
                                return false;
                            faixa= null;
                        }
                        NrFaixa++;
                    }
                    // The reset is required. Without it, bands would be checked only for weekday
                    // 0.
                    NrFaixa = 1;
                    NrDiaSemana++;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The log records the weekday and band being processed when the exception
                // occurred.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("INSERT INTO Faixas(CodHorario, DiaSemana, Faixa, Horario) ");
                strSql.Append(" Values(" + idHorario + ", " + NrDiaSemana + ", " + NrFaixa + ", '  :')");
                Utils.Erro(strSql.ToString(), ex.Message, "InserirRestantes(int idHorario)");
                return false;
            }
        }

        #endregion


        #region "ToString"

        /// <summary>
        /// descricaoHorario may be null; concatenation then prints it as empty text.
        /// </summary>
        public override string ToString()
        {
            string ToString;
            ToString = "CodHorario: " + codHorario.ToString() + "; ";
            ToString = ToString + "Dia da semana: " + diaSemana.ToString() + "; ";
            ToString = ToString + "Faixa :" + faixa.ToString() + "; ";
            ToString = ToString + "Horario: " + horario.ToString() + "; ";
            ToString = ToString + "Descrição Horário: " + descricaoHorario;
            return ToString;
        }
        #endregion
    }
}

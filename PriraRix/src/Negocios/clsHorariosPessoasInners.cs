/*
 * Manages HorariosPessoasInners rows, each linking a person code to a schedule (Horarios) code and
 * an inner number, and checks a person's access against the time bands (Faixas) of a schedule for
 * the current day. Adicionar resolves schedule and inner descriptions to codes before inserting,
 * Consulta and ListaHorariosPessoasInners read links back, and VerificaInner and
 * VerificaHorarioPessoasInner answer yes/no questions about a person. Every method sets the
 * inherited QuerySQL before calling the base ExecuteReader or ExecuteNonQuery. Failure handling
 * differs per method: some log via Utils.Erro and return false or null, some rethrow a message
 * exception, and ExcluirHorPeInnCodPessoa lets exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using BrasaRa.DA;
using System.Data;


namespace PriraRix.Negocios
{
    public class clsHorariosPessoasInners : AcessoBanco
    {
        private String cartao = null;
        String descHorario;

        public String DescHorario
        {
            get { return descHorario; }
            set { descHorario = value; }
        }
        String descInner;

        public String DescInner
        {
            get { return descInner; }
            set { descInner = value; }
        }

        public String Cartao
        {
            get { return cartao; }
            set { cartao = value; }
        }

        int codigoPessoa;

        public int CodigoPessoa
        {
            get { return codigoPessoa; }
            set { codigoPessoa = value; }
        }
        int codigoHorario;

        public int CodigoHorario
        {
            get { return codigoHorario; }
            set { codigoHorario = value; }
        }
        int codigoInner;

        public int CodigoInner
        {
            get { return codigoInner; }
            set { codigoInner = value; }
        }

        /// <summary>
        /// Inserts one link from Obj's DescHorario, DescInner and CodigoPessoa; the two
        /// descriptions are first turned into codes by lookup, and those codes are stored in this
        /// instance's codigoHorario and codigoInner fields, not in Obj.
        /// </summary>
        public bool Adicionar(Object objeto)
        {

            try
            {

                clsHorariosPessoasInners Obj = (clsHorariosPessoasInners)objeto;

                // Null is treated as an empty description, and single quotes are doubled so that a
                // description containing an apostrophe still matches literally inside the SQL
                // string.
                QuerySQL = "SELECT Codigo FROM Horarios WHERE Descricao = '" + (Obj.DescHorario ?? "").Replace("'", "''") + "'";
                DbDataReader Usdr = base.ExecuteReader(QuerySQL);

                // Only the first matching schedule is used; with no match the reader is closed and
                // false is returned before anything is inserted.
                if (Usdr.Read())
                    codigoHorario = Usdr.GetInt32(Usdr.GetOrdinal("Codigo"));
                else
                {
                    Usdr.Close();
                    return false;
                }

                // The reader is closed before the variable is reused for the Inners lookup, which
                // opens a second reader.
                Usdr.Close();

                QuerySQL = "SELECT Numero FROM Inners WHERE Descricao = '" + (Obj.DescInner ?? "").Replace("'", "''") + "'";
                Usdr = base.ExecuteReader(QuerySQL);

                // Inners are keyed by Numero, which is the value the link row stores as
                // CodigoInner.
                if (Usdr.Read())
                    codigoInner = Usdr.GetInt32(Usdr.GetOrdinal("Numero"));
                else
                {
                    Usdr.Close();
                    return false;
                }

                Usdr.Close();

                QuerySQL = "INSERT INTO HorariosPessoasInners(CodigoHorario, CodigoPessoa, CodigoInner)";
                QuerySQL += " VALUES(@CodigoHorario, @CodigoPessoa, @CodigoInner)";

                List<DbParameter> parans = new List<DbParameter>();

                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@CodigoHorario", codigoHorario));
                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@CodigoPessoa", Obj.CodigoPessoa));
                parans.Add(ConexaoDao.getInstance().Provedor.Parametro("@CodigoInner", codigoInner));


                if (base.ExecuteNonQuery(QuerySQL, parans) > 0)
                {

                    return true;
                }

                else
                    return false;
            }
            catch (Exception ex)
            {
                // Duplicate-key failures, recognised by a message containing UNIQUE or the primary
                // key name, become a user-facing exception; any other error is logged with
                // QuerySQL, which still holds whichever of the three statements was running, and
                // yields false.
                if (ex.Message.Contains("UNIQUE") || ex.Message.Contains("pk_horariosPessoasInners"))
                    throw new Exception("Estes dados já estão cadastrados");
                Utils.Erro(QuerySQL, ex.Message, ex.StackTrace);
                return false;

            }
        }

        /// <summary>
        /// Deletes the single link matching all three codes; note the argument order pessoa,
        /// horario, inner. Returns false when nothing matched, and after logging a failure it
        /// throws a generic exception.
        /// </summary>
        public Boolean Excluir(int pessoa, int horario, int inner)
        {
            try
            {
                QuerySQL = "DELETE FROM HorariosPessoasInners WHERE CodigoHorario = " + horario + " AND CodigoPessoa = " + pessoa +" AND CodigoInner = " + inner;

                if (base.ExecuteNonQuery(QuerySQL, null) > 0)
                {
                    return true;
                }
                else
                    return false;
            }
            catch (Exception e)
            {
                Utils.Erro("Delete from horariosPessoas where CodigoHorario = " + horario + " a.CodigoPessoa == pessoa and a.codigoInner = " + inner, e.Message, "clsHorarioPessoaInners bool Excluir(int pessoa, int horario)");
                throw new Exception("Não foi possível ao excluir os dados de horários catraca!");
            }
        }

        /// <summary>
        /// Returns an Object that is a List of an anonymous type holding the three codes and both
        /// descriptions, so callers can bind to it or read it by reflection but cannot cast it to a
        /// named type.
        /// </summary>
        public Object Consulta(int pessoa)
        {
            try
            {
                // The inner joins drop links whose schedule or Inners row no longer exists; a
                // person with no links yields an empty list.
                QuerySQL = "SELECT hi.CodigoHorario, hi.CodigoPessoa, hi.CodigoInner, h.Descricao AS DescHorario, i.Descricao AS DescInner FROM HorariosPessoasInners hi INNER JOIN Horarios h ON hi.CodigoHorario = h.Codigo INNER JOIN Inners i ON hi.CodigoInner = i.Numero WHERE hi.CodigoPessoa = " + pessoa;

                using (DbDataReader Usdr = base.ExecuteReader(QuerySQL))
                {
                    List<clsHorariosPessoasInners> lista = new List<clsHorariosPessoasInners>();

                    while (Usdr.Read())
                    {
                        clsHorariosPessoasInners HorPes = new clsHorariosPessoasInners();

                        HorPes.codigoHorario = base.ValidarDadoInt(Usdr["CodigoHorario"]);
                        HorPes.codigoPessoa = base.ValidarDadoInt(Usdr["CodigoPessoa"]);
                        HorPes.codigoInner = base.ValidarDadoInt(Usdr["CodigoInner"]);
                        HorPes.DescHorario = base.ValidarDadoString(Usdr["DescHorario"]);
                        HorPes.DescInner = base.ValidarDadoString(Usdr["DescInner"]);
                        
                        lista.Add(HorPes);
                    }
                    // The projection copies each loaded object's fields into an anonymous object,
                    // and those field names become the property names callers see.
                    var cons = from hi in lista
                               select new
                               {
                                   hi.codigoHorario,
                                   hi.codigoPessoa,
                                   hi.codigoInner,
                                   hi.DescHorario,
                                   hi.DescInner
                               };

                    return cons.ToList();
                }
            }
            catch (Exception e)
            {
                Utils.Erro("select CodigoHOrario, CodigoPessoa, CodigoInner, Horario.Descricao Horario , Inner.Descricao Inner  from horariosPessoas  inner join horarios on codigoHorario = horarios.codigo inner join inner on codigoInner = inner.numero  where CodigoPessoa = " + pessoa, e.Message, "clsHorarioPessoaInners bool object Consulta(int pessoa)");
                throw new Exception("Não foi possível Consultar Horarios Catraca!");
            }
        }

        /// <summary>
        /// Returns every link with only the three codes set, leaving the descriptions null. After
        /// logging any error it returns null rather than an empty list, so callers must tell the
        /// two apart.
        /// </summary>
        public List<clsHorariosPessoasInners> ListaHorariosPessoasInners()
        {
            try
            {
                List<clsHorariosPessoasInners> ListaHorariosPessoasInner = new List<clsHorariosPessoasInners>();

                QuerySQL = @"SELECT * FROM HorariosPessoasInners";

                using (DbDataReader Usdr = base.ExecuteReader(QuerySQL))
                {
                    while (Usdr.Read())
                    {
                        clsHorariosPessoasInners hi = new clsHorariosPessoasInners();
                        hi.CodigoInner = ValidarDadoInt(Usdr["CodigoInner"]);
                        hi.CodigoPessoa = ValidarDadoInt(Usdr["CodigoPessoa"]);
                        hi.CodigoHorario = ValidarDadoInt(Usdr["CodigoHorario"]);
                        ListaHorariosPessoasInner.Add(hi);
                    }

                    return ListaHorariosPessoasInner.ToList();
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("", ex.Message, ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Reports whether the count from the query is above zero; no row, a zero count or any
        /// logged exception all give false.
        /// </summary>
        public Boolean VerificaInner(int codigo, int inner)
        {
            try
            {
                QuerySQL = "SELECT Count(*) FROM HorariosPessoasInners Hi INNER JOIN Inners I ON Hi.CodigoInner = "+inner+" WHERE Hi.CodigoPessoa = " + codigo;

                using (DbDataReader Usdr = base.ExecuteReader(QuerySQL))
                {
                    if (Usdr.Read())
                    {
                        if (ValidarDadoInt(Usdr.GetValue(0)) > 0)
                        {
                            return true;
                        }

                        return false;
                    }

                    return false;
                }

            }
            catch (Exception ex)
            {
                Utils.Erro("", ex.Message, ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Decides whether the person may pass now at this inner under the given schedule by
        /// comparing the current time with today's bands; any band count other than 1 to 4 gives
        /// false.
        /// </summary>
        public Boolean VerificaHorarioPessoasInner(int Codigo, int inner, int horario)
        {
            try
            {
                // DayOfWeek casts to 0 for Sunday through 6 for Saturday; that number, passed
                // through Utils.RetornaNumero, is matched against f.DiaSemana.
                int numero = Utils.RetornaNumero(((int)DateTime.Now.DayOfWeek).ToString("d"));

                List<clsFaixas> ListaFaxais = new List<clsFaixas>();

                // Ordered by Faixa so that list positions 0 to 3 follow band order, which the
                // cases below rely on when pairing bands into intervals.
                QuerySQL = "SELECT f.Faixa, f.Horario FROM HorariosPessoasInners hi INNER JOIN Horarios h ON hi.CodigoHorario = h.Codigo INNER JOIN Faixas f ON h.Codigo = f.CodHorario INNER JOIN Inners i ON hi.CodigoInner = i.Numero WHERE hi.CodigoPessoa = "+ Codigo + " AND i.Numero = "+ inner +" AND h.Descricao IS NOT NULL AND hi.CodigoHorario = " + horario + " AND f.DiaSemana = " + numero + " ORDER BY f.Faixa";

                using (DbDataReader Usdr = base.ExecuteReader(QuerySQL))
                {
                    while (Usdr.Read())
                    {
                        clsFaixas FX = new clsFaixas();

                        FX.Faixa = base.ValidarDadoInt(Usdr["Faixa"]);
                        FX.Horario = base.ValidarDadoString(Usdr["Horario"]);

                        ListaFaxais.Add(FX);
                    }
                    // Seconds are dropped, so comparisons work at minute precision, like the band
                    // times.
                    TimeSpan HoraAtual = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, 0);
                    switch(ListaFaxais.Count){
                        // Each Horario is read as HHmm: characters 0-1 are hours and 2-3 minutes,
                        // and an empty string counts as 00:00; for example "0730" gives 07:30. A
                        // string shorter than four characters makes Substring throw, which is
                        // logged and returns false.
                        case 1:
                            TimeSpan Faxa1 = new TimeSpan(Utils.RetornaNumero(ListaFaxais[0].Horario != "" ? ListaFaxais[0].Horario.Substring(0, 2).ToString() : "00"), Utils.RetornaNumero(ListaFaxais[0].Horario != "" ? ListaFaxais[0].Horario.Substring(2, 2).ToString() : "00"), 0);
                            // With one band, access is allowed from that time until the end of the
                            // day.
                            if (HoraAtual >= Faxa1)
                            {
                                return true;
                            }

                            return false;
                        case 2:
                            TimeSpan Faxa_1 = new TimeSpan(Utils.RetornaNumero(ListaFaxais[0].Horario != "" ? ListaFaxais[0].Horario.Substring(0, 2).ToString() : "00"), Utils.RetornaNumero(ListaFaxais[0].Horario != "" ? ListaFaxais[0].Horario.Substring(2, 2).ToString() : "00"),0);
                            TimeSpan Faxa2 = new TimeSpan(Utils.RetornaNumero(ListaFaxais[1].Horario != "" ? ListaFaxais[1].Horario.Substring(0, 2).ToString() : "00"), Utils.RetornaNumero(ListaFaxais[1].Horario != "" ? ListaFaxais[1].Horario.Substring(2, 2).ToString() : "00"),0);
                            
                            // Two bands form one inclusive interval; with 08:00 and 12:00, 12:00
                            // passes and 12:01 does not.
                            if (HoraAtual >= Faxa_1 && HoraAtual <= Faxa2)
                            {
                                return true;
                            }

                            return false;
                        case 3:
                            TimeSpan Fax_1 = new TimeSpan(Utils.RetornaNumero(ListaFaxais[0].Horario != "" ? ListaFaxais[0].Horario.Substring(0, 2).ToString() : "00"), Utils.RetornaNumero(ListaFaxais[0].Horario != "" ? ListaFaxais[0].Horario.Substring(2, 2).ToString() : "00"), 0);
                            TimeSpan Fax2 = new TimeSpan(Utils.RetornaNumero(ListaFaxais[1].Horario != "" ? ListaFaxais[1].Horario.Substring(0, 2).ToString() : "00"), Utils.RetornaNumero(ListaFaxais[1].Horario != "" ? ListaFaxais[1].Horario.Substring(2, 2).ToString() : "00"), 0);
                            TimeSpan Faxa3 = new TimeSpan(Utils.RetornaNumero(ListaFaxais[2].Horario != "" ? ListaFaxais[2].Horario.Substring(0, 2).ToString() : "00"), Utils.RetornaNumero(ListaFaxais[2].Horario != "" ? ListaFaxais[2].Horario.Substring(2, 2).ToString() : "00"), 0);
                            
                            // Three bands: the first two form an interval and the third is open
                            // until the end of the day; with 08:00, 12:00 and 13:00, 12:30 fails
                            // while 13:00 or 22:00 passes.
                            if ((HoraAtual >= Fax_1 && HoraAtual <= Fax2) || HoraAtual >= Faxa3)
                            {
                                return true;
                            }

                            return false;
                        case 4:
                            TimeSpan Faxa_R1 = new TimeSpan(Utils.RetornaNumero(ListaFaxais[0].Horario != "" ? ListaFaxais[0].Horario.Substring(0, 2).ToString() : "00"), Utils.RetornaNumero(ListaFaxais[0].Horario != "" ? ListaFaxais[0].Horario.Substring(2, 2).ToString() : "00"), 0);
                            TimeSpan Faxa2R1 = new TimeSpan(Utils.RetornaNumero(ListaFaxais[1].Horario != "" ? ListaFaxais[1].Horario.Substring(0, 2).ToString() : "00"), Utils.RetornaNumero(ListaFaxais[1].Horario != "" ? ListaFaxais[1].Horario.Substring(2, 2).ToString() : "00"), 0);
                            TimeSpan Faxa3R1 = new TimeSpan(Utils.RetornaNumero(ListaFaxais[2].Horario != "" ? ListaFaxais[2].Horario.Substring(0, 2).ToString() : "00"), Utils.RetornaNumero(ListaFaxais[2].Horario != "" ? ListaFaxais[2].Horario.Substring(2, 2).ToString() : "00"), 0);
                            TimeSpan Faxa4 = new TimeSpan(Utils.RetornaNumero(ListaFaxais[3].Horario != "" ? ListaFaxais[3].Horario.Substring(0, 2).ToString() : "00"), Utils.RetornaNumero(ListaFaxais[3].Horario != "" ? ListaFaxais[3].Horario.Substring(2, 2).ToString() : "00"), 0);
                           
                            // Four bands form two inclusive intervals; with 08:00-12:00 and
                            // 13:00-18:00, 12:30 and 18:01 fail while 13:00 passes.
                            if ((HoraAtual >= Faxa_R1 && HoraAtual <= Faxa2R1) || (HoraAtual >= Faxa3R1 && HoraAtual <= Faxa4))
                            {
                                return true;
                            }
                            return false;
                        // No bands for today, or more than four, denies access.
                        default:
                            return false;
                    }
                    
                } 

            }
            catch (Exception ex)
            {
                Utils.Erro("", ex.Message, ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Removes every link of a person and returns false when the person had none; there is no
        /// try here, so database errors reach the caller unlogged.
        /// </summary>
        public Boolean ExcluirHorPeInnCodPessoa(int codigoPessoa)
        {
            QuerySQL = "DELETE FROM HorariosPessoasInners WHERE CodigoPessoa = "+codigoPessoa;

            if (base.ExecuteNonQuery(QuerySQL, null) > 0)
            {
                return true;
            }
            else
                return false;
        }
    }
}

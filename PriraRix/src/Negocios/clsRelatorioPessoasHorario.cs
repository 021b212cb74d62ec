/*
 * Turns database rows into report rows for two gym reports. The first is a member list that can be
 * narrowed by person, profile, schedule and access permission code, and sorted by a chosen column.
 * The second is today's list of people present, worked out from entry and exit marks. The filter
 * codes are set through the properties beforehand and read only when ListarHorariosPessoas builds
 * its WHERE clause. Both listing methods load the company record once, copy its header fields into
 * every row, and on any failure log the error and throw a new exception with a fixed message.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Text;
using PriraRix.AcessoDados;
using BrasaRa.DA;
using TopRecursos;


namespace PriraRix.Negocios
{
    /// <summary>
    /// Uses QuerySQL, ExecuteReader and the ValidarDado helpers from AcessoBanco; each listing call
    /// overwrites QuerySQL, so after a call it holds the text of the last query built.
    /// </summary>
    public class clsRelatorioPessoasHorario : AcessoBanco
    {
        /// <summary>
        /// Filter codes read by ListarHorariosPessoas; a value of zero or below leaves that filter
        /// out of the query.
        /// </summary>
        int _CodigoPessoa;
        int _CodigoPerfil;
        int _CodigoHorario;
        int _CodigoPermissao;

        public int CodPessoa
        {
            get { return _CodigoPessoa; }
            set { _CodigoPessoa = value; }
        }
        public int CodPerfil
        {
            get { return _CodigoPerfil; }
            set { _CodigoPerfil = value; }
        }

        public int CodHorario
        {
            get { return _CodigoHorario; }
            set { _CodigoHorario = value; }
        }

        public int CodPermissao
        {
            get
            {
                return _CodigoPermissao;
            }

            set
            {
                _CodigoPermissao = value;
            }
        }

        /// <summary>
        /// tipoPermissao only matters together with CodPermissao. With the credit code, 1 keeps
        /// members with credits left and 2 keeps those with none. With the period code, 3 keeps
        /// periods ending today or later, 2 those ending exactly today and 1 those already ended.
        /// Any other pairing adds no condition. ordem picks the sort column: 1 profile, 2 start
        /// date, 3 end date, anything else name.
        /// </summary>
        public List<RelatorioHorariosPessoas> ListarHorariosPessoas(int tipoPermissao, int ordem)
        {
            List<RelatorioHorariosPessoas> lstHorarioPessoas = new List<RelatorioHorariosPessoas>();
            clsEmpresa empresa = new clsEmpresa();
            Image foto = null;
            // Read once before the query, so every row carries the same company header.
            empresa = empresa.Consultar();

            try
            {
                string consultaPessoa;
                // Each filter piece ends in AND so the pieces can be chained, and the name test
                // appended below always closes the chain, so the clause stays valid even with
                // every filter empty. Example: CodPessoa 0 and CodPerfil 3 give WHERE
                // ((p.CodigoPerfil = 3) AND  NOT p.Nome LIKE '%biometria%' ).
                if (CodPessoa > 0) consultaPessoa = "(p.Codigo = " + CodPessoa + ") AND "; else consultaPessoa = "";
                string consultaPerfilPessoa;
                if (CodPerfil > 0) consultaPerfilPessoa = "(p.CodigoPerfil = " + CodPerfil + ") AND "; else consultaPerfilPessoa = "";
                string consultaHorario;
                if (CodPermissao > 0) consultaHorario = "(p.CodigoPermissaoAcesso = " + CodPermissao + ") AND "; else consultaHorario = "";

                string consultaHorarioPessoa;
                // This filter is on the join table, so with a schedule chosen only members linked
                // to that schedule come back.
                if (CodHorario > 0) consultaHorarioPessoa = "(hi.CodigoHorario = " + CodHorario + ") AND "; else consultaHorarioPessoa = "";

                // The profile join is inner, so members without a matching profile never appear.
                // The schedule joins are left, so a member with no schedule still gets one row,
                // while a member with several schedules gets one row per schedule. The period
                // bounds compare DataFim with today's date followed by six zeros.
                QuerySQL = "SELECT p.Codigo AS CodigoPessoa, p.Nome, p.Matricula, p.Cartao, p.QtdCredito, p.DataInicio, " +
                	"p.DataFim, p.CodigoPermissaoAcesso, h.Descricao AS DescHorario, pl.Descricao AS DescPerfil " +
                	"FROM Pessoas p " +
                	"INNER JOIN PerfilPessoas pl ON pl.Codigo = p.CodigoPerfil " +
                	"LEFT JOIN HorariosPessoasInners hi ON hi.CodigoPessoa = p.Codigo " +
                	"LEFT JOIN Horarios h ON h.Codigo = hi.CodigoHorario " +
                	"WHERE (" + consultaPessoa +
                	consultaPerfilPessoa +
                	consultaHorarioPessoa +
                	consultaHorario + (CodPermissao == (int)clsPermissoesAcesso.Credito && tipoPermissao == 1 ? "p.QtdCredito > 0 " +
                	"AND " : (CodPermissao == (int)clsPermissoesAcesso.Credito && tipoPermissao == 2 ?
                	"p.QtdCredito <= 0 AND " : (CodPermissao == (int)clsPermissoesAcesso.Periodo && tipoPermissao == 3 ?
                	"p.DataFim >= " + DateTime.Now.ToString("yyyyMMdd000000") + " AND " : (CodPermissao == (int)clsPermissoesAcesso.Periodo && tipoPermissao == 2 ?
                	"p.DataFim = " + DateTime.Now.ToString("yyyyMMdd000000") + " AND " : (CodPermissao == (int)clsPermissoesAcesso.Periodo && tipoPermissao == 1 ? "p.DataFim < "
                	+ DateTime.Now.ToString("yyyyMMdd000000") + " AND " : "")))));

                // Always appended: it closes the parenthesis opened after WHERE and drops every
                // person whose name contains biometria.
                QuerySQL += " NOT p.Nome LIKE '%biometria%' )";

                string ordenarPor;
                switch (ordem)
                {
                    case 0: ordenarPor = "ORDER BY p.Nome ";
                        break;
                    case 1: ordenarPor = "ORDER BY pl.Descricao ";
                        break;
                    case 3: ordenarPor = "ORDER BY p.DataFim ";
                        break;
                    case 2: ordenarPor = "ORDER BY p.DataInicio ";
                        break;
                    default: ordenarPor = "ORDER BY p.Nome ";
                        break;
                }
                QuerySQL += ordenarPor;

                using (DbDataReader dr = ExecuteReader(QuerySQL))
                {
                    while (dr.Read())
                    {
                        RelatorioHorariosPessoas objPessoaHorario = new RelatorioHorariosPessoas();

                        objPessoaHorario.CartaoPessoa = base.ValidarDadoString(dr["Cartao"]);
                        objPessoaHorario.MatriculaPessoa = base.ValidarDadoString(dr["Matricula"]);
                        objPessoaHorario.NomePessoa = base.ValidarDadoString(dr["Nome"]);
                        objPessoaHorario.Codigo = base.ValidarDadoInt(dr["CodigoPessoa"]);
                        objPessoaHorario.DescricaoPerfil = base.ValidarDadoString(dr["DescPerfil"]);
                        // An empty schedule description is stored as a single space instead.
                        objPessoaHorario.DescricaoHorario = base.ValidarDadoString(dr["DescHorario"]) == "" ? " " : base.ValidarDadoString(dr["DescHorario"]);
                        // Codes 1 to 4 map to the labels Período, Crédito, Liberado and Bloqueado.
                        // Only a period row gets start and end dates and only a credit row gets a
                        // credit count; any other code leaves PermissaoAcesso unset.
                        switch (base.ValidarDadoInt(dr["CodigoPermissaoAcesso"]))
                        {
                            case 1:
                                objPessoaHorario.PermissaoAcesso = "Período:";
                                objPessoaHorario.DtFim = base.ValidarDadoString(dr["DataFim"]);
                                objPessoaHorario.DtInicio = base.ValidarDadoString(dr["DataInicio"]);
                                break;

                            case 2:
                                objPessoaHorario.PermissaoAcesso = "Crédito:";
                                objPessoaHorario.QtdCredito = base.ValidarDadoInt(dr["QtdCredito"]);
                                break;
                            case 3:
                                objPessoaHorario.PermissaoAcesso = "Liberado";
                                break;
                            case 4:
                                objPessoaHorario.PermissaoAcesso = "Bloqueado";
                                break;
                        }
                        objPessoaHorario.BairroEmpresa = empresa.Bairro;
                        objPessoaHorario.CidadeEmpresa = empresa.Municipio;
                        objPessoaHorario.EmailEmpresa = empresa.Email;
                        objPessoaHorario.EnderecoEmpresa = empresa.Endereco;
                        objPessoaHorario.RazaoEmpresa = empresa.RazaoSocial;
                        objPessoaHorario.TelefoneEmpresa = empresa.Telefone1;
                        objPessoaHorario.UFEmpresa = empresa.Uf;
                        objPessoaHorario.Foto = empresa.Foto;
                        if (foto != null)
                            objPessoaHorario.ImagemRevenda = Utils.converterImagem(foto);
                        lstHorarioPessoas.Add(objPessoaHorario);
                    }
                    return lstHorarioPessoas;

                }
            }
                    
            catch (Exception e)
            {
                StringBuilder mensagem = new StringBuilder();
                mensagem.Append("Select * From Pessoas where Numero = " + CodPessoa);
                Utils.Erro(mensagem.ToString(), e.Message, "ListarRelatorio(int[] List)");
                // The caught exception is not passed on; its message only reaches the log written
                // by Utils.Erro.
                throw new Exception("Não foi possível relacionar os horários.");
            }
        }

         /// <summary>
         /// Keeps a person when they have an entry-type mark today (Complemento 0, 66, 10 or 110)
         /// and no exit-type mark today (1, 67, 11 or 111), or, through the OR branch, for marks
         /// later than their latest exit-type mark today. Rows arrive ordered by time, then name,
         /// and each new row replaces any earlier row with the same name. So every name ends up
         /// once, holding its latest mark at that mark's position.
         /// </summary>
         public List<RelatorioPresenca> ListarPresenca()
        {
            Image foto = null;
            List<RelatorioPresenca> lstPessoas = new List<RelatorioPresenca>();
            clsEmpresa empresa = new clsEmpresa();
            empresa = empresa.Consultar();
            try
            {

                // Today's lower bound is a two-digit year, month and day followed by six zeros,
                // compared as a quoted string. GROUP BY over every selected column collapses rows
                // that are identical, including the time.
                QuerySQL = "SELECT m.CodigoPessoa, p.Nome, pp.Descricao, m.DataHora "
                      + "FROM Marcacoes m "
                      + "INNER JOIN Pessoas p ON p.Codigo = m.CodigoPessoa "
                      + "INNER JOIN PerfilPessoas pp ON p.CodigoPerfil = pp.Codigo "
                      + "WHERE DataHora >= '" + DateTime.Now.ToString("yyMMdd000000") + "' AND Complemento IN (0, 66, 10, 110) AND CodigoPessoa "
                      + "NOT IN (SELECT DISTINCT CodigoPessoa FROM Marcacoes WHERE DataHora >= '" + DateTime.Now.ToString("yyMMdd000000") + "' AND Complemento "
                      + "IN (1, 67, 11, 111)) OR DataHora > (SELECT MAX(DataHora) FROM Marcacoes m1 WHERE DataHora >= '" + DateTime.Now.ToString("yyMMdd000000")
                      + "' AND Complemento IN (1, 67, 11, 111) AND m.CodigoPessoa = m1.CodigoPessoa) "
                      + "GROUP BY m.CodigoPessoa, p.Nome, pp.Descricao, m.DataHora "
                      + "ORDER BY DataHora, Nome";
                using (DbDataReader dr = ExecuteReader(QuerySQL))
                {
                    while (dr.Read())
                    {
                        RelatorioPresenca objPessoasPresentes = new RelatorioPresenca();
                        objPessoasPresentes.BairroEmpresa = empresa.Bairro;
                        objPessoasPresentes.CidadeEmpresa = empresa.Municipio;
                        objPessoasPresentes.EmailEmpresa = empresa.Email;
                        objPessoasPresentes.EnderecoEmpresa = empresa.Endereco;
                        objPessoasPresentes.RazaoEmpresa = empresa.RazaoSocial;
                        objPessoasPresentes.TelefoneEmpresa = empresa.Telefone1;
                        objPessoasPresentes.UFEmpresa = empresa.Uf;
                        objPessoasPresentes.Foto = empresa.Foto;
                        objPessoasPresentes.CodigoPessoa = base.ValidarDadoInt(dr["CodigoPessoa"]);
                        objPessoasPresentes.NomePessoa = base.ValidarDadoString(dr["Nome"]);
                        objPessoasPresentes.PerfilPessoa = base.ValidarDadoString(dr["Descricao"]);
                        // DataHora is read as a digit string. Characters 6-7, 8-9 and 10-11, the
                        // positions after the six date digits in the layout of the bound above,
                        // become hh:mm:ss. A value shorter than 12 characters makes Substring
                        // throw, which ends in the catch below.
                        objPessoasPresentes.DataHoraMarcacao = base.ValidarDadoString(dr["DataHora"]).Substring(6,2) + ":" +
                            base.ValidarDadoString(dr["DataHora"]).Substring(8,2) + ":" + base.ValidarDadoString(dr["DataHora"]).Substring(10,2);
                        if (foto != null)
                            objPessoasPresentes.ImagemRevenda = Utils.converterImagem(foto);
                        if (lstPessoas.Count > 0)
                        {
                            // Matching is by name, not code, so two people sharing a name leave
                            // only the later row.
                            RemoverPessoaIgual(objPessoasPresentes.NomePessoa, ref lstPessoas);
                        }
                        lstPessoas.Add(objPessoasPresentes);
                    }
                    return lstPessoas;

                }
            }

            
            catch (Exception e)
            {
                StringBuilder mensagem = new StringBuilder();
                mensagem.Append("select * from Marcacoes A");
                mensagem.Append("where A.Complemento in (66,10,110)");
                mensagem.Append("and (Select COUNT(*) from");
                mensagem.Append("Marcacoes B where B.Complemento in (1,67,11,111)");
                mensagem.Append("and B.CodigoPessoa = A.CodigoPessoa and");
                mensagem.Append("B.DataHora > A.DataHora");
                mensagem.Append(") <= 0");
                Utils.Erro(mensagem.ToString(), e.Message, "ListarRelatorio(int[] List)");
                // Logs a fixed query text with the exception message, then hands the caller only
                // this generic message.
                throw new Exception("Não foi possível carregar a lista de presença.");
            }
        }

        /// <summary>
        /// Removes at most the first row whose name matches, then stops; with no match the list is
        /// left unchanged. Because ListarPresenca calls it before every Add, the list never holds
        /// two rows with one name, so one removal is enough.
        /// </summary>
        private void RemoverPessoaIgual(string pessoa, ref List<RelatorioPresenca> lista)
        {
            for (int linha = 0; linha < lista.Count; linha++)
            {
                if (pessoa == lista[linha].NomePessoa)
                {
                    lista.RemoveAt(linha);
                    return;
                }
            }
        }
    }
}

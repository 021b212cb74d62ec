/*
 * Builds access-report rows from the Marcacoes table joined to Pessoas and PerfilPessoas, filtered
 * by the properties set beforehand. Callers fill CodPessoa, CodPerfil, CodPermissao,
 * TipoPermissao, Ordenacao, DataInicio and DataFim, then call one of the two ListarAcessos
 * overloads; the overload that takes a schedule code also joins HorariosPessoasInners and keeps
 * only that schedule. Each overload writes its SQL into the inherited QuerySQL, reads it with
 * ExecuteReader and maps every row to a RelatorioAcessos, stamping each row with company data from
 * one clsEmpresa lookup. Errors in the query or mapping are logged through Utils.Erro and rethrown
 * as a generic exception.
 */
using System;
using PriraRix.Operadores;
using System.Collections.Generic;
using System.Windows.Forms;
using BrasaRa.DA;
using System.Data.Common;
using System.Drawing;
using PriraRix.AcessoDados;

namespace PriraRix.Negocios
{
    public class clsRelatorioAcessos : AcessoBanco
    {
        /// <summary>
        /// This is the person filter. Zero or a negative value leaves the query unfiltered by
        /// person, and the same holds for codPerfil and codPermissao below.
        /// </summary>
        private int codPessoa;
        private int codPerfil;
        private int codPermissao;
        /// <summary>
        /// Read only when CodPermissao equals clsPermissoesAcesso.Credito or
        /// clsPermissoesAcesso.Periodo. It then picks one extra condition on credit balance or end
        /// date; other values add none.
        /// </summary>
        private int tipoPermissao;
        /// <summary>
        /// Values 0 to 3 each pick a single sort column; any other value sorts by name, then
        /// date-time, then marking code.
        /// </summary>
        private int ordenacao;
        /// <summary>
        /// Both date bounds go through Convert.ToInt64 and are compared with DataHora cast to
        /// BIGINT, so they must hold digits in the same yyMMddHHmmss layout. A null string becomes
        /// 0, while empty or non-numeric text throws FormatException, which the catch turns into
        /// the generic error.
        /// </summary>
        private string dataInicio;
        private string dataFim;

        public int CodPessoa
        {
            get { return codPessoa; }
            set { codPessoa = value; }
        }
        public int CodPerfil
        {
            get { return codPerfil; }
            set { codPerfil = value; }
        }
        public int CodPermissao
        {
            get { return codPermissao; }
            set { codPermissao = value; }
        }
        public int TipoPermissao
        {
            get { return tipoPermissao; }
            set { tipoPermissao = value; }
        }
        public int Ordenacao
        {
            get { return ordenacao; }
            set { ordenacao = value; }
        }
        public string DataInicio
        {
            get { return dataInicio; }
            set { dataInicio = value; }
        }
        public string DataFim
        {
            get { return dataFim; }
            set { dataFim = value; }
        }

        /// <summary>
        /// Lists markings of people linked to schedule CodHorario, with the same filters as the
        /// parameterless overload. Here the person filter tests hi.CodigoPessoa instead of
        /// m.CodigoPessoa, and pl.Descricao is not selected.
        /// </summary>
        public List<RelatorioAcessos> ListarAcessos(int CodHorario)
        {
            Image img = null;
            List<RelatorioAcessos> listaRelatorioAcessos = new List<RelatorioAcessos>();
            clsEmpresa oEmpresa = new clsEmpresa();
            // The company is read once, outside the try, so a failure here reaches the caller
            // without passing through Utils.Erro. Its fields are copied into every row.
            oEmpresa = oEmpresa.Consultar();
            try
            {
                // Each optional filter ends in " AND " so the conditions chain into the mandatory
                // date-range clause that closes the WHERE, and an unused filter is an empty
                // string. For example, CodPessoa 5 alone yields "WHERE ((hi.CodigoPessoa = 5) AND
                // (hi.CodigoHorario = ...) AND  (CAST...".
                string filtrarPessoa = this.CodPessoa > 0 ? string.Concat(@"(hi.CodigoPessoa = ", this.CodPessoa, @") AND ") : "";
                string filtrarPerfil = this.CodPerfil > 0 ? string.Concat(@"(p.CodigoPerfil = ", this.CodPerfil, @") AND ") : "";
                string filtrarPermissao = this.CodPermissao > 0 ? string.Concat(@"(p.CodigoPermissaoAcesso = ", this.CodPermissao, @") AND ") : "";

                // The nested conditional adds at most one clause. With Credito, TipoPermissao 1
                // keeps positive QtdCredito and 2 keeps zero or negative. With Periodo, values 3,
                // 2 and 1 compare DataFim against today as yyMMdd000000 with >=, equality and <
                // respectively. GROUP BY on m.Codigo plus the selected columns leaves one row per
                // marking even when a person matches several HorariosPessoasInners rows.
                QuerySQL = string.Concat(@"SELECT p.Nome, p.Matricula, p.Cartao, p.Codigo, m.Inners, m.DataHora, m.Complemento FROM Marcacoes m INNER JOIN Pessoas p ON p.Codigo = m.CodigoPessoa INNER JOIN HorariosPessoasInners hi ON hi.CodigoPessoa = p.Codigo INNER JOIN PerfilPessoas pl ON p.CodigoPerfil = pl.Codigo WHERE (", filtrarPessoa, filtrarPerfil, @"(hi.CodigoHorario = ", CodHorario, @") AND ", filtrarPermissao, 
                    CodPermissao == clsPermissoesAcesso.Credito && TipoPermissao == 1 ? @"p.QtdCredito > 0 AND " : CodPermissao == clsPermissoesAcesso.Credito && TipoPermissao == 2 ? @"p.QtdCredito <= 0 AND " :
                    CodPermissao == clsPermissoesAcesso.Periodo && TipoPermissao == 3 ? @"p.DataFim >= " + DateTime.Now.ToString("yyMMdd000000") + @" AND " :
                    CodPermissao == clsPermissoesAcesso.Periodo && TipoPermissao == 2 ? @"p.DataFim == " + DateTime.Now.ToString("yyMMdd000000") + @" AND " :
                    CodPermissao == clsPermissoesAcesso.Periodo && TipoPermissao == 1 ? @"p.DataFim < " + DateTime.Now.ToString("yyMMdd000000") + @" AND " : "", @" (CAST(m.DataHora AS BIGINT) >= ", Convert.ToInt64(DataInicio), @" AND CAST(m.DataHora AS BIGINT) <= ", Convert.ToInt64(DataFim), @")) GROUP BY m.Codigo, p.Nome, p.Matricula, p.Cartao, p.Codigo, m.Inners, m.DataHora, m.Complemento ");

                string strOrdem = "";

                // Case 1 sorts by profile description through the pl join. Only the default
                // ordering has tie-breakers, so with the other orderings rows with equal keys come
                // back in whatever order the database returns them.
                switch (Ordenacao)
                {
                    case 0:
                        strOrdem = @"ORDER BY p.Nome ";
                        break;
                    case 1:
                        strOrdem = @"ORDER BY pl.Descricao ";
                        break;
                    case 3:
                        strOrdem = @"ORDER BY p.DataFim ";
                        break;
                    case 2:
                        strOrdem = @"ORDER BY p.DataInicio ";
                        break;
                    default:
                        strOrdem = @"ORDER BY p.Nome, m.DataHora, m.Codigo ";
                        break;
                }

                QuerySQL += strOrdem;

                // The reader is disposed when the block exits, including through the return below,
                // after all rows are mapped.
                using (DbDataReader DataReader = ExecuteReader(this.QuerySQL))
                {
                    while (DataReader.Read())
                    {
                        RelatorioAcessos oRelAcessos = new RelatorioAcessos();
                        oRelAcessos.Codigo = ValidarDadoInt(DataReader["Codigo"]);
                        oRelAcessos.NomePessoa = ValidarDadoString(DataReader["Nome"]);
                        oRelAcessos.MatriculaPessoa = ValidarDadoString(DataReader["Matricula"]);
                        oRelAcessos.CartaoPessoa = ValidarDadoString(DataReader["Cartao"]);
                        oRelAcessos.Catraca = ValidarDadoInt(DataReader["Inners"]).ToString();
                        string dataHora = ValidarDadoString(DataReader["DataHora"]);
                        // DataHora is read as yyMMddHHmmss and rewritten as dd/MM/20yy HH:mm:ss by
                        // fixed offsets. A value shorter than twelve characters makes Substring
                        // throw, which fails the whole listing.
                        oRelAcessos.DataHora = dataHora.Substring(4, 2) + @"/" + dataHora.Substring(2, 2) +
                            @"/20" + dataHora.Substring(0, 2) + @" " + dataHora.Substring(6, 2) + @":" +
                            dataHora.Substring(8, 2) + @":" + dataHora.Substring(10, 2);
                        oRelAcessos.BairroEmpresa = oEmpresa.Bairro;
                        oRelAcessos.Foto = oEmpresa.Foto;
                        oRelAcessos.CidadeEmpresa = oEmpresa.Municipio;
                        oRelAcessos.EmailEmpresa = oEmpresa.Email;
                        oRelAcessos.EnderecoEmpresa = oEmpresa.Endereco;
                        // Complemento codes map in pairs to text: 0 or 66 becomes Entrada, 1 or 67
                        // becomes Saída, 10 or 110 and 11 or 111 become the same words with "(*)",
                        // and 35 becomes Confirma. Any other code is shown as its number.
                        switch (ValidarDadoInt(DataReader["Complemento"]))
                        {
                            case 0:
                            case 66:
                                oRelAcessos.EntradaSaida = @"Entrada";
                                break;
                            case 1:
                            case 67:
                                oRelAcessos.EntradaSaida = @"Saída";
                                break;
                            case 10:
                            case 110:
                                oRelAcessos.EntradaSaida = @"Entrada (*)";
                                break;
                            case 11:
                            case 111:
                                oRelAcessos.EntradaSaida = @"Saída (*)";
                                break;
                            case 35:
                                oRelAcessos.EntradaSaida = @"Confirma";
                                break;
                            default:
                                oRelAcessos.EntradaSaida = ValidarDadoInt(DataReader["Complemento"]).ToString();
                                break;
                        }
                        oRelAcessos.RazaoEmpresa = oEmpresa.RazaoSocial;
                        oRelAcessos.TelefoneEmpresa = Utils.FormatTelefone(oEmpresa.Telefone1);
                        oRelAcessos.UFEmpresa = oEmpresa.Uf;
                        if(img != null)
                            oRelAcessos.ImagemRevenda = Utils.converterImagem(img);
                        listaRelatorioAcessos.Add(oRelAcessos);
                    }
                    return listaRelatorioAcessos;
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, and the caller gets a new exception with a fixed
                // message that does not carry the original as its inner exception.
                Utils.Erro("Listar acessos por horario", ex.Message, "Relatorio acessos");
                throw new Exception("Não foi possível Carregar");
            }
        }

        /// <summary>
        /// Lists markings for all schedules, with the same filters, SQL shape, ordering and row
        /// mapping as the overload above. The differences are that the person filter tests
        /// m.CodigoPessoa, HorariosPessoasInners is not joined, and pl.Descricao is selected and
        /// grouped.
        /// </summary>
        public List<RelatorioAcessos> ListarAcessos()
        {
            Image img = null;
            List<RelatorioAcessos> listaRelatorioAcessos = new List<RelatorioAcessos>();
            clsEmpresa oEmpresa = new clsEmpresa();
            oEmpresa = oEmpresa.Consultar();
            try
            {
                string filtrarPessoa = this.CodPessoa > 0 ? string.Concat(@"(m.CodigoPessoa = ", this.CodPessoa, @") AND ") : "";
                string filtrarPerfil = this.CodPerfil > 0 ? string.Concat(@"(p.CodigoPerfil = ", this.CodPerfil, @") AND ") : "";
                string filtrarPermissao = this.CodPermissao > 0 ? string.Concat(@"(p.CodigoPermissaoAcesso = ", this.CodPermissao, @") AND ") : "";
                // Filters chain the same way as above. For example, with every filter unset and no
                // credit or period match, the WHERE holds only the DataInicio to DataFim range on
                // DataHora.
                QuerySQL = string.Concat(@"SELECT p.Nome, p.Matricula, p.Cartao, p.Codigo, m.Inners, m.DataHora, m.Complemento, pl.Descricao FROM Marcacoes m INNER JOIN Pessoas p ON p.Codigo = m.CodigoPessoa INNER JOIN PerfilPessoas pl ON p.CodigoPerfil = pl.Codigo WHERE (", filtrarPessoa, filtrarPerfil, filtrarPermissao,
                    CodPermissao == clsPermissoesAcesso.Credito && TipoPermissao == 1 ? @"p.QtdCredito > 0 AND " : CodPermissao == clsPermissoesAcesso.Credito && TipoPermissao == 2 ? @"p.QtdCredito <= 0 AND " :
                    CodPermissao == clsPermissoesAcesso.Periodo && TipoPermissao == 3 ? @"p.DataFim >= " + DateTime.Now.ToString("yyMMdd000000") + @" AND " :
                    CodPermissao == clsPermissoesAcesso.Periodo && TipoPermissao == 2 ? @"p.DataFim == " + DateTime.Now.ToString("yyMMdd000000") + @" AND " :
                    CodPermissao == clsPermissoesAcesso.Periodo && TipoPermissao == 1 ? @"p.DataFim < " + DateTime.Now.ToString("yyMMdd000000") + @" AND " : "", @" (CAST(m.DataHora AS BIGINT) >= ", Convert.ToInt64(DataInicio), @" AND CAST(m.DataHora AS BIGINT) <= ", Convert.ToInt64(DataFim), @")) GROUP BY m.Codigo, p.Nome, p.Matricula, p.Cartao, p.Codigo, m.Inners, m.DataHora, m.Complemento, pl.Descricao ");

                string strOrdem = "";

                // Ordering codes match the other overload, so one Ordenacao value gives the same
                // sort in both listings.
                switch (Ordenacao)
                {
                    case 0:
                        strOrdem = @"ORDER BY p.Nome ";
                        break;
                    case 1:
                        strOrdem = @"ORDER BY pl.Descricao ";
                        break;
                    case 3:
                        strOrdem = @"ORDER BY p.DataFim ";
                        break;
                    case 2:
                        strOrdem = @"ORDER BY p.DataInicio ";
                        break;
                    default:
                        strOrdem = @"ORDER BY p.Nome, m.DataHora, m.Codigo ";
                        break;
                }

                QuerySQL += strOrdem;

                using (DbDataReader DataReader = ExecuteReader(this.QuerySQL))
                {
                    while (DataReader.Read())
                    {
                        RelatorioAcessos oRelAcessos = new RelatorioAcessos();
                        oRelAcessos.Codigo = ValidarDadoInt(DataReader["Codigo"]);
                        oRelAcessos.NomePessoa = ValidarDadoString(DataReader["Nome"]);
                        oRelAcessos.MatriculaPessoa = ValidarDadoString(DataReader["Matricula"]);
                        oRelAcessos.CartaoPessoa = ValidarDadoString(DataReader["Cartao"]);
                        oRelAcessos.Catraca = ValidarDadoInt(DataReader["Inners"]).ToString();
                        string dataHora = ValidarDadoString(DataReader["DataHora"]);
                        // This needs the same twelve-character DataHora as the schedule overload,
                        // or Substring throws.
                        oRelAcessos.DataHora = dataHora.Substring(4, 2) + @"/" + dataHora.Substring(2, 2) +
                            @"/20" + dataHora.Substring(0, 2) + @" " + dataHora.Substring(6, 2) + @":" +
                            dataHora.Substring(8, 2) + @":" + dataHora.Substring(10, 2);
                        oRelAcessos.Foto = oEmpresa.Foto;
                        oRelAcessos.CidadeEmpresa = oEmpresa.Municipio;
                        oRelAcessos.BairroEmpresa = oEmpresa.Bairro;
                        oRelAcessos.EmailEmpresa = oEmpresa.Email;
                        oRelAcessos.EnderecoEmpresa = oEmpresa.Endereco;
                        switch (ValidarDadoInt(DataReader["Complemento"]))
                        {
                            case 0:
                            case 66:
                                oRelAcessos.EntradaSaida = @"Entrada";
                                break;
                            case 1:
                            case 67:
                                oRelAcessos.EntradaSaida = @"Saída";
                                break;
                            case 10:
                            case 110:
                                oRelAcessos.EntradaSaida = @"Entrada (*)";
                                break;
                            case 11:
                            case 111:
                                oRelAcessos.EntradaSaida = @"Saída (*)";
                                break;
                            case 35:
                                oRelAcessos.EntradaSaida = @"Confirma";
                                break;
                            default:
                                oRelAcessos.EntradaSaida = ValidarDadoInt(DataReader["Complemento"]).ToString();
                                break;
                        }
                        oRelAcessos.RazaoEmpresa = oEmpresa.RazaoSocial;
                        oRelAcessos.TelefoneEmpresa = Utils.FormatTelefone(oEmpresa.Telefone1);
                        oRelAcessos.UFEmpresa = oEmpresa.Uf;
                        if(img != null)
                            oRelAcessos.ImagemRevenda = Utils.converterImagem(img);
                        listaRelatorioAcessos.Add(oRelAcessos);
                    }
                    return listaRelatorioAcessos;
                }
            }
            catch (Exception ex)
            {
                // Logged under a different operation label than the schedule overload, which
                // separates the two paths in the log.
                Utils.Erro("Listar acessos", ex.Message, "Relatorio acessos");
                throw new Exception("Não foi possível Carregar");
            }
        }
    }
}

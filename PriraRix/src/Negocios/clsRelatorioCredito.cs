/*
 * Builds credit-history report rows from the database through the `QuerySQL` property and
 * `ExecuteReader` method inherited from `AcessoBanco`. Each listing assembles its SQL as text,
 * maps every row into a `RelatorioHorarioPessoasCredito` and stamps it with company header data
 * loaded once per call through `clsEmpresa.Consultar`. The second listing reads the four code
 * properties as optional filters, so callers set `CodPessoa`, `CodPerfil`, `CodHorario` and
 * `CodPermissao` before calling it. Stored digit-string dates are reshaped for display by
 * `FormatarData`.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using BrasaRa.DA;
using System.Text;
using PriraRix.AcessoDados;
using System.Windows.Forms;
namespace PriraRix.Negocios
{
    class clsRelatorioCredito : AcessoBanco
    {
        /// <summary>
        /// Backing fields for the four code properties; they start at zero, which the second
        /// listing treats as no filter for that code.
        /// </summary>
        private int bb;
        private int bc;
        private int bd;
        private int be;
        public int CodPessoa
        {
            get
            {
                return bb;
            }
            set
            {
                bb = value;
            }
        }
        public int CodPerfil
        {
            get
            {
                return bc;
            }
            set
            {
                bc = value;
            }
        }
        public int CodHorario
        {
            get
            {
                return bd;
            }
            set
            {
                bd = value;
            }
        }
        public int CodPermissao
        {
            get
            {
                return be;
            }
            set
            {
                be = value;
            }
        }

        /// <summary>
        /// Searches for people whose name, profile description, card or registration contains
        /// `Nome`, limited to `CodigoPermissaoAcesso` 2. It returns a `Pessoas` filled from the
        /// first row only; with no match, the object keeps its default values.
        /// </summary>
        public object ConsultaCredito(string Nome, OrdemPessoa ordem)
        {
            // Null becomes empty text, so each `LIKE '%%'` matches everything. Single quotes are
            // doubled, so O'Neil is written as O''Neil and stays inside the SQL string literal.
            string filtro = (Nome ?? "").Replace("'", "''");
            // The four text matches are grouped in parentheses, so the permission condition
            // applies to all of them rather than only to the last `OR`.
            string consulta = "SELECT p.Codigo, p.Nome, p.Cartao, p.Matricula, pp.Descricao FROM Pessoas p INNER JOIN PerfilPessoas pp ON p.CodigoPerfil = pp.Codigo WHERE ((p.Nome LIKE '%"
                + filtro + "%' OR (pp.Descricao LIKE '%"
                + filtro + "%')) OR p.Cartao LIKE '%"
                + filtro + "%' OR p.Matricula LIKE '%"
                + filtro + "%') AND p.CodigoPermissaoAcesso = 2 ";

            // The card and registration orders cast to numbers, so "10" sorts after "9"; the
            // default case sorts the card as plain text.
            switch (ordem)
            {
                case OrdemPessoa.Cartao:
                    QuerySQL = consulta + "ORDER BY CAST(p.Cartao AS BIGINT)";
                    break;
                case OrdemPessoa.CartaoDesc:
                    QuerySQL = consulta + "ORDER BY CAST(p.Cartao AS BIGINT) DESC";
                    break;
                case OrdemPessoa.Matricula:
                    QuerySQL = consulta + "ORDER BY CAST(p.Matricula AS INT)";
                    break;
                case OrdemPessoa.MatriculaDesc:
                    QuerySQL = consulta + "ORDER BY CAST(p.Matricula AS INT) DESC";
                    break;
                default:
                    QuerySQL = consulta + "ORDER BY p.Cartao";
                    break;
            }

            using (DbDataReader leitor = ExecuteReader(QuerySQL))
            {
                Pessoas pessoa = new Pessoas();
                // Only the first row is read; any further matches are left unread when the reader
                // is disposed.
                if (leitor.Read())
                {
                    pessoa.Codigo = ValidarDadoInt(leitor["Codigo"]);
                    pessoa.Nome = ValidarDadoString(leitor["Nome"]);
                    pessoa.Cartao = ValidarDadoString(leitor["Cartao"]);
                    pessoa.Matricula = ValidarDadoString(leitor["Matricula"]);
                    pessoa.Perfil.Descricao = ValidarDadoString(leitor["Descricao"]);
                }
                return pessoa;
            }
        }

        /// <summary>
        /// Lists history entries for the given person codes, ordered by entry date.
        /// </summary>
        public List<RelatorioHorarioPessoasCredito> ListarRelatorioHistoricoCredito(int[] List)
        {
            // For example, {3, 7, 12} becomes "3,7,12", which fills the `IN (...)` list below.
            string codigos = ArrayToString(List);
            List<RelatorioHorarioPessoasCredito> lista = new List<RelatorioHorarioPessoasCredito>();
            clsEmpresa empresa = new clsEmpresa();
            // Never assigned in this method, so `converterImagem` receives null for every item.
            Image imagemRevenda = null;
            empresa = empresa.Consultar();
            int codigoPessoa = 0;
            try
            {
                QuerySQL = "SELECT p.Nome, p.Matricula, p.Cartao, h.CodigoPessoa, h.Quantidade, h.TipoEntrada, h.Data FROM Pessoas p INNER JOIN HistoricoCredito h ON P.Codigo = h.CodigoPessoa WHERE h.CodigoPessoa in (" + codigos + ") ORDER BY h.Data";
                using (DbDataReader leitor = ExecuteReader(QuerySQL))
                {
                    RelatorioHorarioPessoasCredito item;
                    // `FieldCount` counts columns, not rows. When columns exist, one item is added
                    // per row (none if there are no rows). Otherwise a single item holding only
                    // company data is added, so the report still has its header.
                    if (leitor.FieldCount > 0)
                    {
                        while (leitor.Read())
                        {
                            item = new RelatorioHorarioPessoasCredito();
                            item.Codigo = ValidarDadoInt(leitor["CodigoPessoa"]);
                            item.NomePessoa = ValidarDadoString(leitor["Nome"]);
                            item.MatriculaPessoa = ValidarDadoString(leitor["Matricula"]);
                            item.CartaoPessoa = ValidarDadoString(leitor["Cartao"]);
                            item.QtdeCredito = ValidarDadoInt(leitor["Quantidade"]);
                            item.TipoEnttrada = ValidarDadoString(leitor["TipoEntrada"]);
                            item.Data = FormatarData(ValidarDadoString(leitor["Data"]));
                            PreencherEmpresa(item, empresa, imagemRevenda);
                            lista.Add(item);
                        }
                    }
                    else
                    {
                        item = new RelatorioHorarioPessoasCredito();
                        PreencherEmpresa(item, empresa, imagemRevenda);
                        lista.Add(item);
                    }
                    return lista;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged through `Utils.Erro` with the exception message, then
                // replaced by a generic exception, so callers see only "Não foi possível
                // Carregar".
                StringBuilder sql = new StringBuilder();
                sql.Append("Select * From HistoricoCredito where CodigoPessoa = " + codigoPessoa + " order by Data");
                Utils.Erro(sql.ToString(), ex.Message, "ListarRelatorio(int[] List)");
                throw new Exception("Não foi possível Carregar");
            }
        }

        /// <summary>
        /// Lists history entries filtered by whichever code properties are above zero, plus a
        /// situation filter chosen from `CodPermissao` and `tipoPermissao`. Rows whose name
        /// contains "biometria" are always excluded.
        /// </summary>
        public List<RelatorioHorarioPessoasCredito> ListarRelatorioHistoricoCredito(int tipoPermissao, int ordem)
        {
            List<RelatorioHorarioPessoasCredito> lista = new List<RelatorioHorarioPessoasCredito>();
            clsEmpresa empresa = new clsEmpresa();
            Image imagemRevenda = null;
            empresa = empresa.Consultar();
            int codigoPessoa = 0;
            try
            {
                // Each optional filter ends in "AND", so any combination, including none, chains
                // onto the fixed `NOT p.Nome LIKE` clause that closes the `WHERE` clause.
                string filtroPessoa = CodPessoa > 0 ? "(hi.CodigoPessoa = " + CodPessoa + ") AND " : "";
                string filtroPerfil = CodPerfil > 0 ? "(p.CodigoPerfil = " + CodPerfil + ") AND " : "";
                string filtroPermissao = CodPermissao > 0 ? "(p.CodigoPermissaoAcesso = " + CodPermissao + ") AND " : "";
                string filtroHorario = CodHorario > 0 ? "(hi.CodigoHorario = " + CodHorario + ") AND " : "";
                // Today's date digits followed by six zeros, which is midnight in the
                // yyyyMMddHHmmss layout; it is compared directly with `DataFim` below.
                string hoje = DateTime.Now.ToString("yyyyMMdd000000");

                string filtroSituacao = "";
                // With `Credito`: 1 keeps a positive balance and 2 keeps zero or less. With
                // `Periodo`: 3 keeps end stamps from today's midnight on, 2 keeps exactly that
                // stamp, and 1 keeps earlier ones. Any other combination adds no situation filter.
                if (CodPermissao == clsPermissoesAcesso.Credito && tipoPermissao == 1)
                    filtroSituacao = "p.QtdCredito > 0 AND ";
                else if (CodPermissao == clsPermissoesAcesso.Credito && tipoPermissao == 2)
                    filtroSituacao = "p.QtdCredito <= 0 AND ";
                else if (CodPermissao == clsPermissoesAcesso.Periodo && tipoPermissao == 3)
                    filtroSituacao = "p.DataFim >= " + hoje + " AND ";
                else if (CodPermissao == clsPermissoesAcesso.Periodo && tipoPermissao == 2)
                    filtroSituacao = "p.DataFim = " + hoje + " AND ";
                else if (CodPermissao == clsPermissoesAcesso.Periodo && tipoPermissao == 1)
                    filtroSituacao = "p.DataFim < " + hoje + " AND ";

                // Joining `HorariosPessoasInners` can repeat a history row once per schedule.
                // Grouping on every selected column collapses those repeats. `pl.Descricao`,
                // `DataInicio` and `DataFim` are also grouped so they can appear in `ORDER BY`.
                QuerySQL = "SELECT h.Codigo, h.CodigoPessoa, p.Nome, p.Matricula, p.Cartao, h.Quantidade, h.TipoEntrada, h.Data FROM Pessoas p INNER JOIN PerfilPessoas pl ON pl.Codigo = p.CodigoPerfil INNER JOIN HistoricoCredito h ON p.Codigo = h.CodigoPessoa INNER JOIN HorariosPessoasInners hi ON P.Codigo = hi.CodigoPessoa WHERE ("
                    + filtroPessoa + filtroPerfil + filtroHorario + filtroPermissao + filtroSituacao
                    + " NOT p.Nome LIKE '%biometria%' ) GROUP BY h.Codigo, h.CodigoPessoa, p.Nome, p.Matricula, p.Cartao, h.Quantidade, h.TipoEntrada, h.Data, pl.Descricao, p.DataInicio, p.DataFim ";

                string ordenacao = "";
                // 0 sorts by name, 1 by profile description, 2 by start date and 3 by end date;
                // any other value falls back to name.
                switch (ordem)
                {
                    case 0:
                        ordenacao = "ORDER BY p.Nome ";
                        break;
                    case 1:
                        ordenacao = "ORDER BY pl.Descricao ";
                        break;
                    case 3:
                        ordenacao = "ORDER BY p.DataFim ";
                        break;
                    case 2:
                        ordenacao = "ORDER BY p.DataInicio ";
                        break;
                    default:
                        ordenacao = "ORDER BY p.Nome ";
                        break;
                }
                // `h.Data` is the second sort key, so entries sharing the first key stay in date
                // order.
                QuerySQL = QuerySQL + ordenacao + ", h.Data";

                using (DbDataReader leitor = ExecuteReader(QuerySQL))
                {
                    // Unlike the first overload, no placeholder item is added, so an empty result
                    // gives an empty list.
                    if (leitor.FieldCount > 0)
                    {
                        while (leitor.Read())
                        {
                            RelatorioHorarioPessoasCredito item = new RelatorioHorarioPessoasCredito();
                            item.Codigo = ValidarDadoInt(leitor["CodigoPessoa"]);
                            item.NomePessoa = ValidarDadoString(leitor["Nome"]);
                            item.MatriculaPessoa = ValidarDadoString(leitor["Matricula"]);
                            item.CartaoPessoa = ValidarDadoString(leitor["Cartao"]);
                            item.QtdeCredito = ValidarDadoInt(leitor["Quantidade"]);
                            item.TipoEnttrada = ValidarDadoString(leitor["TipoEntrada"]);
                            item.Data = FormatarData(ValidarDadoString(leitor["Data"]));
                            PreencherEmpresa(item, empresa, imagemRevenda);
                            lista.Add(item);
                        }
                    }
                    return lista;
                }
            }
            catch (Exception ex)
            {
                // Same logging and generic rethrow as the first overload.
                StringBuilder sql = new StringBuilder();
                sql.Append("Select * From HistoricoCredito where CodigoPessoa = " + codigoPessoa + " order by Data");
                Utils.Erro(sql.ToString(), ex.Message, "ListarRelatorio(int[] List)");
                throw new Exception("Não foi possível Carregar");
            }
        }

        /// <summary>
        /// Reads characters 6–7 as the day, 4–5 as the month, 2–3 as the two-digit year, and 8–9
        /// and 10–11 as hour and minute, giving dd/MM/yy HH:mm. Seconds are dropped, and strings
        /// shorter than 12 characters make `Substring` throw.
        /// </summary>
        private string FormatarData(string data)
        {
            return data.Substring(6, 2) + "/" + data.Substring(4, 2) + "/" + data.Substring(2, 2) + " " + data.Substring(8, 2) + ":" + data.Substring(10, 2);
        }

        /// <summary>
        /// Copies the company header fields onto one report item, so every row carries the same
        /// header values.
        /// </summary>
        private void PreencherEmpresa(RelatorioHorarioPessoasCredito item, clsEmpresa empresa, Image imagemRevenda)
        {
            item.RazaoEmpresa = empresa.RazaoSocial;
            item.EnderecoEmpresa = empresa.Endereco;
            item.TelefoneEmpresa = empresa.Telefone1;
            item.EmailEmpresa = empresa.Email;
            item.BairroEmpresa = empresa.Bairro;
            item.CidadeEmpresa = empresa.Municipio;
            item.UFEmpresa = empresa.Uf;
            item.Foto = empresa.Foto;
            item.ImagemRevenda = Utils.converterImagem(imagemRevenda);
        }

        /// <summary>
        /// Joins the codes with commas and no trailing comma; an empty array yields an empty
        /// string.
        /// </summary>
        private string ArrayToString(int[] List)
        {
            StringBuilder texto = new StringBuilder();
            for (int i = 0; i < List.Length; i++)
            {
                // The last element is appended without a comma; every earlier one gets a comma
                // after it.
                texto.Append(i == List.Length - 1 ? List[i].ToString() : List[i] + ",");
            }
            return texto.ToString();
        }
    }
}

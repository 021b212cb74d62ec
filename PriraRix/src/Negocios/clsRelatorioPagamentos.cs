/*
 * Produces payment report rows, a single payment receipt and a profile code lookup.
 * ListarPagamentos picks one of three queries from CodPessoa and APagar: one person's payments,
 * all payments in the date range, or the people with no payment in that range. The last two are
 * filtered by permission and profile code. Each row copies the company header from
 * clsEmpresa.Consultar. Recibo reads one payment by its code and formats the name, CPF, amount in
 * words and date. Dates are compared and parsed as text in yyyyMMdd form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


using TopConexao;
using TopRecursos;
using BrasaRa.DA;
using System.Data;
using System.Data.Common;
using System.Drawing;
using PriraRix.AcessoDados;

namespace PriraRix.Negocios
{
    public class clsRelatorioPagamentos : AcessoBanco
    {
        /// <summary>
        /// Set before calling ListarPagamentos: 0 means every person, filtered by permission and
        /// profile; any other value selects that one person's payments.
        /// </summary>
        private int codPessoa;

        public int CodPessoa
        {
            get { return codPessoa; }
            set { codPessoa = value; }
        }

        /// <summary>
        /// PermissoesSel and PerfisSel are read only when CodPessoa is 0; each becomes a
        /// comma-separated IN list through getCamposSel, and an empty list gives an empty IN list.
        /// </summary>
        public List<RelatorioPagamentos> ListarPagamentos(DateTime DataInicio, DateTime DataFim, List<int> PermissoesSel, List<int> PerfisSel, bool APagar)
        {

            System.Drawing.Image ImagemRevenda = null;
            List<RelatorioPagamentos> records = new List<RelatorioPagamentos>();
            clsPagamentosPessoas objPagamentos = new clsPagamentosPessoas();
            clsEmpresa empresa = new clsEmpresa().Consultar();
            try
            {

                if (CodPessoa == 0)
                {
                    string CodigosPerfil = getCamposSel(PerfisSel);
                    string CodigosPermissao = getCamposSel(PermissoesSel);

                    // APagar lists people with no PagamentosPessoas row dated between the two
                    // yyyyMMdd bounds, so this query returns only names and has no Valor or
                    // DataHora column.
                    if (APagar)
                    {
                        this.QuerySQL = "SELECT p.Nome FROM Pessoas p " +
                            "WHERE p.Codigo NOT IN (SELECT CodigoPessoa FROM PagamentosPessoas WHERE DataHora >= '" + DataInicio.ToString("yyyyMMdd") + "' AND DataHora <= '" + DataFim.ToString("yyyyMMdd") + "') " +
                            "AND CodigoPermissaoAcesso IN (" + CodigosPermissao + ") AND CodigoPerfil IN (" + CodigosPerfil + ")" +
                            "ORDER BY p.Nome";
                    }
                    else
                    {
                        this.QuerySQL = "SELECT p.Nome, pp.DataHora, pp.Valor FROM PagamentosPessoas pp INNER JOIN Pessoas p ON pp.CodigoPessoa = p.Codigo " +
                            "WHERE (pp.DataHora >= '" + DataInicio.ToString("yyyyMMdd") + "' AND pp.DataHora <= '" + DataFim.ToString("yyyyMMdd") + "') " +
                            "AND CodigoPermissaoAcesso IN (" + CodigosPermissao + ") AND CodigoPerfil IN (" + CodigosPerfil + ") " +
                            "ORDER BY pp.DataHora";
                    }
                }
                else
                {
                    // The person query has no permission/profile filter and no ORDER BY, so its
                    // row order is left to the database.
                    this.QuerySQL = "SELECT p.Nome, pp.DataHora, pp.Valor FROM PagamentosPessoas pp INNER JOIN Pessoas p ON pp.CodigoPessoa = p.Codigo " +
                        "WHERE pp.CodigoPessoa = " + CodPessoa + " AND (pp.DataHora >= '" + DataInicio.ToString("yyyyMMdd") + "' AND pp.DataHora <= '" + DataFim.ToString("yyyyMMdd") + "')";
                }

                using (DbDataReader sqlData = base.ExecuteReader(QuerySQL))
                {
                    while (sqlData.Read())
                    {
                        RelatorioPagamentos items = new RelatorioPagamentos();
                        items.RazaoEmpresa = empresa.RazaoSocial;
                        items.EnderecoEmpresa = empresa.Endereco;
                        items.BairroEmpresa = empresa.Bairro;
                        items.CidadeEmpresa = empresa.Municipio;
                        items.UFEmpresa = empresa.Uf;
                        items.TelefoneEmpresa = empresa.Telefone1;
                        items.EmailEmpresa = empresa.Email;
                        items.Foto = empresa.Foto;
                        items.Nome = ValidarDadoString(sqlData["Nome"]);
                        // In the no-payment mode there is no Valor column, so the value is fixed
                        // at 0 and the date shown is DataInicio as dd/MM/yyyy; the other modes
                        // read the stored amount as a decimal.
                        items.Valor = CodPessoa == 0 && APagar ? 0 : sqlData.GetDecimal(sqlData.GetOrdinal("Valor"));
                        // The stored DataHora must start with yyyyMMdd: characters 6–7 become the
                        // day, 4–5 the month and 0–3 the year, giving dd/MM/yyyy. A value shorter
                        // than eight characters makes Substring throw, which ends in the catch
                        // block.
                        items.DataHora = (CodPessoa != 0 || !APagar) ? ValidarDadoString(sqlData["DataHora"]).Substring(6, 2) + "/" + ValidarDadoString(sqlData["DataHora"]).Substring(4, 2) + "/" + ValidarDadoString(sqlData["DataHora"]).Substring(0, 4) : DataInicio.ToString("dd/MM/yyyy");
                        if (ImagemRevenda != null)
                            items.ImagemRevenda = Utils.converterImagem(ImagemRevenda);
                        records.Add(items);
                    }
                    return records;

                }
            }
            catch (Exception ex)
            {
                // Any failure while building or reading the query is logged through Utils.Erro and
                // replaced by a generic exception without the original as its inner exception.
                StringBuilder Sql = new StringBuilder();
                Sql.Append("Select * From PagamentosPessoas where CodigoPessoa = " + CodPessoa);

                Utils.Erro(Sql.ToString(), ex.Message, "ListarRelatorio(int[] List)");

                throw new Exception("Não foi possível Carregar");
            }
        }
        /// <summary>
        /// Always returns a list of exactly one receipt; if no payment has the given code, that
        /// element is a RelatorioRecibo with no fields filled. A null code adds nothing after the
        /// equals sign, so the query fails and the catch block throws.
        /// </summary>
        public List<RelatorioRecibo> Recibo(int? codigoPagamento)
        {
            Image ImagemRevenda = null;

            

            RelatorioRecibo objRecibo = new RelatorioRecibo();
            clsPagamentosPessoas objPagamentos = new clsPagamentosPessoas();
            clsEmpresa empresa = new clsEmpresa().Consultar();
            try
            {
                this.QuerySQL = " Select Nome, Valor, DataHora, PagamentosPessoas.Observacao, p.CPF from PagamentosPessoas "
                    + " Inner join Pessoas p "
                    +  "   ON p.Codigo = pagamentosPessoas.codigoPessoa "
                    + " where pagamentosPessoas.Codigo = " + codigoPagamento;

                using (DbDataReader sqlData = base.ExecuteReader(QuerySQL))
                {
                    if (sqlData.Read())
                    {
                        // Company name and address are upper-cased for the receipt, and the phone
                        // is passed through Utils.FormatarTelefone.
                        objRecibo.RazaoEmpresa = empresa.RazaoSocial.ToUpper();
                        objRecibo.EnderecoEmpresa = empresa.Endereco.ToUpper();
                        objRecibo.BairroEmpresa = empresa.Bairro.ToUpper();
                        objRecibo.CidadeEmpresa = empresa.Municipio.ToUpper();
                        objRecibo.UFEmpresa = empresa.Uf.ToUpper();
                        objRecibo.TelefoneEmpresa = Utils.FormatarTelefone(empresa.Telefone1);
                        objRecibo.CPFPessoa = ValidarDadoString(sqlData["CPF"]);
                        // When the stored CPF holds digits, they are parsed as a number and masked
                        // as 000.000.000-00, which left-pads with zeros: digits 1234567890 become
                        // 012.345.678-90. Without digits the raw text is kept.
                        if (Utils.Sonumeros(objRecibo.CPFPessoa) != "")
                        {
                           objRecibo.CPFPessoa = Convert.ToInt64(Utils.Sonumeros(objRecibo.CPFPessoa)).ToString(@"000\.000\.000\-00");
                        }
                        
                        objRecibo.Foto = empresa.Foto;
                        objRecibo.Nome = ValidarDadoString(sqlData["Nome"]).ToUpper();
                        objRecibo.Valor = sqlData.GetDecimal(sqlData.GetOrdinal("Valor"));
                        objRecibo.Observacao = ValidarDadoString(sqlData["Observacao"]).ToUpper();
                        // The decimal amount is written out in words by Conversor.EscreverExtenso
                        // for the receipt text.
                        objRecibo.ValorExtenso = Conversor.EscreverExtenso(objRecibo.Valor);                      
                        objRecibo.DataHora = ValidarDadoString(sqlData["DataHora"]).Substring(6, 2) + "/" + ValidarDadoString(sqlData["DataHora"]).Substring(4, 2) + "/" + ValidarDadoString(sqlData["DataHora"]).Substring(0, 4);
                        if (ImagemRevenda != null)
                            objRecibo.ImagemRevenda = Utils.converterImagem(ImagemRevenda);
                    }
                    return new List<RelatorioRecibo> { objRecibo };

                }
            }
            catch (Exception ex)
            {
                StringBuilder Sql = new StringBuilder();
                Sql.Append("Select * From PagamentosPessoas where CodigoPessoa = " + CodPessoa);

                Utils.Erro(Sql.ToString(), ex.Message, "ListarRelatorio(int[] List)");

                throw new Exception("Não foi possível Carregar");
            }
        }
        #region "Funções"
        /// <summary>
        /// Joins the numbers with commas and no trailing comma: [3, 7, 9] gives "3,7,9", and an
        /// empty list gives "".
        /// </summary>
        private string getCamposSel(List<int> CamposSel)
        {
            string IDSSelecionados = "";
            for (int i = 0; i < CamposSel.Count; i++)
            {
                if (i == CamposSel.Count - 1)
                {
                    IDSSelecionados += CamposSel[i];
                }
                else
                {
                    IDSSelecionados += CamposSel[i] + ",";
                }
            }
            return IDSSelecionados;
        }

        /// <summary>
        /// Returns the Codigo at 1-based position linha in ascending code order. Each row's NumRow
        /// counts the codes less than or equal to its own, so codes 10, 20, 30 get 1, 2, 3, and
        /// linha 2 returns 20. No match, as with 0 or a position past the end, returns 0.
        /// </summary>
        public int CodigoPerfilPessoas(int linha)
        {
            String codigo = "";
            try
            {
                this.QuerySQL = "select * from (select Codigo,(select count(*) from PerfilPessoas b where a.Codigo >= b.Codigo ) as NumRow from PerfilPessoas a)t where NumRow =" + linha;
                using (DbDataReader sqlData = base.ExecuteReader(QuerySQL))
                {
                    while (sqlData.Read())
                    {
                        codigo = sqlData["Codigo"].ToString();
                    }
                    if (codigo.Equals(""))
                        return 0;
                    // Convert.ToInt16 throws for codes above 32767, which is caught and rethrown
                    // as the generic error.
                    return Convert.ToInt16(codigo);
                }
            }
            catch (Exception ex)
            {
                StringBuilder Sql = new StringBuilder();
                Sql.Append("Select * From PagamentosPessoas where CodigoPessoa = " + CodPessoa);

                Utils.Erro(Sql.ToString(), ex.Message, "ListarRelatorio(int[] List)");

                throw new Exception("Não foi possível Carregar");
            }

        }

        #endregion
    }
}

/*
 * Builds the rows of a weekly schedule report, and searches schedules by description.
 * ListarRelatorio joins Horarios to Faixas for the chosen schedule codes and reads the rows in
 * code, weekday and band order. It folds each weekday's band rows into one RelatorioHorario that
 * also carries the company header from clsEmpresa.Consultar. ConsultarHorario runs a LIKE search
 * and returns code/description pairs. Both methods set the inherited QuerySQL field and run it
 * through AcessoBanco's ExecuteReader.
 */
using System;
using System.Collections.Generic;

using BrasaRa.DA;
using System.Data;
using System.Data.Common;
using PriraRix.AcessoDados;
using System.Drawing;
using System.IO;
using System.Linq;
namespace PriraRix.Negocios
{
    public class clsRelatorioHorario : AcessoBanco
    {

        /// <summary>
        /// Writes the image into a memory stream as JPEG and returns those bytes, so any source
        /// format comes back re-encoded as JPEG.
        /// </summary>
        public byte[] ImageToByteArray(System.Drawing.Image imageIn)
        {
            MemoryStream ms = new MemoryStream();
            imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            return ms.ToArray();
        }


        public List<RelatorioHorario> ListarRelatorio(int[] List)
        {
            System.Drawing.Image ImagemRevenda = null;

            List<RelatorioHorario> records = new List<RelatorioHorario>();
            clsFaixas objFaixa = new clsFaixas();
            // One accumulator object is shared across reader rows: band 1–3 rows fill their fields
            // on it, and a band 4 row closes it. For example, rows for code 5, weekday 1, bands 1
            // to 4 yield a single record holding four times.
            RelatorioHorario items = new RelatorioHorario();
            clsEmpresa empresa = new clsEmpresa();

            empresa = empresa.Consultar();
            // The codes are turned into text by Utils.MontarStrList and placed unquoted inside the
            // IN (...) list below.
            string Lista = Utils.MontarStrList(List);

            // The ORDER BY is what makes the folding work: one weekday's bands of one schedule
            // arrive together in ascending band order, so band 4 is read last.
            this.QuerySQL = "SELECT h.Codigo, h.Descricao, f.DiaSemana, f.Faixa, f.Horario FROM Horarios h INNER JOIN Faixas f ON h.Codigo = f.CodHorario WHERE h.Codigo IN (" + Lista + ") ORDER BY h.Codigo, f.DiaSemana, f.Faixa, f.Horario";

            using (DbDataReader sqlData = base.ExecuteReader(QuerySQL))
            {
                while (sqlData.Read())
                {
                    items.descHorario = ValidarDadoString(sqlData["Descricao"]);
                    items.Razao = empresa.RazaoSocial;
                    items.Endereco = empresa.Endereco;
                    items.Bairro = empresa.Bairro;
                    items.Cidade = empresa.Municipio;
                    items.UF = empresa.Uf;
                    items.Telefone = empresa.Telefone1;
                    items.Email = empresa.Email;
                    items.Foto = empresa.Foto;
                    // Weekday numbers 0 to 5 map to Domingo through Sexta; every other value, 6
                    // included, becomes "Sabado".
                    items.diaSemana = ValidarDadoInt(sqlData["DiaSemana"]) == 0 ? "Domingo" : ValidarDadoInt(sqlData["DiaSemana"]) == 1 ? "Segunda" : ValidarDadoInt(sqlData["DiaSemana"]) == 2 ? "Terça" : ValidarDadoInt(sqlData["DiaSemana"]) == 3 ? "Quarta" : ValidarDadoInt(sqlData["DiaSemana"]) == 4 ? "Quinta" : ValidarDadoInt(sqlData["DiaSemana"]) == 5 ? "Sexta" : "Sabado";
                    if (ValidarDadoInt(sqlData["Faixa"]) == 1)
                    {
                        // A stored text of "null" is shown as an empty string, as it is for every
                        // band.
                        items.horarioFaixa1 = ValidarDadoString(sqlData["Horario"]) != "null" ? ValidarDadoString(sqlData["Horario"]) : "";
                    }
                    else if (ValidarDadoInt(sqlData["Faixa"]) == 2)
                    {
                        items.horarioFaixa2 = ValidarDadoString(sqlData["Horario"]) != "null" ? ValidarDadoString(sqlData["Horario"]) : "";
                    }
                    else if (ValidarDadoInt(sqlData["Faixa"]) == 3)
                    {
                        items.horarioFaixa3 = ValidarDadoString(sqlData["Horario"]) != "null" ? ValidarDadoString(sqlData["Horario"]) : "";
                    }

                    // A band 4 row ends the weekday: it stores its own time, then decides whether
                    // the accumulated record is emitted.
                    if (ValidarDadoInt(sqlData["Faixa"]) == 4)
                    {
                        items.horarioFaixa4 = ValidarDadoString(sqlData["Horario"]) != "null" ? ValidarDadoString(sqlData["Horario"]) : "";
                        if (ImagemRevenda != null)
                            items.ImagemRevenda = Utils.converterImagem(ImagemRevenda);
                        // A weekday is kept only when at least one of its four band times is
                        // non-empty.
                        if (!items.horarioFaixa1.Equals("") || !items.horarioFaixa2.Equals("") || !items.horarioFaixa3.Equals("") || !items.horarioFaixa4.Equals(""))
                        {
                            records.Add(items);
                        }
                        // A new object is started so the next weekday's bands don't overwrite the
                        // record just added; rows after the last band 4 row are never emitted.
                        items = new RelatorioHorario();
                    }

                }
                return records;
            }
        }
        /// <summary>
        /// Returns object because the list's element type is anonymous, with properties CodigoHor
        /// and DescricaoHor.
        /// </summary>
        public object ConsultarHorario(string Descricao)
        {
            try
            {
                // A null description becomes empty, so the pattern '%%' matches every non-null
                // description; single quotes are doubled so the text stays inside the SQL literal.
                this.QuerySQL = "SELECT Codigo, Descricao FROM Horarios WHERE Descricao LIKE '%" + (Descricao ?? "").Replace("'", "''") + "%'";
                
                using (DbDataReader sqlData = base.ExecuteReader(QuerySQL))
                {
                    List<clsHorario> horarios = new List<clsHorario>();
                    while (sqlData.Read())
                    {
                        clsHorario horario = new clsHorario();
                        horario.Codigo = ValidarDadoInt(sqlData["Codigo"]);
                        horario.Descricao = ValidarDadoString(sqlData["Descricao"]);
                        horarios.Add(horario);
                    } 
                    var Horarios = horarios.Select(hor => new
                    {
                        CodigoHor = hor.Codigo,
                        DescricaoHor = hor.Descricao
                    }).ToList();
                    return Horarios;
                }
            }
            catch (Exception ex)
            {
                // Logs a text form of the query with the error message and method name, then
                // throws a new generic exception that does not carry the original one.
                Utils.Erro("Select codigo, descricao from Horarios where Descricao like '%" + Descricao + "'%", ex.Message, "ConsultarHorario(string Descricao)");
                throw new Exception("Não foi possível consultar");
            }
        }
    }
}

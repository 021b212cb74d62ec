/*
 * Stores and reads a person's biometric templates in the PessoasDigitais table through the
 * inherited data-access helpers (QuerySQL, ExecuteNonQuery, ExecuteReader and the ValidarDado
 * converters). Adicionar inserts one row from a PessoasDigitais object. ConsultaBiometria returns
 * every row of a person, while Consulta keeps only the first. BuscarPessoasTemplates joins Pessoas
 * by card number and biometric type, and ExcluirPessDigitaisCodPessoa removes all rows of a
 * person. Each method first writes its statement into the shared QuerySQL field and then runs it.
 * Except for the delete, failures are logged through Utils.Erro and rethrown as a new Exception
 * carrying only a fixed Portuguese message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data.Odbc;
using CyteZo.BI;
using BrasaRa.DA;

namespace PriraRix.Negocios
{
    public class PessoasDigitais: clsDigitaisHamster
    {
        /// <summary>
        /// Incluir topografia no banco
        /// </summary>
        public bool Adicionar(Object objeto)
        {
             // The cast sits outside the try, so an argument of another type throws
             // InvalidCastException without being logged.
             PessoasDigitais objDigitaisPessoas = (PessoasDigitais)objeto;
            try
            {
                // The insert text comes from MontarInsert for this table. The parameter names
                // added below must match the placeholders it produces, and Tipo goes under
                // @TipoBio, the column name the readers use.
                QuerySQL = MontarInsert("PessoasDigitais", "Codigo");
                List<DbParameter> parametros = new List<DbParameter>();
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@CodigoPessoa", objDigitaisPessoas.CodigoPessoa));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@Template1", objDigitaisPessoas.Template1));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@Template2", objDigitaisPessoas.Template2));
                parametros.Add(ConexaoDao.getInstance().Provedor.Parametro("@TipoBio", objDigitaisPessoas.Tipo));
                //executa a inserção
                if (ExecuteNonQuery(QuerySQL, parametros) > 0)
                {
                    // True when at least one row was affected by the insert.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The logged command is a readable reconstruction built from the object's values,
                // not the statement that was executed.
                Utils.Erro("INSERT INTO PessoasDigitais Values(" + objDigitaisPessoas.CodigoPessoa + ",," + objDigitaisPessoas.Template1 + "," + objDigitaisPessoas.Template2 + ")",
                            ex.Message, "clsPessoasDigitais Inserir(clsPessoasDigitais cpd) ");
                throw new Exception("Não foi possível Inserir dados na tabela PessoasDigitais.");
            }
        }
       /// <summary>
       /// Retorna a únicas nas digitais
       /// </summary>
       /// <param name="Codpessoa">Código da pessoa que deseja obter a lista de digitais</param>
       /// <returns></returns>
        public List<clsDigitaisHamster> ConsultaBiometria(int Codpessoa)
        {
            try
            {
                // A person with no stored digitals gets an empty list, not null.
                List<clsDigitaisHamster> Lista = new List<clsDigitaisHamster>();
                // Codpessoa is an int, so the concatenated filter contains only digits and an
                // optional minus sign.
                QuerySQL = "SELECT * FROM PessoasDigitais WHERE CodigoPessoa = " + Codpessoa;
                using (DbDataReader dr = ExecuteReader(QuerySQL))
                {
                    while (dr.Read())
                    {
                        // Rows are returned as base clsDigitaisHamster objects, each filled with
                        // the same five columns Consulta reads.
                        clsDigitaisHamster objDigitais = new clsDigitaisHamster();
                        objDigitais.Codigo = ValidarDadoInt(dr["Codigo"]);
                        objDigitais.CodigoPessoa = ValidarDadoInt(dr["CodigoPessoa"]);
                        objDigitais.Template1 = ValidarDadoString(dr["Template1"]);
                        objDigitais.Template2 = ValidarDadoString(dr["Template2"]);
                        objDigitais.Tipo = ValidarDadoInt(dr["TipoBio"]);
                        Lista.Add(objDigitais);
                    }
                    // Returning inside the using still disposes the reader before the list reaches
                    // the caller.
                    return Lista;
                }

            }
            catch (Exception ex)
            {
                Utils.Erro("select codigo, codigoPessoa, Digital, Digital2, Template1, Template2, TipoBio from DigitaisPessoas where CodigoPessoa = " + Codpessoa,
                    ex.Message, "clsPessoasDigitais object Consulta(int Pessoa)");
                throw new Exception("Não foi possível consultar Pessoas Digitais!");
            }
        }
        public PessoasDigitais Consulta(int Codpessoa)
        {
            try
            {
                // When no row matches, this new object is returned with its default field values
                // instead of null.
                PessoasDigitais Digitais = new PessoasDigitais();
                QuerySQL = "SELECT * FROM PessoasDigitais WHERE CodigoPessoa = " + Codpessoa;               
                using (DbDataReader dr = ExecuteReader(QuerySQL))
                {
                    // Only the first row is read, even if the person has several digitals stored.
                    if (dr.Read())
                    {
                        Digitais.Codigo = ValidarDadoInt(dr["Codigo"]);
                        // CodigoPessoa is taken from the argument, which equals the filtered
                        // column.
                        Digitais.CodigoPessoa = Codpessoa;
                        Digitais.Template1 = ValidarDadoString(dr["Template1"]);
                        Digitais.Template2 = ValidarDadoString(dr["Template2"]);
                        Digitais.Tipo = ValidarDadoInt(dr["TipoBio"]);
                        
                    }
                    return Digitais;
                }

            }
            catch (Exception ex)
            {
                Utils.Erro("select codigo, codigoPessoa, Digital, Digital2, Template1, Template2, TipoBio from DigitaisPessoas where CodigoPessoa = " + Codpessoa   ,
                    ex.Message, "clsPessoasDigitais object Consulta(int Pessoa)");
                throw new Exception("Não foi possível consultar Pessoas Digitais!");
            }
        }

        /// <summary>
        /// Retorna a pessoa do cartão com as digitais do tipo de biometria (0 Hamster, 1 LC) para envio à Inner
        /// </summary>
        public PessoasTemplates BuscarPessoasTemplates(string cartao, int tipo)
        {
            // Created before the try, so a card without a matching row yields an empty object
            // rather than null.
            PessoasTemplates pessoasTemplates = new PessoasTemplates();
            try
            {
                QuerySQL = "SELECT P.Codigo, P.Nome, P.Cartao, P.Matricula, Pd.Template1, Pd.Template2 FROM Pessoas P " +
                    "INNER JOIN PessoasDigitais Pd ON P.Codigo = Pd.CodigoPessoa WHERE P.Cartao = @Cartao AND Pd.TipoBio = @TipoBio";
                List<DbParameter> parametros = new List<DbParameter>();
                // The card number is bound as a string parameter with size 16, and the biometric
                // type as an integer parameter.
                parametros.Add(ValidaParString("@Cartao", cartao, 16));
                parametros.Add(ValidaParInteiro("@TipoBio", tipo));
                using (DbDataReader dr = ExecuteReader(QuerySQL, parametros))
                {
                    // A card with several digitals of the same type returns only the first row
                    // found.
                    if (dr.Read())
                    {
                        pessoasTemplates.codigo = ValidarDadoInt(dr["Codigo"]);
                        pessoasTemplates.nome = ValidarDadoString(dr["Nome"]);
                        pessoasTemplates.cartao = ValidarDadoString(dr["Cartao"]);
                        pessoasTemplates.matricula = ValidarDadoString(dr["Matricula"]);
                        pessoasTemplates.template1 = ValidarDadoString(dr["Template1"]);
                        pessoasTemplates.template2 = ValidarDadoString(dr["Template2"]);
                    }
                    return pessoasTemplates;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this one logs the exact statement text it ran.
                Utils.Erro(QuerySQL, ex.Message, "PessoasDigitais BuscarPessoasTemplates(string cartao, int tipo)");
                throw new Exception("Não foi possível consultar Pessoas Digitais!");
            }
        }

        /// <summary>
        /// Deleta as digitais da pessoa de acordo com o código de pessoa passado por parametro
        /// </summary>
        /// <param name="codigoPessoa">Código da pessoa que deseja deletar as digitais</param>
        /// <returns></returns>
        public bool ExcluirPessDigitaisCodPessoa(int codigoPessoa)
        {

            // There is no try/catch here, so database errors reach the caller unlogged.
            QuerySQL = "DELETE FROM PessoasDigitais WHERE CodigoPessoa = " + codigoPessoa;
            // Passes a null parameter list because the code is concatenated into the text.
            if (ExecuteNonQuery(QuerySQL, null) > 0)
            {
                return true;
            }
            else
            {
                // False also when the person simply had no digitals to delete.
                return false;
            }
        }
    }
}

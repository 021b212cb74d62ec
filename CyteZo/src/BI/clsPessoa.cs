/*
 * clsPessoa reads people, cards and fingerprint templates through the inherited database access,
 * and chooses between two query shapes on Utils.tabelaCartoes. When it is set, the card number
 * returned is NumeroLeitura from the Cartao table joined on Pessoas.Cartao; otherwise
 * Pessoas.Cartao is used directly. listarPessoas loads everyone into a private cache that the
 * BuscarPessoasTemplatesInList overloads search, so it must run before them, while the other
 * lookups query the database each time. Inserir registers a user through the provider and reads
 * the new code back. The MontarTemplateFinal methods decode two hex templates and lay them out,
 * with the card number, in a fixed 844-byte packet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using TopTemplate;
using NITGEN.SDK.NBioBSP;

namespace CyteZo.BI
{
    /// <summary>
    /// QuerySQL, ExecuteReader and the ValidarDado helpers come from AcessoBanco; every query
    /// method overwrites the shared QuerySQL, so calls on one instance must not overlap.
    /// </summary>
    public class clsPessoa : BrasaRa.DA.AcessoBanco
    {
        /// <summary>
        /// Cache filled by listarPessoas and read only by the two BuscarPessoasTemplatesInList
        /// overloads; it stays null until listarPessoas runs. The ListaPessoasTemplates methods
        /// build local lists with the same name and leave this field untouched.
        /// </summary>
        private List<PessoasTemplates> listpessoasTemplate;

        /// <summary>
        /// Filled by Inserir with the Codigo of the row found for the card after registration.
        /// </summary>
        private int codigo;

        public int Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }




        private string nome;

        public string Nome
        {
            get { return nome; }
            set { nome = value; }
        }

        /// <summary>
        /// Card number that Inserir registers and then searches for, so it must be set before
        /// calling Inserir.
        /// </summary>
        private string cartao;

        public string Cartao
        {
            get { return cartao; }
            set { cartao = value; }
        }

        private clsDigitaisHamster pessoasDigitais;

        public clsDigitaisHamster PessoasDigitais
        {
            get { return pessoasDigitais; }
            set { pessoasDigitais = value; }
        }


        /// <summary>
        /// Replaces the cache with one entry per person and fingerprint row: the LEFT JOIN keeps
        /// people with no PessoasDigitais row, and a person with rows for two biometric types
        /// appears twice, once per TipoBio. Rows are ordered by the card cast to BIGINT, so "10"
        /// sorts after "9".
        /// </summary>
        public void listarPessoas()
        {
            // With the card table, the INNER JOIN drops people whose Cartao has no matching
            // NumeroCartao, and the card kept for each entry is NumeroLeitura.
            if (Utils.tabelaCartoes)
                this.QuerySQL = "SELECT P.Codigo, P.Nome, c.NumeroLeitura, pd.Template1, pd.Template2, " +
                    "pd.TipoBio FROM Pessoas P INNER JOIN Cartao c ON P.Cartao = c.NumeroCartao " +
                    "LEFT JOIN PessoasDigitais Pd ON P.Codigo = Pd.CodigoPessoa " +
                    "ORDER BY CAST(NumeroLeitura AS BIGINT)";
            else
                this.QuerySQL = "SELECT P.Codigo, P.Nome, P.Cartao, pd.Template1, pd.Template2, pd.TipoBio FROM Pessoas P " +
                    "LEFT JOIN PessoasDigitais pd ON P.Codigo = pd.CodigoPessoa ORDER BY CAST(Cartao AS BIGINT)";

            using (var dr = base.ExecuteReader(this.QuerySQL))
            {
                // The list is created only after the reader opens, so a failing query leaves the
                // previous cache in place.
                this.listpessoasTemplate = new List<PessoasTemplates>();
                while (dr.Read())
                {
                    PessoasTemplates pTemplate = new PessoasTemplates();
                    pTemplate.cartao = Utils.tabelaCartoes ? base.ValidarDadoString(dr["NumeroLeitura"]) : base.ValidarDadoString(dr["Cartao"]);
                    pTemplate.codigo = dr.GetInt32(dr.GetOrdinal("Codigo"));
                    pTemplate.nome = dr.GetString(dr.GetOrdinal("Nome"));
                    pTemplate.template1 = base.ValidarDadoString(dr["Template1"]);
                    pTemplate.template2 = base.ValidarDadoString(dr["Template2"]);
                    pTemplate.TecnologiaBio = base.ValidarDadoInt(dr["TipoBio"]);
                    this.listpessoasTemplate.Add(pTemplate);
                }
            }
            // The connection is closed only after the reader is disposed; an exception earlier in
            // the method skips this call.
            BrasaRa.DA.ConexaoDao.PararConexaoBD();
        }
        /// <summary>
        /// Returns a copy of the first cached entry matching both card and TipoBio. No match makes
        /// First throw, as does a cache that is still null, and the catch answers with a
        /// placeholder whose name is resource string 66 and whose card is the one asked for, so
        /// callers never get null.
        /// </summary>
        public PessoasTemplates BuscarPessoasTemplatesInList(string cartao, int tipoBio)
        {
           
            try
            {
                // The copy leaves TecnologiaBio at its default, so callers cannot read the
                // biometric type back from the result.
                return (from p in listpessoasTemplate
                        where p.cartao.Equals(cartao) && p.TecnologiaBio.Equals(tipoBio)
                        select new PessoasTemplates
                        {
                            nome = p.nome,
                            codigo = p.codigo,
                            cartao = p.cartao,
                            template1 = p.template1,
                            template2 = p.template2,
                            templateFinal400 = p.templateFinal400,
                            templateFinal404 = p.templateFinal404
                        }).First();
            }
            catch
            {
                return new PessoasTemplates { nome = Utils.traduzir().ResolveResString(66), cartao = cartao };
            }
        }
        #region Montar 404

        /// <summary>
        /// Builds the 844-byte packet for the 404 layout: card digits at bytes 1–10, template1 at
        /// 28–431, template2 at 432–835 and a capture time at 836–843, with byte 0 and 11–27 left
        /// zero. Each hex string must decode to at least 404 bytes or Array.Copy throws, and
        /// nothing here catches it.
        /// </summary>
        private byte[] MontarTemplateFinal404(string cartao, string template1, string template2)
        {
            Nitgen biometriaTemp = new Nitgen();
            byte[] cod_cartao = new byte[10];
            char[] cartaoaux = new char[10];
            byte[] Data_captura = new byte[8];

            byte[] templateInput_1 = null; byte[] templateInput_2 = null;
            byte[] tmpOut = new byte[844];

            this.hex2bin(template1, ref templateInput_1);
            if (biometriaTemp == null)
            {
                biometriaTemp = new Nitgen();
            }
            biometriaTemp.BiFIR = tmpOut;
            // Loads the decoded template into the SDK object's FPData and exports its FIR; the
            // finger ID is then read from index 0.
            biometriaTemp.ObjFPData.Import(1, 0, 1, 7, 404, templateInput_1, null);
            biometriaTemp.ObjFPData.Export(biometriaTemp.ObjFPData.FIR, 7);

            biometriaTemp.IIdDedo = biometriaTemp.ObjFPData.get_FingerID(0);

            this.hex2bin(template2, ref templateInput_2);

            biometriaTemp.BiFIR = tmpOut;
            biometriaTemp.ObjFPData.Import(1, 0, 1, 7, 404, templateInput_2, null);
            biometriaTemp.ObjFPData.Export(biometriaTemp.ObjFPData.FIR, 7);

            biometriaTemp.IIdDedo = biometriaTemp.ObjFPData.get_FingerID(0);

            // PadLeft never shortens, so a card longer than ten characters keeps its full length
            // and the loop below copies only its last ten.
            cartaoaux = cartao.PadLeft(10, '0').ToCharArray();

            // Starts with ten ASCII '0' bytes so any position the loop does not reach stays a zero
            // digit.
            for (int ct = 0; ct < 10; ct++) cod_cartao[ct] = 0x30;

            int ap = cartaoaux.Length;
            if (ap > 10) ap = 10;

            // Right-aligns the last ap characters: "1234" padded to "0000001234" gives ap = 10,
            // and cod_cartao[10 - ct] takes cartaoaux[10 - ct], yielding the bytes of
            // "0000001234". For a twelve-character card the first two characters are dropped. Each
            // char is cast to byte, keeping its low eight bits.
            for (int ct = ap; ct > 0; ct--)
                cod_cartao[10 - ct] = (byte)cartaoaux[cartaoaux.Length - ct];


            byte[] Biofinal = new byte[844];

            System.Array.Copy(cod_cartao, 0, Biofinal, 1, 10);
            System.Array.Copy(templateInput_1, 0, Biofinal, 28, 404);
            System.Array.Copy(templateInput_2, 0, Biofinal, 432, 404);

            // Data - Captura

            Data_captura[0] = (byte)(DateTime.Now.Year / 100);
            Data_captura[1] = (byte)(DateTime.Now.Year % 100);
            Data_captura[2] = (byte)(DateTime.Now.Month);
            Data_captura[3] = (byte)(DateTime.Now.Day);
            Data_captura[4] = (byte)(DateTime.Now.Hour);
            Data_captura[5] = (byte)(DateTime.Now.Minute);
            Data_captura[6] = (byte)(DateTime.Now.Second);
            Data_captura[7] = 0;

            // Bytes 836–843 hold the capture time as binary values, not digits: century (Year /
            // 100), two-digit year (Year % 100), month, day, hour, minute, second, then a zero.
            System.Array.Copy(Data_captura, 0, Biofinal, 836, 8);

            biometriaTemp = null;

            return Biofinal;

        }
        #endregion

        #region Montar - 400
        /// <summary>
        /// Builds the 844-byte packet for the 400 layout: card digits at bytes 1–8, first template
        /// at 27–426 and second at 427–826, with bytes 0, 9–26 and 827–843 left zero and no capture
        /// time. The templates copied are the FPData read back from the SDK, not the decoded hex.
        /// Any failure, including a template shorter than 400 bytes, is caught and returns null.
        /// </summary>
        private byte[] MontarTemplateFinal400(string cartao, string template1, string template2)
        {
            Nitgen biometriaTemp = new Nitgen();
            try
            {
                byte[] cod_cartao = new byte[8];
                char[] cartaoaux = new char[8];
                byte[] templateInput_1 = null; byte[] templateInput_2 = null;

                byte[] tmpOut = new byte[844];

                this.hex2bin(template1, ref templateInput_1);

                biometriaTemp.BiFIR = tmpOut;
                biometriaTemp.ObjFPData.Import(1, 0, 1, 7, 404, templateInput_1, null);
                biometriaTemp.ObjFPData.Export(biometriaTemp.ObjFPData.FIR, 5);

                biometriaTemp.IIdDedo = biometriaTemp.ObjFPData.get_FingerID(0);

                // Replaces the decoded input with the FPData the SDK holds for the finger ID just
                // read; the 400 bytes copied below come from this array.
                templateInput_1 = (byte[])biometriaTemp.ObjFPData.get_FPData(biometriaTemp.IIdDedo, 0);

                this.hex2bin(template2, ref templateInput_2);

                biometriaTemp.BiFIR = tmpOut;
                biometriaTemp.ObjFPData.Import(1, 0, 1, 7, 404, templateInput_2, null);
                biometriaTemp.ObjFPData.Export(biometriaTemp.ObjFPData.FIR, 5);

                biometriaTemp.IIdDedo = biometriaTemp.ObjFPData.get_FingerID(0);
                templateInput_2 = (byte[])biometriaTemp.ObjFPData.get_FPData(biometriaTemp.IIdDedo, 0);

                //escreve o cartão na virgem do 400 bytes

                cartaoaux = cartao.ToCharArray();  //pega o cartão em arry de 1 byte
                for (int ct = 0; ct < 8; ct++) cod_cartao[ct] = 0x30; //manda 0 na frente todas as oito vezes

                int ap = cartaoaux.Length;  // pega o tamanho do cartao
                if (ap > 8) ap = 8; // ve se o cartão é maior que 8 caracteres

                // With no PadLeft in this method, "1234" gives ap = 4 and fills cod_cartao[4..7],
                // leaving "00001234"; a ten-character card keeps only its last eight characters.
                for (int ct = ap; ct > 0; ct--) //passa carater a caracter trocando o 0 pelo número do cartao
                    cod_cartao[8 - ct] = (byte)cartaoaux[cartaoaux.Length - ct];


                byte[] Biofinal = new byte[844];

                System.Array.Copy(cod_cartao, 0, Biofinal, 1, 8);
                System.Array.Copy(templateInput_1, 0, Biofinal, 27, 400);
                System.Array.Copy(templateInput_2, 0, Biofinal, 427, 400);

                return Biofinal;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
            finally
            {
                biometriaTemp = null;
            }
        }

        
        #endregion


        /// <summary>
        /// Decodes a hex string two characters at a time into a new array of Length / 2 bytes
        /// assigned to b: "0AFF" gives {0x0A, 0xFF}, and both upper and lower case are accepted. An
        /// odd length makes the last Substring run past the end and throw, a non-hex pair makes
        /// Convert.ToInt32 throw FormatException, and a null string throws before b is assigned.
        /// </summary>
        private void hex2bin(string vHex, ref byte[] b)
        {
            int qtd = (vHex.Length) / 2;
            int valor = 0;
            int cont = 0;
            b = new byte[qtd];
            string Temp = "";
            for (int i = 0; i < vHex.Length; i += 2)
            {
                Temp = vHex.Substring(i, 2);

	            valor = System.Convert.ToInt32(Temp, 16);

	            b[cont] = (Byte)valor;

                cont++;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: a'b becomes
        /// a''b. Null stays null, which the concatenating callers turn into an empty literal ''.
        /// </summary>
        private static string TratarAspas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Looks a person up in the database by card (NumeroLeitura with the card table,
        /// Pessoas.Cartao without) and fills only codigo, nome and cartao from the first row;
        /// templates are not read. A miss or a failing query returns the fresh default
        /// PessoasTemplates rather than null, so callers must inspect its fields to know whether
        /// anyone was found.
        /// </summary>
        public PessoasTemplates BuscarPessoasTemplates(string cartao)
        {
            PessoasTemplates pTemp = new PessoasTemplates();
            try
            {
                QuerySQL = Utils.tabelaCartoes ?
                    "SELECT p.Codigo, p.Nome, c.NumeroLeitura FROM Pessoas p " +
                    " INNER JOIN Cartao c ON p.Cartao = c.NumeroCartao " +
                    " WHERE c.NumeroLeitura = '" + TratarAspas(cartao) + "'" :
                    "SELECT Codigo, Nome, Cartao FROM Pessoas " +
                    " WHERE Cartao = '" + TratarAspas(cartao) + "'";
                using (var reader = base.ExecuteReader(QuerySQL))
                {
                    if (reader.Read())
                    {
                        pTemp.codigo = reader.GetInt32(reader.GetOrdinal("Codigo"));
                        pTemp.nome = reader.GetString(reader.GetOrdinal("Nome"));
                        pTemp.cartao = Utils.tabelaCartoes ?
                            base.ValidarDadoString(reader["NumeroLeitura"]) : base.ValidarDadoString(reader["Cartao"]);
                    }
                }
                return pTemp;
            }
            catch
            {
                return pTemp;
            }
        }
       
        #region BuscarTemplatesMemory
            

        /// <summary>
        /// Returns the cached entry itself, not a copy, for the first person with this card
        /// whatever its TipoBio, so changes made by the caller show up in the cache. A miss, or a
        /// cache not yet filled by listarPessoas, gives the same placeholder as the two-argument
        /// overload.
        /// </summary>
        public PessoasTemplates BuscarPessoasTemplatesInList(string cartao)
        {
            
            try
            {
                PessoasTemplates pessoaTemplate = (listpessoasTemplate.Find((PessoasTemplates a) =>
                     a.cartao.Equals(cartao)));
                if (pessoaTemplate != null)
                    return pessoaTemplate;
                else
                    return new PessoasTemplates { nome = Utils.traduzir().ResolveResString(66), cartao = cartao };
            }
            catch
            {
                return new PessoasTemplates { nome = Utils.traduzir().ResolveResString(66), cartao = cartao };
            }
        }
        #endregion

        #region ListaPessoasTemplatesBase

        /// <summary>
        /// Reads from the database, not the cache, everyone with a fingerprint row of type Tipo,
        /// with name, card and both hex templates; the INNER JOIN leaves out people without one.
        /// With the card table it hands over to ListaPessoasTemplatesComTabCartao. Any error,
        /// including a NULL reaching GetString in one of the four columns, returns null, so callers
        /// must tell null (failure) from an empty list (nobody enrolled).
        /// </summary>
        public List<PessoasTemplates> ListaPessoasTemplatesBase(ref DevComponents.DotNetBar.LabelX lblStatus, int Tipo)
        {
            try
            {
                // Lets the window process pending messages before the query blocks the UI thread.
                Application.DoEvents();
                if (!Utils.tabelaCartoes)
                {
                    QuerySQL = "SELECT Nome, Cartao, Template1, Template2 FROM Pessoas P " +
                        "  INNER JOIN PessoasDigitais Pd ON P.Codigo = Pd.CodigoPessoa " +
                        " WHERE Pd.TipoBio = " + Tipo + " ORDER BY CAST(P.Cartao AS bigint)";
                    using (var dr = base.ExecuteReader(QuerySQL))
                    {
                        List<PessoasTemplates> listpessoasTemplate = new List<PessoasTemplates>();
                        while (dr.Read())
                        {
                            PessoasTemplates pTemplate = new PessoasTemplates();
                            pTemplate.nome = dr.GetString(dr.GetOrdinal("Nome"));
                            pTemplate.cartao = dr.GetString(dr.GetOrdinal("Cartao"));
                            pTemplate.template1 = dr.GetString(dr.GetOrdinal("Template1"));
                            pTemplate.template2 = dr.GetString(dr.GetOrdinal("Template2"));
                            listpessoasTemplate.Add(pTemplate);
                        }
                        return listpessoasTemplate;
                    }
                }
                else
                {
                    return ListaPessoasTemplatesComTabCartao(ref lblStatus, Tipo);
                }

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same as the plain branch, but the card returned is NumeroLeitura, people with an empty
        /// Pessoas.Cartao are skipped, and the INNER JOIN with Cartao drops people whose card has
        /// no row there; ordering still uses Pessoas.Cartao.
        /// </summary>
        private List<PessoasTemplates> ListaPessoasTemplatesComTabCartao(
            ref DevComponents.DotNetBar.LabelX lblStatus, int tipoBio)
        {
            try
            {
                QuerySQL = "SELECT Nome, c.NumeroLeitura, Template1, Template2 FROM Pessoas P " +
                " INNER JOIN PessoasDigitais Pd ON P.Codigo = Pd.CodigoPessoa " +
                " INNER JOIN Cartao c ON C.NumeroCartao = P.Cartao" +
                " WHERE Pd.TipoBio = " + tipoBio + " AND P.Cartao <> '' " +
                " ORDER BY CAST(P.Cartao AS bigint)";
                using (var dr = base.ExecuteReader(QuerySQL))
                {
                    List<PessoasTemplates> listpessoasTemplate = new List<PessoasTemplates>();
                    while (dr.Read())
                    {
                        PessoasTemplates pTemplate = new PessoasTemplates();
                        pTemplate.nome = dr.GetString(dr.GetOrdinal("Nome"));
                        pTemplate.cartao = dr.GetString(dr.GetOrdinal("NumeroLeitura"));
                        pTemplate.template1 = dr.GetString(dr.GetOrdinal("Template1"));
                        pTemplate.template2 = dr.GetString(dr.GetOrdinal("Template2"));
                        listpessoasTemplate.Add(pTemplate);
                    }
                    return listpessoasTemplate;
                }

            }
            catch
            {
                return null;
            }
        }
        #endregion


        #region Inserir - Editar - Excluir - Buscar

        /// <summary>
        /// Registers the holder of this.cartao through the provider's InserirNovoUsuarioBiometria,
        /// passing Utils.NomeSistema, then reads the new Codigo back by card number into codigo.
        /// False means the provider refused, no row was found afterwards, or an exception was
        /// thrown and written to the console; codigo changes only on success.
        /// </summary>
        public bool Inserir()
        {
            try
            {
                if (BrasaRa.DA.ConexaoDao.getInstance().Provedor.InserirNovoUsuarioBiometria(this.cartao, Utils.NomeSistema))
                {
                    if (Utils.tabelaCartoes)
                        QuerySQL = "SELECT p.Codigo FROM Pessoas p " +
                            " INNER JOIN Cartao c ON p.Cartao = c.NumeroCartao " +
                            " WHERE C.NumeroLeitura = '" + TratarAspas(cartao) + "'";
                    else
                        QuerySQL = "SELECT Codigo FROM Pessoas P " +
                            " WHERE P.Cartao = '" + TratarAspas(cartao) + "'";
                    // If several people share the card, the first row returned supplies the code.
                    using (var reader = base.ExecuteReader(QuerySQL))
                    {
                        if (reader.Read())
                        {
                            this.codigo = reader.GetInt32(reader.GetOrdinal("Codigo"));
                            return true;
                        }
                        return false;
                    }
                }
                return false;
            }
            catch (Exception b)
            {
                Console.Write(b);
                return false;
            }
        }

        /// <summary>
        /// True when the card number is free: always true without the card table, otherwise true
        /// only when no Cartao row has this NumeroLeitura. Query exceptions are not caught here and
        /// reach the caller.
        /// </summary>
        public bool VerificarNumeroDoCartao(string cartao)
        {
            if (!Utils.tabelaCartoes)
                return true;
            QuerySQL = "SELECT COUNT(*) FROM Cartao " +
                "WHERE NumeroLeitura = '" + TratarAspas(cartao) + "'";
            using (var dr = base.ExecuteReader(QuerySQL))
            {
                if (dr.Read() && base.ValidarDadoInt(dr.GetValue(0)) <= 0)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Dispatches to the card-table or plain lookup; both fill pTemp in place through ref, so
        /// when a helper throws, the catch here still returns whatever fields were already set. No
        /// match gives the default PessoasTemplates.
        /// </summary>
        public PessoasTemplates BuscarPessoasTemplates(string cartao, bool Template)
        {
            PessoasTemplates pTemp = new PessoasTemplates();
            try
            {
                return Utils.tabelaCartoes ? BuscarPessoasComTabCartoes(cartao, ref pTemp) : BuscarPessoasComum(cartao, ref pTemp);
            }
            catch
            {
                return pTemp;
            }
        }

        /// <summary>
        /// Filters on Pessoas.Cartao, not NumeroLeitura, and runs its own command on
        /// ConexaoEscritaLeitura instead of the inherited reader. Every matching row overwrites
        /// pTemp, so with several fingerprint rows the last one read wins. Errors are written to
        /// the console and the partly filled pTemp is returned.
        /// </summary>
        private PessoasTemplates BuscarPessoasComTabCartoes(string cartao, ref PessoasTemplates pTemp)
        {
            try
            {
                QuerySQL = "SELECT Codigo, Nome, NumeroLeitura, Template1, Template2 FROM Pessoas P" +
                    " INNER JOIN Cartao C ON P.Cartao = C.NumeroCartao" +
                    " INNER JOIN PessoasDigitais Pd ON P.Codigo = Pd.CodigoPessoa" +
                    " WHERE P.Cartao = '" + TratarAspas(cartao) +"'";
                using (var cmd = BrasaRa.DA.ConexaoDao.getInstance().Provedor.Comando(QuerySQL, BrasaRa.DA.ConexaoDao.getInstance().ConexaoEscritaLeitura()))
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            pTemp.codigo = reader.GetInt32(reader.GetOrdinal("Codigo"));
                            pTemp.nome = reader.GetString(reader.GetOrdinal("Nome"));
                            pTemp.cartao = reader.GetString(reader.GetOrdinal("NumeroLeitura"));
                            pTemp.template1 = reader.GetString(reader.GetOrdinal("Template1"));
                            pTemp.template2 = reader.GetString(reader.GetOrdinal("Template2"));
                        }
                    }
                }
                return pTemp;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + "\n" + ex.GetType().Name);
                return pTemp;
            }
        }

        /// <summary>
        /// Reads only the first matching row, so with several fingerprint rows for the card the
        /// first one read is kept; exceptions are left to the caller's catch.
        /// </summary>
        private PessoasTemplates BuscarPessoasComum(string cartao, ref PessoasTemplates pTemp)
        {
            QuerySQL = "SELECT Codigo, Nome, Cartao, Template1, Template2 FROM Pessoas P" +
                " INNER JOIN PessoasDigitais Pd ON P.Codigo = Pd.CodigoPessoa " +
                " WHERE P.Cartao = '" + TratarAspas(cartao) + "'";
            using (var cmd = BrasaRa.DA.ConexaoDao.getInstance().Provedor.Comando(QuerySQL, BrasaRa.DA.ConexaoDao.getInstance().ConexaoEscritaLeitura()))
            {
                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        pTemp.codigo = reader.GetInt32(reader.GetOrdinal("Codigo"));
                        pTemp.nome = reader.GetString(reader.GetOrdinal("Nome"));
                        pTemp.cartao = reader.GetString(reader.GetOrdinal("Cartao"));
                        pTemp.template1 = reader.GetString(reader.GetOrdinal("Template1"));
                        pTemp.template2 = reader.GetString(reader.GetOrdinal("Template2"));
                    }
                }
            }
            return pTemp;
        }
        #endregion
    }
}

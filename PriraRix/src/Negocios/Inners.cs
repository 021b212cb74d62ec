/*
 * Maps one row of the Inners table to a settable object and stores and reads it. Adicionar and
 * Atualizar send the 25 parameters built by Parametros, and ListarAtivos reads the active rows
 * back. idIdentity and the Consulta methods answer lookups by number or description. Every query
 * method overwrites the shared QuerySQL field before executing. Four settings live only in memory
 * and reach the SDK object solely through toInner, which copies every property into an
 * EasyInnerSDK Inner.
 */
using System;
using System.Collections.Generic;
using BrasaRa.DA;
using System.Data.Common;

namespace PriraRix.Negocios
{
    /// <summary>
    /// Gets the QuerySQL field, ExecuteNonQuery, ExecuteReader and the ValidaPar and ValidarDado
    /// converters from AcessoBanco.
    /// </summary>
    public class Inners : AcessoBanco
    {

        #region Propriedades
        private int numero;
        /// <summary>
        /// Key of the row: Atualizar filters on it, ConsultaNumeroInner checks it for duplicates,
        /// and idIdentity proposes the next value.
        /// </summary>
        public int Numero
        {
            get { return numero; }
            set { numero = value; }
        }

        private String descricao;
        /// <summary>
        /// Sent with size 30 both when saved and when ConsultaDescricaoInner looks it up, so both
        /// use the same parameter shape.
        /// </summary>
        public String Descricao
        {
            get { return descricao; }
            set { descricao = value; }
        }

        private int qtddigcartao;
        public int Qtddigcartao
        {
            get { return qtddigcartao; }
            set { qtddigcartao = value; }
        }

        private int leitor1;
        public int Leitor1
        {
            get { return leitor1; }
            set { leitor1 = value; }
        }

        private bool biometrico;
        public bool Biometrico
        {
            get { return biometrico; }
            set { biometrico = value; }
        }

        private bool controlaEntradas;
        public bool ControlaEntradas
        {
            get { return controlaEntradas; }
            set { controlaEntradas = value; }
        }

        private bool habilitateclado;
        public bool Habilitateclado
        {
            get { return habilitateclado; }
            set { habilitateclado = value; }
        }

        private int acionamento1;
        public int Acionamento1
        {
            get { return acionamento1; }
            set { acionamento1 = value; }
        }

        private int tempoacionamento;
        public int Tempoacionamento
        {
            get { return tempoacionamento; }
            set { tempoacionamento = value; }
        }

        private String apresentacaolinha1;
        public String Apresentacaolinha1
        {
            get { return apresentacaolinha1; }
            set { apresentacaolinha1 = value; }
        }

        private String apresentacaolinha2;
        public String Apresentacaolinha2
        {
            get { return apresentacaolinha2; }
            set { apresentacaolinha2 = value; }
        }

        private bool apresentacaodatahora;
        public bool Apresentacaodatahora
        {
            get { return apresentacaodatahora; }
            set { apresentacaodatahora = value; }
        }

        private bool apresentacaodiasemana;
        public bool Apresentacaodiasemana
        {
            get { return apresentacaodiasemana; }
            set { apresentacaodiasemana = value; }
        }

        private bool permitecadastramento;
        public bool Permitecadastramento
        {
            get { return permitecadastramento; }
            set { permitecadastramento = value; }
        }

        private String cartaomaster;
        public String Cartaomaster
        {
            get { return cartaomaster; }
            set { cartaomaster = value; }
        }

        private bool ativo;
        public bool Ativo
        {
            get { return ativo; }
            set { ativo = value; }
        }

        private int sentido;
        public int Sentido
        {
            get { return sentido; }
            set { sentido = value; }
        }

        private String liberadoLinha1;
        public String LiberadoLinha1
        {
            get { return liberadoLinha1; }
            set { liberadoLinha1 = value; }
        }

        private String liberadoLinha2;
        public String LiberadoLinha2
        {
            get { return liberadoLinha2; }
            set { liberadoLinha2 = value; }
        }

        private bool liberadoCartaoNome;
        public bool LiberadoCartaoNome
        {
            get { return liberadoCartaoNome; }
            set { liberadoCartaoNome = value; }
        }

        private String bloqueadoLinha1;
        public String BloqueadoLinha1
        {
            get { return bloqueadoLinha1; }
            set { bloqueadoLinha1 = value; }
        }

        private String bloqueadoLinha2;
        public String BloqueadoLinha2
        {
            get { return bloqueadoLinha2; }
            set { bloqueadoLinha2 = value; }
        }

        private bool bloqueadoMostrarMotivo;
        public bool BloqueadoMostrarMotivo
        {
            get { return bloqueadoMostrarMotivo; }
            set { bloqueadoMostrarMotivo = value; }
        }

        /// <summary>
        /// Starts at 1, so an instance not filled from the table carries 1 into Parametros and
        /// toInner.
        /// </summary>
        private int tipoBiometria = 1;
        public int TipoBiometria
        {
            get { return tipoBiometria; }
            set { tipoBiometria = value; }
        }

        private bool confirmacaoBio;
        public bool ConfirmacaoBio
        {
            get { return confirmacaoBio; }
            set { confirmacaoBio = value; }
        }

        //Configurações do Inner que não ficam no banco: leitor em entrada e saída, sensores sem função padrão.
        private int operacaoLeitor1 = OperacaoLeitor.ENTRADA_SAIDA;
        public int OperacaoLeitor1
        {
            get { return operacaoLeitor1; }
            set { operacaoLeitor1 = value; }
        }

        /// <summary>
        /// Like OperacaoLeitor1, this is neither written by Parametros nor read by ListarAtivos; it
        /// stays 0 unless set, and only toInner passes it on.
        /// </summary>
        private int defaultSensorBio;
        public int DefaultSensorBio
        {
            get { return defaultSensorBio; }
            set { defaultSensorBio = value; }
        }

        private int defaultSensorProx;
        public int DefaultSensorProx
        {
            get { return defaultSensorProx; }
            set { defaultSensorProx = value; }
        }

        private int qtdDigitosCartaoBio;
        /// <summary>
        /// This is not saved to or read from the table either; it defaults to 0 and reaches the SDK
        /// object only through toInner.
        /// </summary>
        public int QtdDigitosCartaoBio
        {
            get { return qtdDigitosCartaoBio; }
            set { qtdDigitosCartaoBio = value; }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Inserts the values of the inner argument, not of this instance; returns true only when
        /// at least one row was affected.
        /// </summary>
        public bool Adicionar(Inners inner)
        {
            try
            {
                // The statement text comes from the base class helper for the Inners table; the
                // values are bound from Parametros.
                QuerySQL = MontarInsert("Inners", new List<string>());

                if (ExecuteNonQuery(QuerySQL, Parametros(inner)) > 0)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                // On any failure, logs a readable summary holding only Numero and Descricao, not
                // the statement actually run, and returns false instead of throwing.
                Utils.Erro("INSERT INTO Inners (Numero, Descricao) VALUES (" + inner.Numero + ", '" + inner.Descricao + "')", ex.Message, "Inners Adicionar(Inners inner)");
                return false;
            }
        }

        /// <summary>
        /// Updates the row whose Numero matches the argument. It returns false both when no row
        /// matched and when the update failed, so the caller can't tell a missing number from an
        /// error.
        /// </summary>
        public bool Atualizar(Inners inner)
        {
            try
            {
                QuerySQL = MontarUpdate("Inners", "Numero = @Numero", "Numero");

                if (ExecuteNonQuery(QuerySQL, Parametros(inner)) > 0)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                Utils.Erro("UPDATE Inners SET Descricao = '" + inner.Descricao + "' WHERE Numero = " + inner.Numero, ex.Message, "Inners Atualizar(Inners inner)");
                return false;
            }
        }

        /// <summary>
        /// Builds one parameter per stored column, 25 in all, in a fixed order. Strings carry the
        /// sizes 30, 16 and 14, and booleans go as BIT. OperacaoLeitor1, DefaultSensorBio,
        /// DefaultSensorProx and QtdDigitosCartaoBio are not included.
        /// </summary>
        private List<DbParameter> Parametros(Inners inner)
        {
            List<DbParameter> lstParam = new List<DbParameter>();
            lstParam.Add(ValidaParInteiro("@Numero", inner.Numero));
            lstParam.Add(ValidaParString("@Descricao", inner.Descricao, 30));
            lstParam.Add(ValidaParInteiro("@Qtddigcartao", inner.Qtddigcartao));
            lstParam.Add(ValidaParInteiro("@Leitor1", inner.Leitor1));
            lstParam.Add(ValidaParBIT("@Biometrico", inner.Biometrico));
            lstParam.Add(ValidaParBIT("@ControlaEntradas", inner.ControlaEntradas));
            lstParam.Add(ValidaParBIT("@Habilitateclado", inner.Habilitateclado));
            lstParam.Add(ValidaParInteiro("@Acionamento1", inner.Acionamento1));
            lstParam.Add(ValidaParInteiro("@Tempoacionamento", inner.Tempoacionamento));
            lstParam.Add(ValidaParString("@Apresentacaolinha1", inner.Apresentacaolinha1, 16));
            lstParam.Add(ValidaParString("@Apresentacaolinha2", inner.Apresentacaolinha2, 16));
            lstParam.Add(ValidaParBIT("@Apresentacaodatahora", inner.Apresentacaodatahora));
            lstParam.Add(ValidaParBIT("@Apresentacaodiasemana", inner.Apresentacaodiasemana));
            lstParam.Add(ValidaParBIT("@Permitecadastramento", inner.Permitecadastramento));
            lstParam.Add(ValidaParString("@Cartaomaster", inner.Cartaomaster, 14));
            lstParam.Add(ValidaParBIT("@Ativo", inner.Ativo));
            lstParam.Add(ValidaParInteiro("@Sentido", inner.Sentido));
            lstParam.Add(ValidaParString("@LiberadoLinha1", inner.LiberadoLinha1, 16));
            lstParam.Add(ValidaParString("@LiberadoLinha2", inner.LiberadoLinha2, 16));
            lstParam.Add(ValidaParBIT("@LiberadoCartaoNome", inner.LiberadoCartaoNome));
            lstParam.Add(ValidaParString("@BloqueadoLinha1", inner.BloqueadoLinha1, 16));
            lstParam.Add(ValidaParString("@BloqueadoLinha2", inner.BloqueadoLinha2, 16));
            lstParam.Add(ValidaParBIT("@BloqueadoMostrarMotivo", inner.BloqueadoMostrarMotivo));
            lstParam.Add(ValidaParInteiro("@TipoBiometria", inner.TipoBiometria));
            lstParam.Add(ValidaParBIT("@ConfirmacaoBio", inner.ConfirmacaoBio));
            return lstParam;
        }

        /// <summary>
        /// Returns the rows with Ativo true, ordered by Numero, each as a new Inners; an empty
        /// table gives an empty list. The four in-memory settings keep their defaults:
        /// ENTRADA_SAIDA for OperacaoLeitor1 and 0 for the rest.
        /// </summary>
        public List<Inners> ListarAtivos()
        {
            try
            {
                QuerySQL = "SELECT * FROM Inners WHERE Ativo = @Ativo ORDER BY Numero";

                List<Inners> lstInners = new List<Inners>();
                // The using block disposes the reader even when a conversion throws mid-loop, and
                // the catch below then discards the partial list.
                using (DbDataReader rd = ExecuteReader(QuerySQL, new List<DbParameter>() { ValidaParBIT("@Ativo", true) }))
                {
                    while (rd.Read())
                    {
                        Inners inner = new Inners();
                        // Column names must match the table; a column missing from the result
                        // throws on lookup, and the catch turns that into the generic error.
                        inner.Numero = ValidarDadoInt(rd["Numero"]);
                        inner.Descricao = ValidarDadoString(rd["Descricao"]);
                        inner.Qtddigcartao = ValidarDadoInt(rd["Qtddigcartao"]);
                        inner.Leitor1 = ValidarDadoInt(rd["Leitor1"]);
                        inner.Biometrico = ValidarDadoBool(rd["Biometrico"]);
                        inner.ControlaEntradas = ValidarDadoBool(rd["ControlaEntradas"]);
                        inner.Habilitateclado = ValidarDadoBool(rd["Habilitateclado"]);
                        inner.Acionamento1 = ValidarDadoInt(rd["Acionamento1"]);
                        inner.Tempoacionamento = ValidarDadoInt(rd["Tempoacionamento"]);
                        inner.Apresentacaolinha1 = ValidarDadoString(rd["Apresentacaolinha1"]);
                        inner.Apresentacaolinha2 = ValidarDadoString(rd["Apresentacaolinha2"]);
                        inner.Apresentacaodatahora = ValidarDadoBool(rd["Apresentacaodatahora"]);
                        inner.Apresentacaodiasemana = ValidarDadoBool(rd["Apresentacaodiasemana"]);
                        inner.Permitecadastramento = ValidarDadoBool(rd["Permitecadastramento"]);
                        inner.Cartaomaster = ValidarDadoString(rd["Cartaomaster"]);
                        inner.Ativo = ValidarDadoBool(rd["Ativo"]);
                        inner.Sentido = ValidarDadoInt(rd["Sentido"]);
                        inner.LiberadoLinha1 = ValidarDadoString(rd["LiberadoLinha1"]);
                        inner.LiberadoLinha2 = ValidarDadoString(rd["LiberadoLinha2"]);
                        inner.LiberadoCartaoNome = ValidarDadoBool(rd["LiberadoCartaoNome"]);
                        inner.BloqueadoLinha1 = ValidarDadoString(rd["BloqueadoLinha1"]);
                        inner.BloqueadoLinha2 = ValidarDadoString(rd["BloqueadoLinha2"]);
                        inner.BloqueadoMostrarMotivo = ValidarDadoBool(rd["BloqueadoMostrarMotivo"]);
                        inner.TipoBiometria = ValidarDadoInt(rd["TipoBiometria"]);
                        inner.ConfirmacaoBio = ValidarDadoBool(rd["ConfirmacaoBio"]);
                        lstInners.Add(inner);
                    }
                }
                return lstInners;
            }
            catch (Exception ex)
            {
                // The logged text shows Ativo = 1, the value the bound BIT parameter carries.
                Utils.Erro("SELECT * FROM Inners WHERE Ativo = 1", ex.Message, "Inners List<Inners> ListarAtivos()");
                // The caller gets only this generic message; the database error text goes to the
                // log just above.
                throw new Exception("Não foi possível consultar as Catracas.");
            }
        }

        /// <summary>
        /// Copies every property into a new SDK Inner, including the four that never reach the
        /// database; assigning a property on either object afterwards leaves the other unchanged.
        /// </summary>
        public EasyInnerSDK.Entity.Inner toInner()
        {
            EasyInnerSDK.Entity.Inner inner = new EasyInnerSDK.Entity.Inner();
            inner.Numero = Numero;
            inner.Descricao = Descricao;
            inner.Qtddigcartao = Qtddigcartao;
            inner.Leitor1 = Leitor1;
            inner.Biometrico = Biometrico;
            inner.ControlaEntradas = ControlaEntradas;
            inner.Habilitateclado = Habilitateclado;
            inner.Acionamento1 = Acionamento1;
            inner.Tempoacionamento = Tempoacionamento;
            inner.Apresentacaolinha1 = Apresentacaolinha1;
            inner.Apresentacaolinha2 = Apresentacaolinha2;
            inner.Apresentacaodatahora = Apresentacaodatahora;
            inner.Apresentacaodiasemana = Apresentacaodiasemana;
            inner.Permitecadastramento = Permitecadastramento;
            inner.Cartaomaster = Cartaomaster;
            inner.Ativo = Ativo;
            inner.Sentido = Sentido;
            inner.LiberadoLinha1 = LiberadoLinha1;
            inner.LiberadoLinha2 = LiberadoLinha2;
            inner.LiberadoCartaoNome = LiberadoCartaoNome;
            inner.BloqueadoLinha1 = BloqueadoLinha1;
            inner.BloqueadoLinha2 = BloqueadoLinha2;
            inner.BloqueadoMostrarMotivo = BloqueadoMostrarMotivo;
            inner.TipoBiometria = TipoBiometria;
            inner.ConfirmacaoBio = ConfirmacaoBio;
            inner.OperacaoLeitor1 = OperacaoLeitor1;
            inner.DefaultSensorBio = DefaultSensorBio;
            inner.DefaultSensorProx = DefaultSensorProx;
            inner.QtdDigitosCartaoBio = QtdDigitosCartaoBio;
            return inner;
        }

        /// <summary>
        /// Retorna o próximo número de catraca livre
        /// </summary>
        public int idIdentity()
        {
            // The next number is the current maximum plus one, e.g. rows 1, 2 and 7 give 8; gaps
            // are never reused.
            QuerySQL = "SELECT MAX(Numero) FROM Inners";
            // There is no try block here, so database errors reach the caller without being
            // logged.
            using (DbDataReader dr = ExecuteReader(QuerySQL))
            {
                // An aggregate without GROUP BY returns one row even on an empty table; there the
                // value is NULL, and the result is whatever ValidarDadoInt returns for that NULL,
                // plus one.
                if (dr.Read())
                {
                    return ValidarDadoInt(dr.GetValue(0)) + 1;
                }
                else
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// True when some row already has this number.
        /// </summary>
        public bool ConsultaNumeroInner(int numero)
        {
            return Consulta("Numero = @Numero", ValidaParInteiro("@Numero", numero));
        }

        public bool ConsultaDescricaoInner(string descricao)
        {
            // Uses the same size 30 as the saved Descricao; matching follows the database's own
            // string comparison.
            return Consulta("Descricao = @Descricao", ValidaParString("@Descricao", descricao, 30));
        }

        //Retorna verdadeiro quando já existe catraca com o valor informado
        private bool Consulta(string filtro, DbParameter parametro)
        {
            try
            {
                // Only the filter text is concatenated; the value itself is bound as a parameter,
                // and both callers pass fixed filters.
                QuerySQL = "SELECT Count(*) FROM Inners WHERE " + filtro;

                using (DbDataReader dr = ExecuteReader(QuerySQL, new List<DbParameter>() { parametro }))
                {
                    if (dr.Read())
                    {
                        // Any count above zero means the value exists; if no row is read, the
                        // method answers false.
                        return ValidarDadoInt(dr.GetValue(0)) > 0;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                // Logs the filter together with the parameter value, then throws the same generic
                // message as ListarAtivos.
                Utils.Erro("SELECT Count(*) FROM Inners WHERE " + filtro + " (" + parametro.Value + ")", ex.Message, "Inners Consulta(string filtro)");
                throw new Exception("Não foi possível consultar as Catracas.");
            }
        }

        #endregion
    }
}

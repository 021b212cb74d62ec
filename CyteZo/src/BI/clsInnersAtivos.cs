/*
 * Reads the biometric turnstiles from the Inners table and builds one Inner object per row, keyed
 * by the turnstile number. clsInnersAtivos is both the data-access class and the base class of
 * Inner. It queries through the QuerySQL property inherited from AcessoBanco and the shared
 * ConexaoDao provider. Each result is therefore an Inner that carries these same fields. Any
 * failure during the read reaches the caller as one exception with translated text id 94.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;
using BrasaRa.DA;
using System.Data;
namespace CyteZo.BI
{
    public class  clsInnersAtivos : AcessoBanco
    {
        private static Inner ret;

        protected int numero;
        protected string descricao;
        protected bool biometrico;

        private int maxUsrsBIO;
        /// <summary>
        /// Starts at zero for every new object and is not filled by ListarAtivosBIO.
        /// </summary>
        private int qtdUsrsBIO = 0;
        private int qtdDigitosCartaoBio;
        private PlacaFim tipoPlacaFim;
        private int tipoBiometria;

        public int TipoBiometria
        {
            get { return tipoBiometria; }
            set { tipoBiometria = value; }
        }
        public PlacaFim TipoPlacaFim
        {
            get { return tipoPlacaFim; }
            set { tipoPlacaFim = value; }
        }
        public int QtdDigitosCartaoBio 
        {
            get { return qtdDigitosCartaoBio; }
            set { qtdDigitosCartaoBio = value; }
        }
        public int Numero
        {
            get { return numero; }
            set { numero = value;}
        }
        public string Descricao
        {
            get { return descricao; }
            set { descricao = value; }
        }
        public int MaxUsrsBIO
        {
            get { return maxUsrsBIO; }
            set { maxUsrsBIO = value; }
        }
        public int QtdUsrsBIO
        {
            get { return qtdUsrsBIO; }
            set { qtdUsrsBIO = value; }
        }
        public bool Biometrico
        {
            get { return biometrico; }
            set { biometrico = value;}
        }


        public Dictionary<int, Inner> ListarAtivosBIO()
        {
            try
            {
                // Only rows with Biometrico = 1 are read, so every returned Inner has Biometrico
                // true. TipoPlacaFim, MaxUsrsBIO, QtdDigitosCartaoBio and QtdUsrsBIO keep their
                // default values.
                this.QuerySQL = @"SELECT Numero, Descricao, Biometrico, TipoBiometria FROM [Inners] WHERE Biometrico = 1";
                // The using blocks dispose the command and the reader. The connection comes from
                // the ConexaoDao singleton rather than being created here.
                using (DbCommand comm = ConexaoDao.getInstance().Provedor.Comando(this.QuerySQL, ConexaoDao.getInstance().ConexaoEscritaLeitura()))
                {
                    using (DbDataReader reader = comm.ExecuteReader())
                    {
                        Dictionary<int, Inner> retorno = new Dictionary<int, Inner>();
                        while (reader.Read())
                        {
                            Inner p = new Inner();
                            p.Numero = reader.GetInt32(reader.GetOrdinal("Numero"));
                            p.Descricao = reader.GetString(reader.GetOrdinal("Descricao"));
                            p.biometrico = reader.GetBoolean(reader.GetOrdinal("Biometrico"));
                            p.tipoBiometria = reader.GetInt32(reader.GetOrdinal("TipoBiometria"));
                            // Dictionary.Add throws on a repeated Numero, so two rows with the
                            // same number make the whole call fail. An empty result gives an empty
                            // dictionary, not null.
                            retorno.Add(p.numero, p);
                        }
                        return retorno;
                    }
                }
            }
            catch (Exception ex)
            {
                StringBuilder erro = new StringBuilder();
                erro.Append("Select * From Inners where Numero = " + this.Numero);
                Console.WriteLine(ex.StackTrace);
                // Any error ends here, including a duplicate key or a NULL column that the typed
                // getters cannot read. The original stack trace only goes to the console. The
                // caller gets a new Exception whose message is text id 94, the value of
                // Utils.msgFalhaConsulta.
                throw new Exception(CyteZo.Utils.traduzir().ResolveResString(94));
            }
        }
    }
}

/*
 * Stores fingerprint templates in the PessoasDigitais table, one row per person and biometric
 * type, and removes them. An instance carries a row's fields as properties. Adicionar reads those
 * fields from the object passed to it, not from this instance. Excluir calls
 * ConsultarPessoasDigitais to confirm a matching row exists before deleting. Each method
 * overwrites the inherited QuerySQL and runs it on the read-write connection from ConexaoDao.
 */
using System;
using System.Data.Common;
using BrasaRa.DA;

namespace CyteZo.BI
{
    public class clsDigitaisHamster : AcessoBanco
    {
        private int codigo;
        private int codigoPessoa;
        private string template1;
        private string template2;

        public int Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }
        public int Tipo { get; set; }
        public int CodigoPessoa
        {
            get { return codigoPessoa; }
            set { codigoPessoa = value; }
        }
        public bool ExcluiBiometria { get; set; }
        public string Template1 
        {
            get { return template1; }
            set { template1 = value; }
        }
        public string Template2
        {
            get { return template2; }
            set { template2 = value; }
        }

        /// <summary>
        /// Casts objeto to clsDigitaisHamster, so passing any other type throws
        /// InvalidCastException. Codigo and ExcluiBiometria are not written. Returns true when at
        /// least one row was inserted. No check is made for an existing row with the same person
        /// and type.
        /// </summary>
        public bool Adicionar(Object objeto)
        {
            QuerySQL = "INSERT INTO PessoasDigitais (CodigoPessoa, Template1, Template2, TipoBio) Values(@CodigoPessoa, @Template1, @Template2, @TipoBio)";
            using (DbCommand Comando = ConexaoDao.getInstance().Provedor.Comando(QuerySQL, ConexaoDao.getInstance().ConexaoEscritaLeitura()))
            {
                clsDigitaisHamster digHamster = (clsDigitaisHamster)objeto;

                Comando.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@CodigoPessoa", digHamster.codigoPessoa));
                Comando.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Template1", digHamster.Template1));
                Comando.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Template2", digHamster.Template2));
                Comando.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@TipoBio", digHamster.Tipo));

                if (Comando.ExecuteNonQuery() > 0)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Returns true as soon as the reader yields one row, so two rows for the same person and
        /// type still give a single true. The reader is disposed before the method returns.
        /// </summary>
        public bool ConsultarPessoasDigitais(int CodPessoa, int TipoBio)
        {
            QuerySQL = "SELECT CodigoPessoa FROM PessoasDigitais WHERE CodigoPessoa = @CodigoPessoa AND TipoBio = @TipoBio";
            using (DbCommand Comando = ConexaoDao.getInstance().Provedor.Comando(QuerySQL, ConexaoDao.getInstance().ConexaoEscritaLeitura()))
            {
                Comando.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@CodigoPessoa", CodPessoa));
                Comando.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@TipoBio", TipoBio));

                using (DbDataReader DataReader = Comando.ExecuteReader())
                {
                    if (DataReader.Read()) return true;
                    else return false;
                }
            }
        }

        public bool Excluir(int pessoa, int tipoBio)
        {
            try
            {
                // Checking first means a missing row returns false without issuing the DELETE. The
                // DELETE removes every row for that person and type. Any exception from either
                // step is caught and reported as false, the same result as not found.
                if (ConsultarPessoasDigitais(pessoa, tipoBio))
                {
                    QuerySQL = "DELETE FROM PessoasDigitais WHERE CodigoPessoa = @CodigoPessoa AND TipoBio = @TipoBio";
                    using (DbCommand Comando = ConexaoDao.getInstance().Provedor.Comando(QuerySQL, ConexaoDao.getInstance().ConexaoEscritaLeitura()))
                    {
                        Comando.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@CodigoPessoa", pessoa));
                        Comando.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@TipoBio", tipoBio));

                        if (Comando.ExecuteNonQuery() > 0)
                            return true;
                        else
                            return false;
                    }
                }
                else return false;
            }
            catch
            {
                return false;
            }
        }

    }
}

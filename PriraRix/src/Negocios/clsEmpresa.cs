/*
 * Holds the gym's company record in memory and moves it to and from the Empresas table through the
 * data-access base class. Adicionar and Atualizar bind each field as a named parameter on a
 * command from the shared ConexaoDao provider, and report success when at least one row changes.
 * Consultar fills a new instance from the first row it reads, and Excluir deletes by key. Every
 * method catches its own exceptions, passes a readable version of the statement and the error
 * message to Utils.Erro, and returns false or null instead of throwing. The Codigo that Consultar
 * reads is the value Atualizar and Excluir later use to find the row.
 */
using System;
using System.Text;
using System.Data.Common;
using BrasaRa.DA;

namespace PriraRix.Negocios
{
    /// <summary>
    /// Inherits QuerySQL, the statement builders, ExecuteReader, ExecuteNonQuery and the
    /// ValidarDado readers from AcessoBanco; each public method stores its statement text in
    /// QuerySQL before running it.
    /// </summary>
    public class clsEmpresa : AcessoBanco
    {
        /// <summary>
        /// Row key: Consultar fills it from the Codigo column, Atualizar concatenates it into the
        /// where clause, and Adicionar never sends it.
        /// </summary>
        private int codigo;
        private String razaoSocial;
        private String cnpj;
        private String endereco;
        private String bairro;
        private String cep;
        /// <summary>
        /// Raw image bytes; both write methods bind this through ValidaParImage rather than through
        /// the plain Parametro helper used for text.
        /// </summary>
        private byte[] foto;
        private String email;
        private String fax;
        private String telefone1;
        private String obs;
        private String complemento;
        private String municipio;
        private String uf;

        #region Get and Seters
        public String Complemento
        {
            get
            {
                return complemento;
            }
            set
            {
                complemento = value;
            }
           
        }
        public byte[] Foto
        {
            get
            {

                return foto;
            }
            set
            {
                foto = value;
            }
            
        }
        public String Obs
        {
            get
            {
                return obs;
            }
            set { obs = value; }
        }

        public int Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }

        public String RazaoSocial
        {
            get { return razaoSocial; }
            set { razaoSocial = value; }
        }

        public String Cnpj
        {
            get { return cnpj; }
            set { cnpj = value; }
        }

        public String Endereco
        {
            get { return endereco; }
            set { endereco = value; }
        }

        public String Cep
        {
            get { return cep; }
            set { cep = value; }
        }

        public String Telefone1
        {
            get { return telefone1; }
            set { telefone1 = value; }
        }

        public String Fax
        {
            get { return fax; }
            set { fax = value; }
        }

        public String Email
        {
            get { return email; }
            set { email = value; }
        }

        public String Uf
        {
            get { return uf; }
            set { uf = value; }
        }

        public String Municipio
        {
            get { return municipio; }
            set { municipio = value; }
        }

        public String Bairro
        {
            get { return bairro; }
            set { bairro = value; }
        }

        #endregion

        #region Metodos
        /// <summary>
        /// Inserts the given object as a new Empresas row; returns true when the command affects at
        /// least one row, and false on zero rows or on any caught exception.
        /// </summary>
        public bool Adicionar(object objeto)
        {
            // The cast runs before the try block, so passing anything other than a clsEmpresa
            // throws InvalidCastException to the caller instead of returning false.
            clsEmpresa empresa = (clsEmpresa)objeto;
            try
            {
                // The statement text comes from the base helper; the parameters added below are
                // attached by name and must match the placeholders in that text.
                QuerySQL = base.MontarInsert("Empresas", "Codigo");

                // Each call reaches the shared ConexaoDao instance; the using block disposes only
                // the command, not the connection returned by ConexaoEscritaLeitura.
                using (DbCommand cmd = ConexaoDao.getInstance().Provedor.Comando(QuerySQL, ConexaoDao.getInstance().ConexaoEscritaLeitura()))
                {
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@RazaoSocial", empresa.razaoSocial));
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Endereco", empresa.endereco));
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Complemento", empresa.complemento));
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Bairro", empresa.bairro));
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Cep", empresa.cep));
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Cnpj", empresa.cnpj));
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Cidade", empresa.municipio));
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Uf", empresa.Uf));
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Telefone", empresa.telefone1));
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Fax", empresa.fax));
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Email", empresa.email));
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Obs", empresa.Obs));
                    cmd.Parameters.Add(ValidaParImage("@Foto", empresa.foto));
                    
                    // ExecuteNonQuery returns the affected row count, so one inserted row gives 1
                    // and true.
                    if (cmd.ExecuteNonQuery() > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;

                    }

                }                                                 
                
            }
            catch (Exception ex)
            {

               
                // Rebuilds a readable INSERT with literal values through RetornaStrNulo for the
                // error log only; this text is never executed.
                StringBuilder sqlErro = new StringBuilder();
                sqlErro.Append("INSERT INTO Empresas");
                sqlErro.Append("(RazaoSocial, Endereco, Complemento, Bairro, Cep, Cnpj, Uf, Telefone, Fax, Obs )");
                sqlErro.Append("Values (");
                sqlErro.Append(Utils.RetornaStrNulo(empresa.razaoSocial) + ", " + Utils.RetornaStrNulo(empresa.Endereco) + " , " + Utils.RetornaStrNulo(empresa.Complemento) + ", " + Utils.RetornaStrNulo(empresa.Bairro) + ",");
                sqlErro.Append(Utils.RetornaStrNulo(empresa.cep) + ", " + Utils.RetornaStrNulo(empresa.Cnpj) + ", " + Utils.RetornaStrNulo(empresa.uf) + ", " + Utils.RetornaStrNulo(empresa.telefone1) + ", ");
                sqlErro.Append(Utils.RetornaStrNulo(empresa.fax) + "," + Utils.RetornaStrNulo(empresa.Obs) + ")");
                
                Console.WriteLine(empresa.ToString());
                // Utils.Erro receives the readable statement, the exception message and a label
                // naming the class and operation; the method then reports failure as false.
                Utils.Erro(sqlErro.ToString(), ex.Message, "clsEmpresa - Incluir");
                return false;
            }

        }

        /// <summary>
        /// Updates the row whose Codigo matches empresa.codigo; if the code matches nothing, zero
        /// rows change and the method returns false without an exception.
        /// </summary>
        public bool Atualizar(object objeto)
        {
            clsEmpresa empresa = (clsEmpresa)objeto;
            try
            {
                // The where clause is built by concatenation from the integer key; for example,
                // codigo 3 produces the condition Codigo = 3.
                this.QuerySQL = base.MontarUpdate("Empresas", "Codigo = " + empresa.codigo, "Codigo");

                using (DbCommand cmd = ConexaoDao.getInstance().Provedor.Comando(QuerySQL, ConexaoDao.getInstance().ConexaoEscritaLeitura()))
                {
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@RazaoSocial", empresa.razaoSocial));
                    // Cnpj, Cep, Telefone and Fax pass through Utils.Sonumeros before binding,
                    // while Consultar passes Cep, Cnpj and Fax through format helpers on the way
                    // back, so values that are read and then saved go through both steps.
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Cnpj", Utils.Sonumeros( empresa.cnpj)));
                    // Optional text fields go through Utils.RetornaNulo; RazaoSocial, Email and
                    // Obs are bound as they are.
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Endereco", Utils.RetornaNulo(empresa.endereco)));
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Complemento", Utils.RetornaNulo(empresa.complemento)));
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Bairro", Utils.RetornaNulo(empresa.bairro)));
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Cidade", Utils.RetornaNulo(empresa.municipio)));
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Uf", Utils.RetornaNulo(empresa.uf)));
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Cep", Utils.Sonumeros(empresa.cep)));                   
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Telefone", Utils.Sonumeros(empresa.telefone1)));
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Fax", Utils.Sonumeros(empresa.fax)));
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Email", empresa.email));
                    cmd.Parameters.Add(ConexaoDao.getInstance().Provedor.Parametro("@Obs", empresa.obs));
                    cmd.Parameters.Add(ValidaParImage("@Foto", empresa.foto));
                    if (cmd.ExecuteNonQuery() > 0)
                    {

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {

                StringBuilder sqlErro = new StringBuilder();
                sqlErro.Append("Update Empresas set ");
                sqlErro.Append("RazaoSocial = " + Utils.RetornaStrNulo(empresa.razaoSocial) + ", Endereco =  " + Utils.RetornaStrNulo(empresa.Endereco) + " ,  Complemento =  " + Utils.RetornaStrNulo(empresa.Complemento) + ", " );
                sqlErro.Append("Bairro = " + Utils.RetornaStrNulo(empresa.Bairro) + ", Cep = " + Utils.RetornaStrNulo(empresa.cep) + " , Cnpj = " + Utils.RetornaStrNulo(empresa.cnpj) + ", ");
                sqlErro.Append("Uf = " + Utils.RetornaStrNulo(empresa.uf) +  ", Telefone = " + Utils.RetornaStrNulo(empresa.telefone1) + "," );
                sqlErro.Append(" Fax = " + Utils.RetornaStrNulo(empresa.fax) + ", Obs = " + Utils.RetornaStrNulo(empresa.obs));
                sqlErro.Append(" where Codigo = " + empresa.Codigo);
                Utils.Erro(sqlErro.ToString(), ex.Message, "clsEmpresa - Editar");
                return false;
            }
        }
        /// <summary>
        /// Loads the company record; only the first row returned is read, and any further rows are
        /// ignored.
        /// </summary>
        public clsEmpresa Consultar()
        {
            try
            {
                QuerySQL = "SELECT * FROM Empresas";
                // Created before reading, so an empty table yields an instance with codigo 0 and
                // null fields rather than null. Null is returned only when an exception is caught,
                // and callers must tell these two cases apart.
                clsEmpresa retorno = new clsEmpresa();
                using (DbDataReader dados = base.ExecuteReader(QuerySQL))
                {
                    if (dados.Read())
                    {
                        retorno.codigo = base.ValidarDadoInt(dados["Codigo"]);
                        retorno.razaoSocial = base.ValidarDadoString(dados["RazaoSocial"]);
                        retorno.endereco = base.ValidarDadoString(dados["Endereco"]);
                        retorno.Complemento=base.ValidarDadoString(dados["Complemento"]);
                        retorno.bairro= base.ValidarDadoString(dados["Bairro"]);
                        // Cep, Cnpj and Fax are formatted as they are read; Telefone is stored as
                        // read.
                        retorno.Cep = Utils.FormatCep(base.ValidarDadoString(dados["Cep"])); 
                        retorno.cnpj  = Utils.FormatCnpj_cpj(base.ValidarDadoString(dados["Cnpj"]));
                        retorno.municipio = base.ValidarDadoString(dados["Cidade"]);
                        retorno.uf = base.ValidarDadoString(dados["Uf"]);  
                        retorno.telefone1 = base.ValidarDadoString(dados["Telefone"]);
                        retorno.fax = Utils.FormatTelefone( base.ValidarDadoString(dados["Fax"]));
                        retorno.email = base.ValidarDadoString(dados["Email"]);
                        retorno.obs = base.ValidarDadoString(dados["Obs"]);
                        retorno.foto = base.ValidarDadoArrayByte(dados["Foto"]);
                    }

                    
                }
                return retorno;

            }
            catch (Exception ex)
            {
                String sqlErro = "Select * from Empresas where A.Codigo = " + this.codigo;

                Utils.Erro(sqlErro, ex.Message, "clsEmpresa - Consultar");
                return null;
            }
        }

        /// <summary>
        /// Deletes by key; the integer is concatenated into the statement and run through the base
        /// ExecuteNonQuery with no parameters, so true means at least one row was removed.
        /// </summary>
        public Boolean Excluir(int codigo)
        {
            try
            {
                QuerySQL = "DELETE FROM Empresas WHERE Codigo = " + codigo;
                if (base.ExecuteNonQuery(QuerySQL, null) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                StringBuilder sqlErro = new StringBuilder();
                sqlErro.Append("Delete from Empresas where codigo = " + codigo);
                Utils.Erro(sqlErro.ToString(), ex.Message, "clsEmpresa - Excluir");
                return false;

            }

        }

        /// <summary>
        /// Returns a new four-element array of search labels on every call, so a caller can change
        /// its copy without affecting others.
        /// </summary>
        public object[] tipoPesquisa()
        {
            object[] pesquisa = { "Codigo", "Razao Social", "CNPJ", "Cidade" };
            return pesquisa;
        }
        #endregion

        /// <summary>
        /// Private, so only code inside this class can call it; the static PararConexaoBD call is
        /// not tied to this instance.
        /// </summary>
        void Dispose()
        {
            BrasaRa.DA.ConexaoDao.PararConexaoBD();
        }
    }
}

/*
 * Keeps the Pessoas table and decides whether a card may pass on a given Inner. Each instance is
 * both a record and the data-access object: the CRUD methods build parameter lists with
 * Parametros, run SQL through the AcessoBanco helpers and map rows back with Preencher. buscar
 * resets the instance with Limpar, loads the card's row into it and then sets StatusPermissao
 * through DecidirAcesso, which applies a fixed sequence of checks. Failures are logged with
 * Utils.Erro; some methods then rethrow a generic exception, while others return false, an empty
 * value or a partial list. The shared QuerySQL field is overwritten by every query, including
 * those run by Contar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Common;
using BrasaRa.DA;
using EasyInnerSDK.Entity;

namespace PriraRix.Negocios
{
    /// <summary>
    /// Pessoas - Gerencia a tabela Pessoas e decide o acesso da pessoa na catraca
    /// </summary>
    public class Pessoas : AcessoBanco
    {
        #region // Atributos

        /// <summary>
        /// Database key; 0 means not yet saved or not found. VerificaCartao and VerificaMatricula
        /// exclude this value, so a saved person's own row is not counted as a clash.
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

        private string nomeDysplay;
        public string NomeDysplay
        {
            get { return nomeDysplay; }
            set { nomeDysplay = value; }
        }

        private string cartao;
        public string Cartao
        {
            get { return cartao; }
            set { cartao = value; }
        }

        private string matricula;
        public string Matricula
        {
            get { return matricula; }
            set { matricula = value; }
        }

        /// <summary>
        /// Compared with the clsPermissoesAcesso constants in DecidirAcesso, and used as a 1-based
        /// index into clsPermissoesAcesso.PermissoesAcesso for the label in consultar.
        /// </summary>
        private int permissoesAcesso;
        public int PermissoesAcesso
        {
            get { return permissoesAcesso; }
            set { permissoesAcesso = value; }
        }

        /// <summary>
        /// Created up front so Parametros can read Perfil.Codigo on a fresh object without a null
        /// check; Preencher and Limpar replace it with a new instance.
        /// </summary>
        private clsPerfilPessoas perfil = new clsPerfilPessoas();
        public clsPerfilPessoas Perfil
        {
            get { return perfil; }
            set { perfil = value; }
        }

        private DateTime dataNascimento;
        public DateTime DataNascimento
        {
            get { return dataNascimento; }
            set { dataNascimento = value; }
        }

        private string endereco;
        public string Endereco
        {
            get { return endereco; }
            set { endereco = value; }
        }

        private string bairro;
        public string Bairro
        {
            get { return bairro; }
            set { bairro = value; }
        }

        private string cep;
        public string Cep
        {
            get { return cep; }
            set { cep = value; }
        }

        private string municipio;
        public string Municipio
        {
            get { return municipio; }
            set { municipio = value; }
        }

        private string uf;
        public string Uf
        {
            get { return uf; }
            set { uf = value; }
        }

        private string telefone;
        public string Telefone
        {
            get { return telefone; }
            set { telefone = value; }
        }

        private string celular;
        public string Celular
        {
            get { return celular; }
            set { celular = value; }
        }

        private string rg;
        public string Rg
        {
            get { return rg; }
            set { rg = value; }
        }

        private string cpf;
        public string Cpf
        {
            get { return cpf; }
            set { cpf = value; }
        }

        /// <summary>
        /// Lowered by one per entry in AtualizaCreditos; a value of 0 or less blocks a person with
        /// credit permission in DecidirAcesso.
        /// </summary>
        private int qtdCredito;
        public int QtdCredito
        {
            get { return qtdCredito; }
            set { qtdCredito = value; }
        }

        private DateTime dataInicio;
        public DateTime DataInicio
        {
            get { return dataInicio; }
            set { dataInicio = value; }
        }

        private DateTime dataFim;
        public DateTime DataFim
        {
            get { return dataFim; }
            set { dataFim = value; }
        }

        private string email;
        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        /// <summary>
        /// Created up front like perfil, because Parametros reads Academia.Codigo.
        /// </summary>
        private clsEmpresa academia = new clsEmpresa();
        public clsEmpresa Academia
        {
            get { return academia; }
            set { academia = value; }
        }

        private bool controlaEntradaDia;
        public bool ControlaEntradaDia
        {
            get { return controlaEntradaDia; }
            set { controlaEntradaDia = value; }
        }

        /// <summary>
        /// Daily entry limit, applied only when controlaEntradaDia is set and the Inner has
        /// ControlaEntradas = 1.
        /// </summary>
        private int qtdEntradaDia;
        public int QtdEntradaDia
        {
            get { return qtdEntradaDia; }
            set { qtdEntradaDia = value; }
        }

        private bool pessoaSemBio;
        public bool PessoaSemBio
        {
            get { return pessoaSemBio; }
            set { pessoaSemBio = value; }
        }

        private byte[] foto;
        public byte[] Foto
        {
            get { return foto; }
            set { foto = value; }
        }

        /// <summary>
        /// Starts as Bloqueado and Limpar resets it to Bloqueado, so access is granted only when
        /// DecidirAcesso returns Liberado.
        /// </summary>
        private Enumeradores.StatusPessoasPemissaoAcesso statusPermissao = Enumeradores.StatusPessoasPemissaoAcesso.Bloqueado;
        public Enumeradores.StatusPessoasPemissaoAcesso StatusPermissao
        {
            get { return statusPermissao; }
            set { statusPermissao = value; }
        }

        #endregion

        #region // Metodos

        /// <summary>
        /// Adicionar uma pessoa ao banco de dados; o código gerado e o cartão voltam em Codigo e Cartao (da pessoa e deste objeto)
        /// </summary>
        public Boolean Adicionar(Object objeto)
        {
            // The cast runs before the try, so passing anything that is not a Pessoas throws
            // InvalidCastException to the caller instead of being logged.
            Pessoas pessoa = (Pessoas)objeto;
            try
            {
                QuerySQL = MontarInsert("Pessoas", "Codigo");

                if (ExecuteNonQuery(QuerySQL, Parametros(pessoa)) > 0)
                {
                    // The generated Codigo is read back by card number, which relies on the card
                    // being unique (see VerificaCartao); if no row comes back, pessoa.codigo keeps
                    // its previous value.
                    QuerySQL = "SELECT Codigo FROM Pessoas WHERE Cartao = @Cartao";
                    using (DbDataReader reader = ExecuteReader(QuerySQL, new List<DbParameter> { ValidaParString("@Cartao", pessoa.cartao, 16) }))
                    {
                        if (reader.Read())
                            pessoa.codigo = ValidarDadoInt(reader["Codigo"]);
                    }
                    // Also copied into this instance, so a caller that passed a different Pessoas
                    // object can read the new code from this one.
                    this.codigo = pessoa.codigo;
                    this.cartao = pessoa.cartao;
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // This INSERT text is only written to the log with the error and is never
                // executed; the method returns false rather than throwing.
                StringBuilder sql = new StringBuilder();
                sql.Append("INSERT INTO Pessoas(Nome, Cartao, Matricula, CodigoPermissaoAcesso, CodigoPerfil, CodigoEmpresa)");
                sql.Append(" Values(" + Utils.RetornaStrNulo(pessoa.nome) + ", " + Utils.RetornaStrNulo(pessoa.cartao) + ", " + Utils.RetornaStrNulo(pessoa.matricula) + ", " + pessoa.permissoesAcesso + ", " + pessoa.perfil.Codigo + ", " + pessoa.academia.Codigo + ")");
                Utils.Erro(sql.ToString(), ex.Message, "Pessoas Adicionar(Pessoas pessoa)");
                return false;
            }
        }

        /// <summary>
        /// Atualizar os dados da pessoa pelo Codigo
        /// </summary>
        public Boolean Atualizar(Object objeto)
        {
            // As in Adicionar, a wrong type throws from the cast before the try.
            Pessoas pessoa = (Pessoas)objeto;
            try
            {
                QuerySQL = MontarUpdate("Pessoas", "Codigo = @Codigo", "Codigo");
                List<DbParameter> parans = Parametros(pessoa);
                // @Codigo is added after Parametros because it only feeds the WHERE clause; a
                // Codigo of 0, or one not in the table, updates nothing and returns false.
                parans.Add(ValidaParInteiro("@Codigo", pessoa.codigo));

                if (ExecuteNonQuery(QuerySQL, parans) > 0)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("Update Pessoas set Nome = " + Utils.RetornaStrNulo(pessoa.nome) + ", Cartao = " + Utils.RetornaStrNulo(pessoa.cartao) + ", QtdCredito = " + pessoa.qtdCredito);
                sql.Append(" where Codigo = " + pessoa.codigo);
                Utils.Erro(sql.ToString(), ex.Message, "Pessoas Atualizar(Pessoas pessoa)");
                return false;
            }
        }

        /// <summary>
        /// Excluir a pessoa e os dados ligados a ela (horários, digitais, histórico de crédito e pagamentos)
        /// </summary>
        public Boolean Excluir(int codigo)
        {
            try
            {
                // The person's rows in the four related tables are removed before the Pessoas row
                // itself. Marcacoes is not touched here; ExcluirBilhetes handles it, and
                // VerificaBilhetesExclusao and VerificaDadosExclusao let a caller check first.
                new clsHorariosPessoasInners().ExcluirHorPeInnCodPessoa(codigo);
                new PessoasDigitais().ExcluirPessDigitaisCodPessoa(codigo);
                new clsHistoricoCredito().ExcluirHorCodPessoa(codigo);
                new clsPagamentosPessoas().ExcluirPagCodPessoa(codigo);

                QuerySQL = "DELETE FROM Pessoas WHERE Codigo = @Codigo";
                if (ExecuteNonQuery(QuerySQL, new List<DbParameter> { ValidaParInteiro("@Codigo", codigo) }) > 0)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                Utils.Erro("Delete from Pessoas where Codigo = " + codigo, ex.Message, "Pessoas Excluir(int codigo)");
                // The original error message goes only to the log; callers get a generic message
                // with an inner exception whose message is PriraRix.
                throw new Exception("Não foi possível excluir a pessoa.", new Exception("PriraRix"));
            }
        }

        /// <summary>
        /// Excluir as marcações (bilhetes) da pessoa
        /// </summary>
        public void ExcluirBilhetes(int codigo)
        {
            try
            {
                QuerySQL = "DELETE FROM Marcacoes WHERE CodigoPessoa = @Codigo";
                ExecuteNonQuery(QuerySQL, new List<DbParameter> { ValidaParInteiro("@Codigo", codigo) });
            }
            catch (Exception ex)
            {
                Utils.Erro("Delete from Marcacoes where CodigoPessoa = " + codigo, ex.Message, "Pessoas ExcluirBilhetes(int codigo)");
                throw new Exception("Não foi possível excluir as marcações da pessoa.", new Exception("PriraRix"));
            }
        }

        /// <summary>
        /// Verdadeiro quando a pessoa tem marcações (bilhetes)
        /// </summary>
        public Boolean VerificaBilhetesExclusao(int codigo)
        {
            return Contar("SELECT Count(*) FROM Marcacoes WHERE CodigoPessoa = @Codigo", ValidaParInteiro("@Codigo", codigo)) > 0;
        }

        /// <summary>
        /// Verdadeiro quando a pessoa tem horários, digitais, histórico de crédito ou pagamentos
        /// </summary>
        public Boolean VerificaDadosExclusao(int codigo)
        {
            // Any stops at the first table that has rows for this person. Table names are fixed
            // literals joined into the SQL, so only the code is passed as a parameter.
            return new[] { "HorariosPessoasInners", "PessoasDigitais", "HistoricoCredito", "PagamentosPessoas" }
                .Any(tabela => Contar("SELECT Count(*) FROM " + tabela + " WHERE CodigoPessoa = @Codigo", ValidaParInteiro("@Codigo", codigo)) > 0);
        }

        /// <summary>
        /// Verdadeiro quando o cartão está livre (nenhuma outra pessoa o usa)
        /// </summary>
        public Boolean VerificaCartao(string cartao)
        {
            // Rows with this instance's Codigo are ignored, so set Codigo before calling. Person
            // 7, who already owns card 123, gets true when re-saving it, while a new person
            // (Codigo 0) checking the same card gets false.
            return Contar("SELECT Count(*) FROM Pessoas WHERE Cartao = @Cartao AND Codigo <> @Codigo",
                ValidaParString("@Cartao", cartao, 16), ValidaParInteiro("@Codigo", this.codigo)) == 0;
        }

        /// <summary>
        /// Verdadeiro quando a matrícula está livre (vazia ou sem outra pessoa com ela)
        /// </summary>
        public Boolean VerificaMatricula(string matricula)
        {
            // An empty or null matrícula is always accepted, so several people may have none.
            if (string.IsNullOrEmpty(matricula))
                return true;
            return Contar("SELECT Count(*) FROM Pessoas WHERE Matricula = @Matricula AND Codigo <> @Codigo",
                ValidaParString("@Matricula", matricula, 16), ValidaParInteiro("@Codigo", this.codigo)) == 0;
        }

        /// <summary>
        /// Consultar uma pessoa pelo código
        /// </summary>
        public Pessoas consultar(int codigo)
        {
            try
            {
                // When no row matches, this empty new object is returned with Codigo 0, never
                // null.
                Pessoas pessoa = new Pessoas();
                // The LEFT JOIN keeps people whose CodigoPerfil matches no profile; DescPerfil is
                // the column Preencher reads for the profile description.
                QuerySQL = "SELECT p.*, pp.Descricao AS DescPerfil FROM Pessoas p LEFT JOIN PerfilPessoas pp ON pp.Codigo = p.CodigoPerfil WHERE p.Codigo = @Codigo";
                using (DbDataReader reader = ExecuteReader(QuerySQL, new List<DbParameter> { ValidaParInteiro("@Codigo", codigo) }))
                {
                    if (reader.Read())
                        Preencher(reader, pessoa);
                }
                return pessoa;
            }
            catch (Exception ex)
            {
                Utils.Erro("Select * from Pessoas where Codigo = " + codigo, ex.Message, "Pessoas consultar(int codigo)");
                throw new Exception("Não foi possível consultar a pessoa.", new Exception("PriraRix"));
            }
        }

        /// <summary>
        /// Lista do cadastro de pessoas: Codigo, Nome, Cartao, Matricula, Perfil e Permissao
        /// </summary>
        public object consultar(string filtro, OrdemPessoa ordem)
        {
            try
            {
                var select = from p in ListarPessoas(filtro, ordem)
                             select new
                             {
                                 Codigo = p.codigo,
                                 Nome = p.nome,
                                 Cartao = p.cartao,
                                 Matricula = p.matricula,
                                 Perfil = p.perfil.Descricao,
                                 Permissao = (p.permissoesAcesso >= 1 && p.permissoesAcesso <= clsPermissoesAcesso.PermissoesAcesso.Length) ? clsPermissoesAcesso.PermissoesAcesso[p.permissoesAcesso - 1] : ""
                             };
                // ToList runs the query inside the try, so database errors are logged and rethrown
                // here rather than later, when the result is enumerated.
                return select.ToList();
            }
            catch (Exception ex)
            {
                Utils.Erro("Select * from Pessoas", ex.Message, "Pessoas object consultar(string filtro, OrdemPessoa ordem)");
                throw new Exception("Não foi possível consultar as pessoas.", new Exception("PriraRix"));
            }
        }

        /// <summary>
        /// Pessoas do filtro, com todos os campos (exportação)
        /// </summary>
        public List<Pessoas> ListarPessoas(string filtro)
        {
            try
            {
                // Always ordered by name; the private overload has no catch, so its errors are
                // logged here.
                return ListarPessoas(filtro, OrdemPessoa.Nome);
            }
            catch (Exception ex)
            {
                Utils.Erro("Select * from Pessoas", ex.Message, "Pessoas List<Pessoas> ListarPessoas(string filtro)");
                throw new Exception("Não foi possível consultar as pessoas.", new Exception("PriraRix"));
            }
        }

        /// <summary>
        /// Nome e Codigo de todas as pessoas, com o item "&lt;Todos&gt;" de código 0 no início
        /// </summary>
        public object Listar()
        {
            try
            {
                List<Pessoas> lista = new List<Pessoas>();
                Pessoas todos = new Pessoas();
                todos.nome = "<Todos>";
                lista.Add(todos);

                QuerySQL = "SELECT Codigo, Nome FROM Pessoas ORDER BY Nome";
                using (DbDataReader reader = ExecuteReader(QuerySQL))
                {
                    while (reader.Read())
                    {
                        Pessoas pessoa = new Pessoas();
                        pessoa.codigo = ValidarDadoInt(reader["Codigo"]);
                        pessoa.nome = ValidarDadoString(reader["Nome"]);
                        lista.Add(pessoa);
                    }
                }

                var select = from p in lista
                             select new { Codigo = p.codigo, Nome = p.nome };
                return select.ToList();
            }
            catch (Exception ex)
            {
                Utils.Erro("Select Codigo, Nome from Pessoas", ex.Message, "Pessoas object Listar()");
                throw new Exception("Não foi possível consultar as pessoas.", new Exception("PriraRix"));
            }
        }

        /// <summary>
        /// Cartões das pessoas marcadas como sem biometria
        /// </summary>
        public List<string> ListarCartoesSemBio()
        {
            List<string> lista = new List<string>();
            try
            {
                QuerySQL = "SELECT Cartao FROM Pessoas WHERE PessoaSemBio = 1 ORDER BY Cartao";
                using (DbDataReader reader = ExecuteReader(QuerySQL))
                {
                    while (reader.Read())
                        lista.Add(ValidarDadoString(reader["Cartao"]));
                }
            }
            catch (Exception ex)
            {
                // Errors are logged but not thrown; the caller gets the cards read before the
                // failure, possibly none.
                Utils.Erro("Select Cartao from Pessoas where PessoaSemBio = 1", ex.Message, "Pessoas List<string> ListarCartoesSemBio()");
            }
            return lista;
        }

        /// <summary>
        /// Lista de acesso do Inner: cartão e horário de cada pessoa ligada a ele
        /// </summary>
        public PessoasHorarios[] listarHorariosPessoas(int numeroInner)
        {
            List<PessoasHorarios> lista = new List<PessoasHorarios>();
            try
            {
                // One entry per row of HorariosPessoasInners, so a person linked to the Inner with
                // two horários appears twice with the same card.
                QuerySQL = "SELECT p.Cartao, hi.CodigoHorario FROM HorariosPessoasInners hi INNER JOIN Pessoas p ON p.Codigo = hi.CodigoPessoa WHERE hi.CodigoInner = @Inner ORDER BY p.Cartao";
                using (DbDataReader reader = ExecuteReader(QuerySQL, new List<DbParameter> { ValidaParInteiro("@Inner", numeroInner) }))
                {
                    while (reader.Read())
                    {
                        PessoasHorarios ph = new PessoasHorarios();
                        ph.cartao = ValidarDadoString(reader["Cartao"]);
                        ph.horario = ValidarDadoInt(reader["CodigoHorario"]);
                        lista.Add(ph);
                    }
                }
            }
            catch (Exception ex)
            {
                // As in ListarCartoesSemBio, a failure returns what was read so far instead of
                // throwing.
                Utils.Erro("Select Cartao, CodigoHorario from HorariosPessoasInners where CodigoInner = " + numeroInner, ex.Message, "Pessoas listarHorariosPessoas(int numeroInner)");
            }
            return lista.ToArray();
        }

        /// <summary>
        /// Tira um crédito da pessoa (entrada na catraca)
        /// </summary>
        public Boolean AtualizaCreditos(int codigoPessoa)
        {
            try
            {
                // The decrement is done in SQL on the stored value with no lower bound;
                // DecidirAcesso is what blocks a count of 0 or less.
                QuerySQL = "UPDATE Pessoas SET QtdCredito = QtdCredito - 1 WHERE Codigo = @Codigo";
                if (ExecuteNonQuery(QuerySQL, new List<DbParameter> { ValidaParInteiro("@Codigo", codigoPessoa) }) > 0)
                {
                    // The in-memory count is lowered on success whether or not codigoPessoa is
                    // this instance's Codigo.
                    this.qtdCredito--;
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Utils.Erro("Update Pessoas set QtdCredito = QtdCredito - 1 where Codigo = " + codigoPessoa, ex.Message, "Pessoas AtualizaCreditos(int codigoPessoa)");
                return false;
            }
        }

        /// <summary>
        /// Busca a pessoa do cartão e decide o acesso dela no Inner (StatusPermissao).
        /// Preenche e devolve este objeto; cartão desconhecido: Cartao nulo, Codigo 0 e Bloqueado.
        /// </summary>
        public Pessoas buscar(string cartao, int numeroInner)
        {
            // Clearing first keeps data from an earlier card out of the result when this instance
            // is reused.
            Limpar();
            try
            {
                QuerySQL = "SELECT p.*, pp.Descricao AS DescPerfil FROM Pessoas p LEFT JOIN PerfilPessoas pp ON pp.Codigo = p.CodigoPerfil WHERE p.Cartao = @Cartao";
                using (DbDataReader reader = ExecuteReader(QuerySQL, new List<DbParameter> { ValidaParString("@Cartao", cartao, 16) }))
                {
                    if (!reader.Read())
                        return this;
                    // Fills this instance rather than a new one, so the returned object is the
                    // same one the caller called buscar on.
                    Preencher(reader, this);
                }

                // Called after the reader is disposed, since DecidirAcesso runs its own queries
                // through Contar, ExecuteReader and other classes.
                this.statusPermissao = DecidirAcesso(numeroInner);
            }
            catch (Exception ex)
            {
                Utils.Erro("Select * from Pessoas where Cartao = " + cartao, ex.Message, "Pessoas buscar(string cartao, int numeroInner)");
                // Any failure, including one inside DecidirAcesso, ends as Bloqueado even though
                // some fields may already be filled.
                this.statusPermissao = Enumeradores.StatusPessoasPemissaoAcesso.Bloqueado;
            }
            return this;
        }

        private Enumeradores.StatusPessoasPemissaoAcesso DecidirAcesso(int numeroInner)
        {
            // The checks run in a fixed order, and the first failure decides the reason. A
            // credit-based person with no credit who is also outside every horário gets
            // BloqueadoPorHorario, because horário is checked before credit.
            if (permissoesAcesso == clsPermissoesAcesso.Bloqueado)
                return Enumeradores.StatusPessoasPemissaoAcesso.Bloqueado;

            clsHorariosPessoasInners horarios = new clsHorariosPessoasInners();
            if (!horarios.VerificaInner(codigo, numeroInner))
                return Enumeradores.StatusPessoasPemissaoAcesso.BloqueadoPorInner;

            List<int> codigosHorario = new List<int>();
            QuerySQL = "SELECT CodigoHorario FROM HorariosPessoasInners WHERE CodigoPessoa = @Codigo AND CodigoInner = @Inner";
            using (DbDataReader reader = ExecuteReader(QuerySQL, new List<DbParameter> { ValidaParInteiro("@Codigo", codigo), ValidaParInteiro("@Inner", numeroInner) }))
            {
                while (reader.Read())
                    codigosHorario.Add(ValidarDadoInt(reader["CodigoHorario"]));
            }
            // One horário that is valid now is enough; an empty list makes Any false and blocks by
            // horário.
            if (!codigosHorario.Any(h => horarios.VerificaHorarioPessoasInner(codigo, numeroInner, h)))
                return Enumeradores.StatusPessoasPemissaoAcesso.BloqueadoPorHorario;

            // Only the date parts are compared and both ends are inclusive, so a period ending
            // today still allows entry today.
            if (permissoesAcesso == clsPermissoesAcesso.Periodo && (DateTime.Today < dataInicio.Date || DateTime.Today > dataFim.Date))
                return Enumeradores.StatusPessoasPemissaoAcesso.BloqueadoPorPeriodo;

            if (permissoesAcesso == clsPermissoesAcesso.Credito && qtdCredito <= 0)
                return Enumeradores.StatusPessoasPemissaoAcesso.BloqueadoPorCredito;

            // The daily limit applies only when both the person's flag and the Inner's
            // ControlaEntradas are set. With a limit of 2, a person with 2 accesses counted by
            // getQtdAcessos is blocked; a limit of 0 blocks every entry.
            if (controlaEntradaDia && Contar("SELECT Count(*) FROM Inners WHERE Numero = @Inner AND ControlaEntradas = 1", ValidaParInteiro("@Inner", numeroInner)) > 0)
            {
                clsAcessos acessos = new clsAcessos();
                acessos.Codigo = codigo;
                if (acessos.getQtdAcessos() >= qtdEntradaDia)
                    return Enumeradores.StatusPessoasPemissaoAcesso.BloqueadoPorAcessosDia;
            }

            return Enumeradores.StatusPessoasPemissaoAcesso.Liberado;
        }

        private List<Pessoas> ListarPessoas(string filtro, OrdemPessoa ordem)
        {
            string consulta = "SELECT p.*, pp.Descricao AS DescPerfil FROM Pessoas p LEFT JOIN PerfilPessoas pp ON pp.Codigo = p.CodigoPerfil "
                + "WHERE p.Nome LIKE @Filtro OR pp.Descricao LIKE @Filtro OR p.Cartao LIKE @Filtro OR p.Matricula LIKE @Filtro ";

            switch (ordem)
            {
                case OrdemPessoa.Cartao:
                    // Casting sorts cards numerically, so 9 comes before 10; a value that cannot
                    // be converted to a number makes the query fail.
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
                case OrdemPessoa.NomeDesc:
                    QuerySQL = consulta + "ORDER BY p.Nome DESC";
                    break;
                case OrdemPessoa.Perfil:
                    QuerySQL = consulta + "ORDER BY pp.Descricao, p.Nome";
                    break;
                case OrdemPessoa.Permissao:
                    QuerySQL = consulta + "ORDER BY p.CodigoPermissaoAcesso, p.Nome";
                    break;
                default:
                    // OrdemPessoa.Nome and any value not listed fall back to ordering by name.
                    QuerySQL = consulta + "ORDER BY p.Nome";
                    break;
            }

            List<Pessoas> lista = new List<Pessoas>();
            // The filter is wrapped in % on both sides for a contains-match on any of the four
            // columns, and null becomes an empty filter that matches any non-null value. The size
            // 62 leaves room for 60 characters plus the two wildcards, the same 60 used for @Nome.
            using (DbDataReader reader = ExecuteReader(QuerySQL, new List<DbParameter> { ValidaParString("@Filtro", "%" + (filtro ?? "") + "%", 62) }))
            {
                while (reader.Read())
                {
                    Pessoas pessoa = new Pessoas();
                    Preencher(reader, pessoa);
                    lista.Add(pessoa);
                }
            }
            return lista;
        }

        private void Preencher(DbDataReader reader, Pessoas pessoa)
        {
            // Every query whose rows come here must return all Pessoas columns plus the DescPerfil
            // alias, as the three SELECT p.* queries do.
            pessoa.codigo = ValidarDadoInt(reader["Codigo"]);
            pessoa.nome = ValidarDadoString(reader["Nome"]);
            pessoa.nomeDysplay = ValidarDadoString(reader["NomeDisplay"]);
            pessoa.cartao = ValidarDadoString(reader["Cartao"]);
            pessoa.matricula = ValidarDadoString(reader["Matricula"]);
            pessoa.permissoesAcesso = ValidarDadoInt(reader["CodigoPermissaoAcesso"]);
            // New perfil and academia objects are created for each row, so filled people never
            // share them.
            pessoa.perfil = new clsPerfilPessoas();
            pessoa.perfil.Codigo = ValidarDadoInt(reader["CodigoPerfil"]);
            pessoa.perfil.Descricao = ValidarDadoString(reader["DescPerfil"]);
            // Dates are stored as text and parsed back with Utils.FormataDateTime; see DataBanco
            // for the stored form.
            pessoa.dataNascimento = Utils.FormataDateTime(ValidarDadoString(reader["DataNascimento"]));
            pessoa.endereco = ValidarDadoString(reader["Endereco"]);
            pessoa.bairro = ValidarDadoString(reader["Bairro"]);
            pessoa.cep = ValidarDadoString(reader["Cep"]);
            // The table column is Cidade while the property is Municipio.
            pessoa.municipio = ValidarDadoString(reader["Cidade"]);
            pessoa.uf = ValidarDadoString(reader["Uf"]);
            pessoa.telefone = ValidarDadoString(reader["Telefone"]);
            pessoa.celular = ValidarDadoString(reader["Celular"]);
            pessoa.rg = ValidarDadoString(reader["Rg"]);
            pessoa.cpf = ValidarDadoString(reader["CPF"]);
            pessoa.qtdCredito = ValidarDadoInt(reader["QtdCredito"]);
            pessoa.dataInicio = Utils.FormataDateTime(ValidarDadoString(reader["DataInicio"]));
            pessoa.dataFim = Utils.FormataDateTime(ValidarDadoString(reader["DataFim"]));
            pessoa.email = ValidarDadoString(reader["Email"]);
            pessoa.academia = new clsEmpresa();
            pessoa.academia.Codigo = ValidarDadoInt(reader["CodigoEmpresa"]);
            pessoa.controlaEntradaDia = ValidarDadoBool(reader["ControlaEntradasDia"]);
            pessoa.qtdEntradaDia = ValidarDadoInt(reader["QtdEntradasDia"]);
            pessoa.pessoaSemBio = ValidarDadoBool(reader["PessoaSemBio"]);
            pessoa.foto = ValidarDadoArrayByte(reader["Foto"]);
        }

        private List<DbParameter> Parametros(Pessoas pessoa)
        {
            // Supplies the values for every column written by Adicionar and Atualizar; @Codigo is
            // left out so Atualizar can add it for the WHERE clause.
            List<DbParameter> parans = new List<DbParameter>();
            parans.Add(ValidaParString("@Nome", pessoa.nome, 60));
            parans.Add(ValidaParString("@NomeDisplay", pessoa.nomeDysplay, 12));
            parans.Add(ValidaParString("@Cartao", pessoa.cartao, 16));
            parans.Add(ValidaParString("@Matricula", pessoa.matricula, 16));
            parans.Add(ValidaParInteiro("@CodigoPermissaoAcesso", pessoa.permissoesAcesso));
            parans.Add(ValidaParInteiro("@CodigoPerfil", pessoa.perfil.Codigo));
            // Size 14 fits the DataBanco form: eight date digits plus six zeros.
            parans.Add(ValidaParString("@DataNascimento", DataBanco(pessoa.dataNascimento), 14));
            parans.Add(ValidaParString("@Endereco", pessoa.endereco, 50));
            parans.Add(ValidaParString("@Bairro", pessoa.bairro, 30));
            parans.Add(ValidaParString("@Cep", pessoa.cep, 9));
            parans.Add(ValidaParString("@Cidade", pessoa.municipio, 30));
            parans.Add(ValidaParString("@Uf", pessoa.uf, 2));
            parans.Add(ValidaParString("@Telefone", pessoa.telefone, 11));
            parans.Add(ValidaParString("@Celular", pessoa.celular, 11));
            parans.Add(ValidaParString("@Rg", pessoa.rg, 20));
            parans.Add(ValidaParString("@CPF", pessoa.cpf, 11));
            parans.Add(ValidaParInteiro("@QtdCredito", pessoa.qtdCredito));
            parans.Add(ValidaParString("@DataInicio", DataBanco(pessoa.dataInicio), 14));
            parans.Add(ValidaParString("@DataFim", DataBanco(pessoa.dataFim), 14));
            parans.Add(ValidaParString("@Email", pessoa.email, 50));
            parans.Add(ValidaParInteiro("@CodigoEmpresa", pessoa.academia.Codigo));
            parans.Add(ValidaParBIT("@ControlaEntradasDia", pessoa.controlaEntradaDia));
            parans.Add(ValidaParInteiro("@QtdEntradasDia", pessoa.qtdEntradaDia));
            parans.Add(ValidaParBIT("@PessoaSemBio", pessoa.pessoaSemBio));
            parans.Add(ValidaParImage("@Foto", pessoa.foto));
            return parans;
        }

        /// <summary>
        /// Datas ficam como yyyyMMdd000000 (os relatórios comparam com esse número); sem data fica vazio
        /// </summary>
        private string DataBanco(DateTime data)
        {
            // Any year up to 1900 counts as no date; DateTime.MinValue, which Limpar sets, has
            // year 1 and so becomes an empty string.
            return data.Year > 1900 ? data.ToString("yyyyMMdd") + "000000" : "";
        }

        private int Contar(string sql, params DbParameter[] parametros)
        {
            // Returns the first column of the first row, or 0 when there is no row, and overwrites
            // the shared QuerySQL like every other query.
            QuerySQL = sql;
            using (DbDataReader reader = ExecuteReader(QuerySQL, parametros.ToList()))
            {
                if (reader.Read())
                    return ValidarDadoInt(reader.GetValue(0));
                return 0;
            }
        }

        private void Limpar()
        {
            this.codigo = 0;
            this.nome = "";
            this.nomeDysplay = "";
            // Cartao alone becomes null rather than an empty string, which is how a buscar for an
            // unknown card can be told apart from a found person.
            this.cartao = null;
            this.matricula = "";
            this.permissoesAcesso = 0;
            this.perfil = new clsPerfilPessoas();
            this.dataNascimento = DateTime.MinValue;
            this.endereco = "";
            this.bairro = "";
            this.cep = "";
            this.municipio = "";
            this.uf = "";
            this.telefone = "";
            this.celular = "";
            this.rg = "";
            this.cpf = "";
            this.qtdCredito = 0;
            this.dataInicio = DateTime.MinValue;
            this.dataFim = DateTime.MinValue;
            this.email = "";
            this.academia = new clsEmpresa();
            this.controlaEntradaDia = false;
            this.qtdEntradaDia = 0;
            this.pessoaSemBio = false;
            this.foto = null;
            this.statusPermissao = Enumeradores.StatusPessoasPemissaoAcesso.Bloqueado;
        }

        #endregion
    }
}

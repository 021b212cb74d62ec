using System;
using BrasaRa.Entity;
using System.Data.Common;

namespace BrasaRa.DA
{
    //A classe ConexaoDao é uma classe que tem como objetivo criar e gerenciar a conexão com o banco
    //de dados.
    public class ConexaoDao : IDisposable
    {
        //A classe possui dois atributos privados, que servem para ajudar no controle da conexão com o banco.
        /* 1 - PrpConexao que é uma Entidade Conexao, que é utilizado para passar os parametros da conexão com o banco
         * para fazer esta conexão. Ele guarda essa configuração.
         * 2 - ConEscritaLeitura, que é um atributo do tipo DbConnection, e é utilizado para fazer um Cache da conexão,
         * para outros DAOs utilizarem uma mesma conexão. Sendo assim, é evitado fazer varias outras conexões
         * dependendo do DAO utilizado, pois isso além de deixar o sistema lento, também poderia ocasionar algum 
         * deadlock.*/
        private Conexao PrpConexao;
        private DbConnection ConEscritaLeitura;
        private static Conexao stPrpConexao = null;

        /* O IProvedor Provedor é a propriedade que esta classe utiliza em todo o codigo para interagir com o 
        * banco de dados. Como o sistema pode se conectar a varios tipos de banco (SQLite, SQLServer entre outros),
        * é necessário que seja criado algum mecanismo para deixar esta classe direcionada para o banco que o
        * sistema esta se conectando. Desta forma, precisa será implementado geralmente tres tipos de comandos,
        * que são: 1- Conexao, 2- SqlConnection, 3- Command.
        * 
        * Por isso, no momento que é feita a PrpConexao, é configurado qual é o tipo de banco em que esta 
        * propriedade vai ser utilizada, assim ela se direciona para o reconhecimento do banco feito por aqueles
        * comando.
        */
        private IProvedor provedor;

        public IProvedor Provedor
        {
            get { return provedor; }
            set { provedor = value; }
        }


        //O atributo conexoes é do tipo static, ou seja, variavel de classe, único para todas as instancias desta classe
        //o atributo guarda a conexão criada para os outros DAOs utilizarem, que outros DAOs utilizem a mesma conexão
        //criada.
        private static ConexaoDao conexoes;

        /*O metodo  getInstance() é um método estático, e retorna um objeto do tipo ConexaoDao. Ele pode retornar um
        objeto que tenha sido criado pelo construtor, e este objeto possua uma PrpConexao incial. Este objeto de
        conexoes é armazenada no atributo static de conexoes, para outros DAOs reutilizarem aquela instancia só chamando
        o método getInstance.*/
        public static ConexaoDao getInstance()
        {
            return conexoes;
        }

        /*Já este outro método, recebe um objeto do tipo Conexao, e passa o valor deste objeto para o atributo static
        * private stPrpConexao. Então é chamado o método Iniciar, para criar uma conexão a partir deste objeto estático
        * do tipo Conexao (Esta propriedade é utilizada caso não tenha sido inicializada a instancia de conexoes ele
        * possa utilizar como propriedade de conexao).
        *
        * E por fim, este método retorna um objeto do tipo ConexaoDao, com a configuração passada pela variavel
        * static chamada conexoes.
        */
        public static ConexaoDao getInstance(Conexao Conn)
        {
            stPrpConexao = Conn;
            Iniciar(stPrpConexao.TipoBanco);
            return conexoes;
        }

        public static void PararConexaoBD()
        {
            try
            {
                fecharConexao();
            }
            catch (Exception ex)
            { }


        }

        private static void fecharConexao()
        {
            try
            {
                conexoes.ConEscritaLeitura.Close();
                conexoes.ConEscritaLeitura.Dispose();
                conexoes.ConEscritaLeitura = null;
            }
            catch (Exception ex) { }
        }

        /*O método Iniciar realmente é que ele inicia uma conexão com o banco de dados, este método recebe um parametro
        * TipoBanco, que faz com que ele crie uma instancia de conexoes direcionada para aquele banco de dados.
        * Utiliza para selecionar qual tipo de banco é utilizado, usando o Constantes.TipoBanco */
        public static void Iniciar(int TipoBanco)
        {
            if (conexoes != null)
            {
                fecharConexao();
            }
            conexoes = new ConexaoDao((Constantes.Tipo_Banco)TipoBanco);
        }

        //Este construtor é utilizado para ser criado a instancia de conexoes, que é chamada no método Iniciar.
        public ConexaoDao(Constantes.Tipo_Banco TipoBanco)
        {
            IniciarProvedor(TipoBanco);
        }

        //Este construtor recebe o objeto do tipo Conexao, e passa este objeto para prpConexao.
        //Alem disso cria uma instancia para o provedor, que identifica se o banco é sqlite ou sql server.
        public ConexaoDao(Conexao conn)
        {
            PrpConexao = conn;
            IniciarProvedor((Constantes.Tipo_Banco)conn.TipoBanco);
        }

        //Este método é responsavel por configurar o tipo de provedor de acordo com o tipo de banco
        //informado ao construtor.
        private void IniciarProvedor(Constantes.Tipo_Banco tipoBanco)
        {
            switch (tipoBanco)
            {
                case Constantes.Tipo_Banco.Sqlite:
                    provedor = new SQlite();
                    break;
                case Constantes.Tipo_Banco.SqlServer:
                    provedor = new SQLServer();
                    break;
            }
        }

        //Esse método retorna uma conexão processada, que é gerada quando a variavel de classe conexoes é 
        //inicializada. Para isso verifica se a conexão para escrita não esta aberta, e se por algum motivo
        //não estiver, faz a reconexão.
        public DbConnection ConexaoEscritaLeitura()
        {
            try
            {
                int erro = 0;

                if (ConEscritaLeitura == null)
                {
                    if (PrpConexao == null)
                    {
                        PrpConexao = stPrpConexao;
                    }

                    ConEscritaLeitura = provedor.Conexao(PrpConexao.Servidor, PrpConexao.NomeBanco, PrpConexao.Usuario, PrpConexao.Senha, ref erro);

                    if (ConEscritaLeitura != null && provedor is SQlite)
                    {
                        ((SQlite)provedor).setForenKeys(PrpConexao.Servidor);
                    }
                }

                if (ConEscritaLeitura.State != System.Data.ConnectionState.Open)
                {
                    ConEscritaLeitura.Open();
                }
                return ConEscritaLeitura;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return null;
            }

        }


        public void Dispose()
        {
            if (ConEscritaLeitura != null)
            {
                ConEscritaLeitura.Close();
                ConEscritaLeitura.Dispose();
                ConEscritaLeitura = null;
            }
        }
    }
}

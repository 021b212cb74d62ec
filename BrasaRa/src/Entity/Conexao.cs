namespace BrasaRa.Entity
{
    //Essa classe é uma entidade, que tem como objetivo guardar os parametros da conexão
    //com o banco de dados.
    public class Conexao
    {
        //Nome do Banco de Dados.
        public string NomeBanco { get; set; }
        
        //Servidor ou caminho do arquivo do Banco de Dados.
        public string Servidor { get; set; }

        //Usuario do banco para fazer a conexão.
        public string Usuario { get; set; }

        //Senha do usuario para fazer a conexão.
        public string Senha { get; set; }

        //Tipo de Autenticação do Usuário.
        public string Autenticacao { get; set; }

        //Tipo de Banco de Dados: SqlServer,Sqlite,Mysql.
        public int TipoBanco { get; set; }
    }
}

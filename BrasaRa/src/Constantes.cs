namespace BrasaRa
{
    //Classe responsável por criar constantes em todo o sistema. Nesse caso para tipos de Exceções no banco e 
    //tipos de banco de dados.
    public class Constantes
    {
        public enum Excessoes
        {
            Comum, CartaoExiste, CartaoLeituraExiste, CartaoFinalMaior, CartaoInicialNulo, CartaoFinalNulo, DescricaoIgual, NumeroIgual, CartaoUtilizado, MatriculaExiste,
            CPFExiste,CPFInvalido,CPFNull
        }

        public enum Tipo_Banco
        {
            Sqlite = 1,SqlServer,Mysql
        }

    }
}

/*
 * Person list sort orders; Cartao is value 0, the default.
 */
namespace PriraRix.Negocios
{
    public enum OrdemPessoa
    {
        Cartao,
        Matricula,
        Nome, 
        NomeDesc, 
        CartaoDesc, 
        MatriculaDesc, 
        Perfil, 
        Permissao
    }
}

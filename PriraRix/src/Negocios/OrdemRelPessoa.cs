/*
 * Person report sort orders, numbered 0 to 3 as declared.
 */
namespace PriraRix.Negocios
{
    public enum OrdemRelPessoa 
    { 
        Nome, 
        Perfil, 
        Data_de_início, 
        Data_de_fim
    }
}

/*
 * Report kinds; Pessoas, value 0, is the default.
 */
namespace PriraRix.Negocios
{
    public enum Relatorio
    {
        Pessoas,
        Presenca, 
        Horarios,
        Marcacoes,
        Credito,
        Pagamentos,
        Recibo
    }
}

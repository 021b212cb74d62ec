namespace PriraRix.Negocios
{
    public enum PermissaoPeriodo
    {
        Todos,
        Vencidos,
        Vencendo_hoje,
        Em_dia
    }
}

namespace PriraRix.Negocios
{
    public enum PermissaoCredito
    {
        Todos,
        Com_creditos,
        Sem_creditos
    }
}

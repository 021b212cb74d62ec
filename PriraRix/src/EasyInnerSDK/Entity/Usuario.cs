namespace EasyInnerSDK.Entity
{
    /// <summary>
    /// Usuário da lista mantida pelo controlador online.
    /// </summary>
    public class Usuario
    {
    }
}

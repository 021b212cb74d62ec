/*
 * Chooses an open or a save file dialog.
 */
namespace PriraRix.Negocios
{
    public enum TipoDialog
    {
        Abrir,
        Salvar
    }
}

/*
 * Kinds of long-running task whose progress is reported.
 */
namespace PriraRix.Negocios
{
    public enum TipoProgresso
    {
        CriarBackup,
        RestaurarBackup,
        AtualizarBase,
        ExportarPessoas,
        ImportarPessoas
    }
}

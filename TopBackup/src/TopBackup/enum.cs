/*
 * Enumerations with fixed values for the backup start mode, icon kinds, dialog kind and progress
 * operation kind; the explicit numbers keep each member's integer value stable when cast.
 */
namespace TopBackup
{
	public enum InicioBackup
	{
		direto,
		importador
	}
	public enum ListadeIcones
    {
        Desconhecido = 0,
        Imagem = 1,
        Diretorio = 2,
        CSV = 3,
        Desktop = 4,
        Driver = 5,
        DriverAtalho = 6,
        DriverCD = 7,
        Pdf = 8,
        Atalho = 9,
        Access = 10
    }
    public enum TipoDialog
    {
        Abrir = 0,
        Salvar = 1
    }

    public enum TipoProgresso
    {
        CriarBackup = 0,
	    RestaurarBackup = 1,
	    GerarRelatorio = 2,
	    ImportarDados = 3,
	    ColetarViggia = 4
    }
	
}

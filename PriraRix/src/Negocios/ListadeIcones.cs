/*
 * Icon kinds for file entries; Desconhecido is value 0, the default.
 */
namespace PriraRix.Negocios
{
    public enum ListadeIcones
    {
        Desconhecido,
        Imagem,
        Diretorio,
        CSV,
        Desktop,
        Driver,
        DriverAtalho,
        DriverCD,
        Pdf,
        Atalho
    } 
}

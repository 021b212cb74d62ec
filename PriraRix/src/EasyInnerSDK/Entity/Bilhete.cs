/*
 * Plain field bag: two header bytes, a StringBuilder for the card value, a type byte, and six
 * bytes for the timestamp parts.
 */
using System.Text;

namespace EasyInnerSDK.Entity
{
   public class Bilhete
    {
       public  byte Origem;
       public  byte Complemento;
       public  StringBuilder Cartao;
       public  byte Tipo;
       public  byte Ano;
       public  byte Mes;
       public  byte Dia;
       public  byte Hora;
       public  byte Minuto;
       public  byte Segundo;
    }
}

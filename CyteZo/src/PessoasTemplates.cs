/*
 * Plain data holder with no logic. It holds a person's codigo, nome, cartao and matricula, and two
 * templates kept both as strings and as byte arrays. It also holds templateFinal400,
 * templateFinal404 and TecnologiaBio.
 */
namespace CyteZo
{
    public class PessoasTemplates
    {

        public int codigo { get; set; }
        public string nome { get; set; }
        public string cartao { get; set; }
        public string matricula { get; set; }
        public string template1 { get; set; }
        public string template2 { get; set; }
        public byte[] bTemplate1 { get; set; }
        public byte[] bTemplate2 { get; set; }
        public byte[] templateFinal400 { get; set; }
        public byte[] templateFinal404 { get; set; }
        public int TecnologiaBio { get; set; }


    }
}

/*
 * Reader user of the enrolment form: frmDigitaisHamster creates one when it opens and drops it on
 * closing; no member of it is read.
 */
namespace CyteZo.BI
{
    public class UsuarioBIO
    {
    }
}

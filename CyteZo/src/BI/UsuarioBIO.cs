/*
 * Usuário do leitor no cadastro de digitais: frmDigitaisHamster cria um ao abrir e o descarta ao
 * fechar; nenhum membro dele é lido.
 */
namespace CyteZo.BI
{
    public class UsuarioBIO
    {
    }
}

using System.Windows.Forms;
using AlneRia;
using BrasaRa;
using TopTradutor;

namespace TopConexao
{
  /// <summary>
  /// Enumerador usado para indicar o tipo de progresso que esta sendo exibido
  /// </summary>
  public enum TipoProgresso {
    CriarBase,
    SalvarConfigBase
  }
}

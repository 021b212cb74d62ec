/*
 * Shared small types. PessoasInner pairs a turnstile number with a card. PlacaFim gives board
 * models numeric codes, the type of clsInnersAtivos.TipoPlacaFim. frmComunicacao has three values,
 * ending with Nenhum = 2.
 */
namespace CyteZo
{
    public struct PessoasInner
    {
        public int inner;
        public string cartao;
    }

    //Classificação da Placa Fim produzida
    public enum PlacaFim
    {        
        FIM10 = 10,
        FIM01 = 1,
        FIM2030 = 2030,
        FIM2040 = 2040,
        FIM3030 = 3030,
        FIM3040 = 3040,
        FIM5060 = 5060,
        FIM5260 = 5260,
        FIM5360 = 5360,
        FIM4060 = 4060,
        FIM0 = 0,
        FIM6060 = 6060,
        LC = 70
    }


    public enum frmComunicacao
    {Biometria = 0,Monitoramento = 1,Nenhum = 2}
}

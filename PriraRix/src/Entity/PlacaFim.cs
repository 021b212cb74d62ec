namespace PriraRix.Entity
{
    /// <summary>
    /// Modelo da placa FIM a partir do código que a Inner informa (a mesma tabela de CyteZo.BI.Biometria.verificaFIM).
    /// </summary>
    public static class PlacaFim
    {
        public static string TratarModeloFim(int modelo)
        {
            switch (modelo)
            {
                case 1: return "10";
                case 4: return "01";
                case 48: return "3030";
                case 51: return "2030";
                case 52: return "2040";
                case 64: return "3040";
                case 80: return "5060";
                case 82: return "5260";
                case 83: return "5360";
                case 96: return "4060";
                default: return modelo.ToString();
            }
        }
    }
}

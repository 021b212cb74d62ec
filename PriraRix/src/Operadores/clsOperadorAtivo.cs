/*
 * Holds eight static values shared across the process, each exposed by a property that reads and
 * writes its backing field directly, with no validation or locking.
 */
namespace PriraRix.Operadores
{
    /// <summary>
    /// Being static, there is one copy of each value; every reader sees the last value written, and
    /// nothing here resets them.
    /// </summary>
    static class clsOperadorAtivo
    {
        /// <summary>
        /// Until set, the int fields hold 0, the bool fields false and the string fields null.
        /// </summary>
        private static int codOperador;
        private static int grupoPermissao;
        private static int qtdPontos;
        private static bool conectado;
        private static string numeroSerie;
        private static bool monitoramentoAtivo;
        private static bool registrado;
        private static string cnpjDaEmpresa;

        public static string CnpjDaEmpresa
        {
            get { return clsOperadorAtivo.cnpjDaEmpresa; }
            set { clsOperadorAtivo.cnpjDaEmpresa = value; }
        }
        
        public static bool Registrado
        {
            get { return clsOperadorAtivo.registrado; }
            set { clsOperadorAtivo.registrado = value; }
        }
        
        public static bool MonitoramentoAtivo
        {
            get { return clsOperadorAtivo.monitoramentoAtivo; }
            set { clsOperadorAtivo.monitoramentoAtivo = value; }
        }
        
        public static string NumeroSerie
        {
            get { return clsOperadorAtivo.numeroSerie; }
            set { clsOperadorAtivo.numeroSerie = value; }
        }
        
        public static int QtdPontos
        {
            get { return clsOperadorAtivo.qtdPontos; }
            set { clsOperadorAtivo.qtdPontos = value; }
        }
        
        public static bool Conectado
        {
            get { return clsOperadorAtivo.conectado; }
            set { clsOperadorAtivo.conectado = value; }
        }

        public static int GrupoPermissao
        {
            get
            {
                return grupoPermissao;
            }
            set
            {
                grupoPermissao = value;
            }
        }

        public static int CodOperador
        {
            get
            {
                return codOperador;
            }
            set
            {
                codOperador = value;
            }
        }
    }
}

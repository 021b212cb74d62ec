/*
 * Nitgen guarda o objeto FPData do SDK de digitais, que converte os templates entre os formatos de
 * 400 e de 404 bytes: BiFIR guarda o template entregue a ObjFPData.Import, e IIdDedo o número do
 * dedo lido de ObjFPData.FingerID para buscar os dados convertidos com get_FPData.
 */
using NITGEN.SDK.NBioBSP;

namespace TopTemplate
{
    public class Nitgen
    {
        private FPData objFPData = new FPData();

        public byte[] BiFIR { get; set; }

        public int IIdDedo { get; set; }

        public FPData ObjFPData
        {
            get { return objFPData; }
        }
    }
}

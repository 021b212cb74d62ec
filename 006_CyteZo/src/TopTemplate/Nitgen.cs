/*
 * Nitgen keeps the fingerprint SDK's FPData object that converts templates between the 400-byte
 * and the 404-byte layouts: BiFIR holds the template buffer handed to ObjFPData.Import, and IIdDedo
 * the finger id read back from ObjFPData.FingerID to fetch the converted data with get_FPData.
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

// Stand-in for the fingerprint SDK's FPData object, the template converter that the product's
// TopTemplate.Nitgen keeps in ObjFPData. Import reads templates of one or more fingers in the
// 404-byte layout (type 7) or the 400-byte layout (type 5, see FormatoFDx in NBioBSP.cs) into a
// FIR; Export writes that FIR's fingers out again in either layout, read back per finger and
// sample with get_FPData; FingerID lists the fingers' ids.
using System;
using System.Collections.Generic;

namespace NITGEN.SDK.NBioBSP
{
    public class FPData
    {
        // The FIR that Import makes: per finger id, the minutiae of each sample.
        private class FIRDedos
        {
            internal readonly List<int> Ids = new List<int>();
            internal readonly Dictionary<int, byte[][]> Amostras = new Dictionary<int, byte[][]>();
        }

        private readonly Dictionary<int, byte[][]> exportado = new Dictionary<int, byte[][]>();

        public object FIR { get; private set; }

        public int[] FingerID { get; private set; } = new int[0];

        public int get_FingerID(int indice)
        {
            return FingerID[indice];
        }

        // The templates lie one after another in dados, tamanho bytes each: the samples of the
        // first finger (whose id is idDedo, the next fingers taking the following ids), then the next.
        public void Import(int quantidadeDedos, int idDedo, int amostrasPorDedo, int tipo, int tamanho, byte[] dados, object reservado)
        {
            if (tipo != FormatoFDx.Tipo400 && tipo != FormatoFDx.Tipo404)
                throw new ArgumentException("Tipo de template não suportado: " + tipo);
            if (quantidadeDedos < 1 || amostrasPorDedo < 1 || tamanho < 1)
                throw new ArgumentException("Quantidade de dedos, amostras ou tamanho inválido");
            FIRDedos fir = new FIRDedos();
            int inicio = 0;
            for (int d = 0; d < quantidadeDedos; d++)
            {
                byte[][] amostras = new byte[amostrasPorDedo][];
                for (int a = 0; a < amostrasPorDedo; a++)
                {
                    amostras[a] = FormatoFDx.Minucias(dados, inicio, tipo);
                    inicio += tamanho;
                }
                fir.Ids.Add(idDedo + d);
                fir.Amostras[idDedo + d] = amostras;
            }
            FIR = fir;
            FingerID = fir.Ids.ToArray();
            exportado.Clear();
        }

        public void Export(object fir, int tipo)
        {
            FIRDedos dedos = fir as FIRDedos;
            if (dedos == null)
                throw new ArgumentException("FIR inválido");
            if (tipo != FormatoFDx.Tipo400 && tipo != FormatoFDx.Tipo404)
                throw new ArgumentException("Tipo de template não suportado: " + tipo);
            exportado.Clear();
            foreach (int id in dedos.Ids)
            {
                byte[][] amostras = dedos.Amostras[id];
                byte[][] saida = new byte[amostras.Length][];
                for (int a = 0; a < amostras.Length; a++)
                    saida[a] = tipo == FormatoFDx.Tipo404 ? FormatoFDx.Para404(amostras[a], id) : FormatoFDx.Para400(amostras[a]);
                exportado[id] = saida;
            }
            FingerID = dedos.Ids.ToArray();
        }

        public object get_FPData(int idDedo, int amostra)
        {
            byte[][] amostras;
            if (!exportado.TryGetValue(idDedo, out amostras) || amostra < 0 || amostra >= amostras.Length)
                throw new ArgumentException("Dedo ou amostra não exportado");
            return amostras[amostra].Clone();
        }
    }
}

/*
 * Writes decimal amounts as Brazilian Portuguese words for reais and centavos. EscreverExtenso
 * rounds the value and splits it into whole reais and centavos, sending each part to
 * EscreverNumero. That method cuts the number into groups of three digits from the right and words
 * each group through EscreverGrupo and the static word tables. It then appends the scale word for
 * the group's position and joins the groups with commas or "e". For example, 1234567 becomes "um
 * milhão, duzentos e trinta e quatro mil, quinhentos e sessenta e sete".
 */
using System;
using System.Collections.Generic;

namespace TopRecursos
{
    /// <summary>
    /// Conversões de valores para texto usadas nos relatórios
    /// </summary>
    public static class Conversor
    {
        /// <summary>
        /// Indexed directly by 0 to 19 so the teens need no tens part, and index 0 is empty.
        /// </summary>
        private static readonly string[] unidades = { "", "um", "dois", "três", "quatro", "cinco", "seis", "sete", "oito", "nove", "dez", "onze", "doze", "treze", "quatorze", "quinze", "dezesseis", "dezessete", "dezoito", "dezenove" };
        /// <summary>
        /// Indexed by the tens digit. The first two entries are empty because 0 to 19 are covered
        /// by unidades.
        /// </summary>
        private static readonly string[] dezenas = { "", "", "vinte", "trinta", "quarenta", "cinquenta", "sessenta", "setenta", "oitenta", "noventa" };
        /// <summary>
        /// "cento" serves 101 to 199, and the exact 100 is caught separately as "cem".
        /// </summary>
        private static readonly string[] centenas = { "", "cento", "duzentos", "trezentos", "quatrocentos", "quinhentos", "seiscentos", "setecentos", "oitocentos", "novecentos" };
        /// <summary>
        /// Indexed by group position (1 = thousands, 2 = millions, and so on) and used when the
        /// group equals one.
        /// </summary>
        private static readonly string[] escalaSingular = { "", "mil", "milhão", "bilhão", "trilhão", "quatrilhão" };
        private static readonly string[] escalaPlural = { "", "mil", "milhões", "bilhões", "trilhões", "quatrilhões" };

        /// <summary>
        /// Escreve um valor em reais por extenso, ex.: 21,50 = "vinte e um reais e cinquenta centavos"
        /// </summary>
        public static string EscreverExtenso(decimal valor)
        {
            // Rounding first keeps centavos in 0 to 99, and a midpoint goes away from zero, e.g.
            // 0.125 becomes 0.13.
            valor = Math.Round(valor, 2, MidpointRounding.AwayFromZero);
            long reais = (long)decimal.Truncate(valor);
            // For 21.50, reais is 21 and (21.50 - 21) * 100 gives 50 centavos.
            int centavos = (int)((valor - reais) * 100);

            if (reais == 0 && centavos == 0)
                return "zero reais";

            string extenso = "";
            if (reais > 0)
                extenso = EscreverNumero(reais) + (reais == 1 ? " real" : reais % 1000000 == 0 ? " de reais" : " reais");
            if (centavos > 0)
                extenso += (extenso == "" ? "" : " e ") + EscreverNumero(centavos) + (centavos == 1 ? " centavo" : " centavos");
            return extenso;
        }

        /// <summary>
        /// Escreve um número inteiro positivo por extenso, em grupos de três algarismos:
        /// o último grupo entra com "e" quando é menor que cem ou uma centena exata, os demais com vírgula
        /// </summary>
        private static string EscreverNumero(long numero)
        {
            List<string> grupos = new List<string>();
            int ultimoGrupo = 0;
            // Each pass peels off the lowest three digits and moves one scale up.
            for (int escala = 0; numero > 0; escala++, numero /= 1000)
            {
                int grupo = (int)(numero % 1000);
                // Empty groups are skipped entirely, so 1000005 becomes "um milhão e cinco" with
                // no thousands part.
                if (grupo == 0)
                    continue;
                // The loop runs from the lowest group, so this keeps the lowest non-zero group,
                // which decides the final connector.
                if (ultimoGrupo == 0)
                    ultimoGrupo = grupo;
                // Exactly one thousand in the group is written "mil" rather than "um mil".
                if (escala == 1 && grupo == 1)
                    grupos.Insert(0, "mil");
                else
                    grupos.Insert(0, EscreverGrupo(grupo) + (escala == 0 ? "" : " " + (grupo == 1 ? escalaSingular[escala] : escalaPlural[escala])));
            }

            // numero is positive on entry, so at least one group exists here.
            string extenso = grupos[0];
            for (int i = 1; i < grupos.Count; i++)
                extenso += (i == grupos.Count - 1 && (ultimoGrupo < 100 || ultimoGrupo % 100 == 0) ? " e " : ", ") + grupos[i];
            return extenso;
        }

        /// <summary>
        /// Escreve um número de 1 a 999 por extenso
        /// </summary>
        private static string EscreverGrupo(int numero)
        {
            // Only the exact hundred is "cem", since 101 must read "cento e um".
            if (numero == 100)
                return "cem";

            List<string> partes = new List<string>();
            if (numero >= 100)
                partes.Add(centenas[numero / 100]);
            int resto = numero % 100;
            // From 20 on, tens and units are separate words, e.g. 45 becomes "quarenta" + "cinco".
            if (resto >= 20)
            {
                partes.Add(dezenas[resto / 10]);
                if (resto % 10 > 0)
                    partes.Add(unidades[resto % 10]);
            }
            else if (resto > 0)
                partes.Add(unidades[resto]);
            // All parts are joined with "e", so 345 becomes "trezentos e quarenta e cinco".
            return string.Join(" e ", partes);
        }
    }
}

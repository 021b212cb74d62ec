/*
 * Maps an access-device setup to the byte entry code the hardware expects, with one static lookup
 * table per entry mode. Every method reads only Acionamento1, Sentido and, in the two biometric
 * tables, ConfirmacaoBio, and changes no state. Acionamento1 picks the case, and Sentido and
 * ConfirmacaoBio pick the variant inside it. Any Acionamento1 value with no case, such as 4 or 5,
 * falls through every switch and returns 0, so callers get 0 rather than an error for an unknown
 * layout.
 */
namespace PriraRix.Negocios.OnLine
{
    class ControleEntradas
    {


        /// <summary>
        /// Yields only four values: 117 or 101 in the normal layout and 121 or 105 in the reverse
        /// one, with ConfirmacaoBio adding 16 in both pairs. Only cases 1, 6 and 7 look at Sentido.
        /// </summary>
        public static byte ConfigurarEntradaBioTeclado(EasyInnerSDK.Entity.Inner InnerAtual)
        {
            // Stays 0 when Acionamento1 matches no case below.
            byte entrada = 0;

            switch (InnerAtual.Acionamento1)
            {
                case 1: //relogio 1
                    // Any nonzero Sentido takes the reverse branch, not only 1, so Sentido 2 with
                    // confirmation gives 121.
                    if (InnerAtual.Sentido == 0)
                    {
                        if (InnerAtual.ConfirmacaoBio) //Normal
                            entrada = 117; // 117
                        else
                            entrada = 101; // 101
                    }
                    else
                    {
                        if (InnerAtual.ConfirmacaoBio) //Reverso
                            entrada = 121; // 121
                        else
                            entrada = 105; // 105
                    }

                    break;


                // The controller cases ignore Sentido and always use the normal pair, 117 or 101.
                case 2: //controladora 1
                    if (InnerAtual.ConfirmacaoBio) //Normal
                        entrada = 117; // 117
                    else
                        entrada = 101; // 101
                    break;


                case 3: //controladora 2
                    if (InnerAtual.ConfirmacaoBio) //Normal
                        entrada = 117; // 117
                    else
                        entrada = 101; // 101
                    break;


                case 6: //relogio 2
                    if (InnerAtual.Sentido == 0)
                    {
                        if (InnerAtual.ConfirmacaoBio) //Normal
                            entrada = 117; // 117
                        else
                            entrada = 101; // 101
                    }
                    else
                    {
                        if (InnerAtual.ConfirmacaoBio) //Reverso
                            entrada = 121; // 121
                        else
                            entrada = 105; // 105
                    }

                    break;


                case 7: //relogio 3
                    if (InnerAtual.Sentido == 0)
                    {
                        if (InnerAtual.ConfirmacaoBio) //Normal
                            entrada = 117; // 117
                        else
                            entrada = 101; // 101
                    }
                    else
                    {
                        if (InnerAtual.ConfirmacaoBio) //Reverso
                            entrada = 121; // 121
                        else
                            entrada = 105; // 105
                    }

                    break;


                case 8: //controladora 3
                    if (InnerAtual.ConfirmacaoBio) //Normal
                        entrada = 117; // 117
                    else
                        entrada = 101; // 101
                    break;

                // Case 0 is handled here, while ConfigurarEntradasBio has no case 0 and returns 0
                // for it.
                case 0:
                    if (InnerAtual.ConfirmacaoBio) //Normal
                        entrada = 117; // 117
                    else
                        entrada = 101; // 101
                    break;
            }

            return entrada;
        }


        /// <summary>
        /// Case 1 gives 118 or 102, or 120 or 104 when Sentido is nonzero. Case 8 also gives 118 or
        /// 102, and cases 2, 3, 6 and 7 give 116 or 100. Case 0 has no entry, so it returns 0.
        /// </summary>
        public static byte ConfigurarEntradasBio(EasyInnerSDK.Entity.Inner InnerAtual)
        {
            byte entrada = 0;

            switch (InnerAtual.Acionamento1)
            {
                case 1: //relogio 1
                    if (InnerAtual.Sentido == 0)
                    {
                        if (InnerAtual.ConfirmacaoBio) //Normal
                            entrada = 118; // 118
                        else
                            entrada = 102; // 102
                    }
                    else
                    {
                        if (InnerAtual.ConfirmacaoBio) //Reverso
                            entrada = 120; // 120
                        else
                            entrada = 104; // 104
                    }

                    break;


                case 2: //controladora 1
                    if (InnerAtual.ConfirmacaoBio) //Normal
                        entrada = 116; // 116
                    else
                        entrada = 100; // 100
                    break;


                case 3: //controladora 2
                    if (InnerAtual.ConfirmacaoBio) //Normal
                        entrada = 116; // 116
                    else
                        entrada = 100; // 100
                    break;


                // Both Sentido branches give the same 116 or 100, so here Sentido does not change
                // the result for cases 6 and 7.
                case 6: //relogio 2
                    if (InnerAtual.Sentido == 0)
                    {
                        if (InnerAtual.ConfirmacaoBio) //Normal
                            entrada = 116; // 116
                        else
                            entrada = 100; // 100
                    }
                    else
                    {
                        if (InnerAtual.ConfirmacaoBio) //Reverso
                            entrada = 116; // 116
                        else
                            entrada = 100; // 100
                    }

                    break;


                case 7: //relogio 3
                    if (InnerAtual.Sentido == 0)
                    {
                        if (InnerAtual.ConfirmacaoBio) //Normal
                            entrada = 116; // 116
                        else
                            entrada = 100; // 100
                    }
                    else
                    {
                        if (InnerAtual.ConfirmacaoBio) //Reverso
                            entrada = 116; // 116
                        else
                            entrada = 100; // 100
                    }

                    break;


                // Case 8 matches case 1's normal pair, 118 or 102, not the 116 or 100 of the other
                // controller cases.
                case 8: //controladora 3
                    if (InnerAtual.ConfirmacaoBio) //Normal
                        entrada = 118;
                    else
                        entrada = 102;
                    break;
            }

            return entrada;
        }



        /// <summary>
        /// No ConfirmacaoBio check is made. The result is always 131 or 133, except case 1 with
        /// nonzero Sentido, which gives 137.
        /// </summary>
        public static byte ConfigurarEntradasTeclado(EasyInnerSDK.Entity.Inner InnerAtual)
        {
            byte entrada = 0;

            switch (InnerAtual.Acionamento1)
            {
                // Case 0 falls through into case 1 and shares its Sentido logic.
                case 0:
                case 1: //relogio 1
                    if (InnerAtual.Sentido == 0)
                    {
                        entrada = 131; // 131
                    }
                    else
                    {
                        entrada = 137; // 137
                    }

                    break;


                case 8: //controladora 3
                    entrada = 131; // 131

                    break;


                case 2: //controladora 1
                    entrada = 131; // 131
                    break;


                case 3: //controladora 2
                    // Case 3 gives 133 while cases 2 and 8 give 131.
                    entrada = 133; // 133
                    break;


                case 6: //relogio 2
                    if (InnerAtual.Sentido == 0)
                    {
                        entrada = 131; // 131
                    }
                    else
                    {
                        entrada = 133; // 133
                    }

                    break;


                case 7: //relogio 3
                    // The mapping is inverted compared with case 6: Sentido 0 gives 133 and any
                    // other value gives 131.
                    if (InnerAtual.Sentido == 0)
                    {
                        //Reverso
                        entrada = 133; // 133
                    }
                    else
                    {
                        //Normal
                        entrada = 131; // 131
                    }

                    break;

            }

            return entrada;
        }


        /// <summary>
        /// Only Sentido exactly 1 gives 4. Sentido 0, 2 or anything else gives 3. Case 6 always
        /// gives 3, case 7 always gives 4, and unlisted layouts give 0.
        /// </summary>
        public static byte ConfigurarEntradasONOFFBIO(EasyInnerSDK.Entity.Inner InnerAtual)
        {
            byte entrada = 0;

            switch (InnerAtual.Acionamento1)
            {
                case 0:
                    // Sentido is tested against 1 here, unlike the biometric tables that test
                    // against 0, so Sentido 2 gives 3.
                    if (InnerAtual.Sentido == 1)
                    {
                        entrada = 4; // 4
                    }
                    else
                    {
                        entrada = 3; // 3
                    }
                    break;


                case 2: //controladora 1
                    if (InnerAtual.Sentido == 1)
                    {
                        entrada = 4; // 4
                    }
                    else
                    {
                        entrada = 3; // 3
                    }
                    break;


                case 3: //controladora 2
                    entrada = 2; // 2
                    if (InnerAtual.Sentido == 1)
                    {
                        entrada = 4; // 4
                    }
                    else
                    {
                        entrada = 3; // 3
                    }
                    break;


                case 1: //relogio 1
                    if (InnerAtual.Sentido == 1)
                    {
                        entrada = 4; // 4
                    }
                    else
                    {
                        entrada = 3; // 3
                    }
                    break;


                case 6: //relogio 2
                    entrada = 3; // 3
                    break;


                case 7: //relogio 3
                    entrada = 4; // 4
                    break;


                case 8: //controladora 3
                    if (InnerAtual.Sentido == 1)
                    {
                        entrada = 4; // 4
                    }
                    else
                    {
                        entrada = 3; // 3
                    }
                    break;
            }

            return entrada;
        }


        /// <summary>
        /// Gives the same result as ConfigurarEntradasONOFFBIO for every input: 4 when Sentido is
        /// exactly 1, otherwise 3. Case 6 is always 3 and case 7 is always 4.
        /// </summary>
        public static byte ConfigurarEntradasONOFF(EasyInnerSDK.Entity.Inner InnerAtual)
        {
            byte entrada = 0;

            switch (InnerAtual.Acionamento1)
            {
                case 0:
                    if (InnerAtual.Sentido == 1)
                    {
                        entrada = 4; // 4
                    }
                    else
                    {
                        entrada = 3; // 3
                    }
                    break;


                case 2: //controladora 1
                    if (InnerAtual.Sentido == 1)
                    {
                        entrada = 4; // 4
                    }
                    else
                    {
                        entrada = 3; // 3
                    }
                    break;


                case 3: //controladora 2
                    if (InnerAtual.Sentido == 1)
                    {
                        entrada = 4; // 4
                    }
                    else
                    {
                        entrada = 3; // 3
                    }
                    break;


                case 1: //relogio 1
                    if (InnerAtual.Sentido == 1)
                    {
                        entrada = 4; // 4
                    }
                    else
                    {
                        entrada = 3; // 3
                    }
                    break;


                // Cases 6 and 7 ignore Sentido entirely.
                case 6: //relogio 2
                    entrada = 3; // 3
                    break;


                case 7: //relogio 3
                    entrada = 4; // 4
                    break;


                case 8: //controladora 3
                    if (InnerAtual.Sentido == 1)
                    {
                        entrada = 4; // 4
                    }
                    else
                    {
                        entrada = 3; // 3
                    }
                    break;
            }

            return entrada;
        }
    }
}

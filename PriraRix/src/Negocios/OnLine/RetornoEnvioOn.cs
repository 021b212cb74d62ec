/*
 * Turns a biometric reply code from an Inner into handling for the first person waiting in
 * InnerAtual.PessoasInnerON, with the codes depending on the firmware generation. getRetornoBio
 * either uses the code it is given (firmware major below 5) or polls the SDK and parses the code
 * from the reply. ConstruirRetornosBio then builds a code-to-result map by calling every
 * RetornoBio_ handler with that code. Only the matching handler fills the shared clsMensagem,
 * drops the head of the pending list and calls OnlineControl.EnviaEvento. The rest return -1,
 * except RetornoBio_UsuarioJaCadastrado, which echoes the code.
 */
using System.Collections.Generic;
using System.Text;
using EasyInnerSDK.OnLine;
using EasyInnerSDK.Entity;
using static EasyInnerSDK.Entity.Enumeradores;
using PriraRix;
using PriraRix.Negocios;

namespace PriraRix.Negocios.OnLine
{
    public class RetornoEnvioOn
    {
        OnlineController OnlineControl;
        Inner InnerAtual;
        Biometria objBiometria;
        /// <summary>
        /// Rebuilt on every ConstruirRetornosBio call; maps each known reply code to what its
        /// handler returned for the current code.
        /// </summary>
        Dictionary<int, int> RetornosBio;
        /// <summary>
        /// Shared message object: handlers overwrite its fields, and any field a handler does not
        /// set keeps its previous value.
        /// </summary>
        clsMensagem msg;
        Pessoas PessoaAcesso;

        /// <summary>
        /// Only stores references; nothing is read until getRetornoBio runs, so the Inner's
        /// firmware version and pending-person list must be filled in by then.
        /// </summary>
        public  RetornoEnvioOn(OnlineController OnControl, Pessoas Pessoa, Inner inner, Biometria objBio, clsMensagem Mens)
        {
            OnlineControl = OnControl;
            PessoaAcesso = Pessoa;
            InnerAtual = inner;
            objBiometria = objBio;
            msg = Mens;
        }

        /// <summary>
        /// Returns 0 when a handler processed the code, the code itself for the already-registered
        /// code (131 or 4), and -1 for an unknown code. Example with firmware major 4 and Key 133:
        /// the map gets 133 → RetornoBio_BaseDadosCheia(133) = 0, so 0 is returned after the head
        /// person is removed; Key 99 finds no entry and yields -1.
        /// </summary>
        public int getRetornoBio(int Key)
        {
            if (InnerAtual.VersaoFirmware.VersaoAlta < 5)
            {
                ConstruirRetornosBio(Key);  
                int retorno;
                return RetornosBio.TryGetValue(Key, out retorno) ? retorno : -1;
            }
            else
            {   

                // From firmware 5 on, the argument only decides whether the reply is processed;
                // the code actually looked up is the one read back from the device into
                // InnerAtual.RetornoBioOn.
                if (Key != 4)
                {
                    RetornoBioOnline();
                    ConstruirRetornosBio(InnerAtual.RetornoBioOn);
                    int retorno;
                    // The parsed code is a single digit, so on this path only the single-digit
                    // entries (1, 2, 4, 5, 6) can match; any other digit returns -1.
                    return RetornosBio.TryGetValue(InnerAtual.RetornoBioOn, out retorno) ? retorno : -1;
                }
                else
                {
                    // For Key 4 the reply is still read into RetornoBioOn, but no handler runs and
                    // 0 is returned whatever the reply code was.
                    RetornoBioOnline();
                    return 0; 
                }                
            }       

        }
        private void RetornoBioOnline()
        {
            byte step = 0;
            byte command = 0;
            byte cmdResult = 0;
            byte eventt = 0;
            byte sensor = 0;
            byte nextCommand = 0;
            byte nextLength = 0;
            byte nextCount = 0;
            int ret = -1;


            System.Text.StringBuilder value = new StringBuilder();

            OnlineControl.SetarTimeoutBio();
            // Keeps calling ReceberDadosOnLine for this Inner's number while
            // OnlineControl.EsperaRespostaBio returns true for the last return code; ret starts at
            // -1 for the first check, SetarTimeoutBio is called once just before, and the reply
            // text comes back in value.
            while (OnlineControl.EsperaRespostaBio(ret))
            {
                ret = EasyInnerSDK.EasyInner.ReceberDadosOnLine(InnerAtual.Numero, ref step, ref command, value, ref cmdResult, ref eventt, ref sensor, ref nextCommand, ref nextLength, ref nextCount);
            }

            // Only the first character of the reply becomes the code; int.Parse throws
            // FormatException if it is not a digit, and an empty reply makes Substring throw
            // ArgumentOutOfRangeException.
            InnerAtual.RetornoBioOn = int.Parse(value.ToString().Substring(0, 1));          

        }
        private void ConstruirRetornosBio(int Key)
        {
            // A new map each time, so results built for an earlier code never mix into this
            // lookup.
            RetornosBio   = new Dictionary<int, int>();

            // Every handler is invoked here with the same Key, in this order, and each checks Key
            // itself, so only the matching one has side effects. The codes differ by firmware
            // (below 5: 0, 133, 131, 132; from 5: 1, 6, 4, 5), while 2121, 250 and 2 are shared.
            // Keys must stay distinct, since Dictionary.Add throws on a duplicate.
            RetornosBio.Add(InnerAtual.VersaoFirmware.VersaoAlta < 5 ? 0 : 1, RetornoBio_ComandoOK(Key));                  
            RetornosBio.Add(InnerAtual.VersaoFirmware.VersaoAlta < 5 ? 133 : 6, RetornoBio_BaseDadosCheia(Key));                   
            RetornosBio.Add(InnerAtual.VersaoFirmware.VersaoAlta < 5 ? 131 : 4, RetornoBio_UsuarioJaCadastrado(Key));                   
            RetornosBio.Add(2121, RetornoBio_QtdDigitosCartaoExcedente(Key));  
            RetornosBio.Add(InnerAtual.VersaoFirmware.VersaoAlta < 5 ? 132 : 5, RetornoBio_NumCartaoNaoEncontrado(Key));  
            RetornosBio.Add(250, RetornoBio_ModuloIncorreto(Key));
            RetornosBio.Add(2, RetornoBio_FalhaIncluir(Key));
        }
        /// <summary>
        /// Handles code 2 with the same digit-limit message and removal steps as
        /// RetornoBio_BaseDadosCheia.
        /// </summary>
        private int RetornoBio_FalhaIncluir(int Key)
        {
            if (Key == 2)
            {
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Cartao = InnerAtual.PessoasInnerON[0].Cartao;
                msg.Info = "Esta catraca atingiu o limite de digitais.";
                // The name is read from PessoasInnerON[0] before that entry is removed below; the
                // list must hold at least one entry here or the indexer throws.
                msg.Nome = PessoaAcesso.buscar(InnerAtual.PessoasInnerON[0].Cartao, InnerAtual.PessoasInnerON[0].NumInner).Nome;
                msg.Complemento = "ERRO";
                msg.Status = EstadosInner.ESTADO_ENVIAR_PESSOA_ON;

                InnerAtual.PessoasInnerON[0].DeletePessoasInner(InnerAtual.PessoasInnerON[0]);
                InnerAtual.PessoasInnerON.Remove(InnerAtual.PessoasInnerON[0]);
                OnlineControl.EnviaEvento();               
                return 0;
            }
            else
                return -1;
        }
        private int RetornoBio_ComandoOK(int Key)
        {
            // Accepts both the pre-5 (0) and the 5+ (1) success code. Complemento is not set here,
            // so it keeps whatever the shared msg held before.
            if (Key == 0 || Key ==1)
            {
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Cartao = InnerAtual.PessoasInnerON[0].Cartao;
                msg.Info = "Inseriu nova digital.";
                msg.Nome = PessoaAcesso.buscar(InnerAtual.PessoasInnerON[0].Cartao, InnerAtual.PessoasInnerON[0].NumInner).Nome;
                msg.Status = EstadosInner.ESTADO_ENVIAR_PESSOA_ON;

                // Unlike the error handlers, this deletes by card number and Inner number rather
                // than by passing the pending object.
                InnerAtual.PessoasInnerON[0].DeletePessoasInner(InnerAtual.PessoasInnerON[0].Cartao, InnerAtual.Numero);
                InnerAtual.PessoasInnerON.Remove(InnerAtual.PessoasInnerON[0]);
                OnlineControl.EnviaEvento();              
                return 0;
            }
            else
                return -1;
        }
        private int RetornoBio_BaseDadosCheia(int Key)
        {
            // Both codes mean the same case: 133 below firmware 5, and 6 from 5 on.
            if (Key == 133 || Key == 6)
            {
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Cartao = InnerAtual.PessoasInnerON[0].Cartao;
                msg.Info = "Esta catraca atingiu o limite de digitais.";
                msg.Nome = PessoaAcesso.buscar(InnerAtual.PessoasInnerON[0].Cartao, InnerAtual.PessoasInnerON[0].NumInner).Nome;
                msg.Complemento = "ERRO";
                msg.Status = EstadosInner.ESTADO_ENVIAR_PESSOA_ON;

                InnerAtual.PessoasInnerON[0].DeletePessoasInner(InnerAtual.PessoasInnerON[0]);
                InnerAtual.PessoasInnerON.Remove(InnerAtual.PessoasInnerON[0]);
                OnlineControl.EnviaEvento();               
                return 0;
            }
            else
                return -1;
        }
        /// <summary>
        /// Has no side effects and echoes the code, so getRetornoBio returns 131 or 4 instead of 0,
        /// and the pending person stays at the head of the list.
        /// </summary>
        private int RetornoBio_UsuarioJaCadastrado(int Key)
        {
            return Key;
        }
        private int RetornoBio_QtdDigitosCartaoExcedente(int Key)
        {
            if (Key == 2121)
            {
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Cartao = InnerAtual.PessoasInnerON[0].Cartao;
                // The delete call comes before the name lookup, but the list entry is only removed
                // afterwards, so PessoasInnerON[0] still refers to the same entry when buscar
                // runs.
                InnerAtual.PessoasInnerON[0].DeletePessoasInner(InnerAtual.PessoasInnerON[0]);
                // Puts the Inner's QtdDigitosCartaoBio limit into the text; with a limit of 10 it
                // reads "Máximo 10 dígitos."
                msg.Info = "Cartão inválido. Máximo " + InnerAtual.QtdDigitosCartaoBio + " dígitos.";                
                msg.Complemento = "ERRO";
                msg.Nome = PessoaAcesso.buscar(InnerAtual.PessoasInnerON[0].Cartao, InnerAtual.PessoasInnerON[0].NumInner).Nome;
                msg.Status = EstadosInner.ESTADO_ENVIAR_PESSOA_ON;
                InnerAtual.PessoasInnerON.Remove(InnerAtual.PessoasInnerON[0]);
                OnlineControl.EnviaEvento();
                return 0;
            }
            else
                return -1;
        }
        private int RetornoBio_NumCartaoNaoEncontrado(int Key)
        {
            if (Key == 132 || Key == 5)
            {
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Cartao = InnerAtual.PessoasInnerON[0].Cartao;
                msg.Info = "Cartão não encontrado.";
                // No lookup is made here; the name is fixed because the card was not found.
                msg.Nome = "DESCONHECIDO";
                msg.Complemento = "ERRO";
                msg.Status = EstadosInner.ESTADO_ENVIAR_PESSOA_ON;
                InnerAtual.PessoasInnerON[0].DeletePessoasInner(InnerAtual.PessoasInnerON[0]);
                InnerAtual.PessoasInnerON.Remove(InnerAtual.PessoasInnerON[0]);               
                OnlineControl.EnviaEvento();

                return 0;
            }
            else
                return -1;
        }
        private int RetornoBio_ModuloIncorreto(int Key)
        {
            if (Key == 250)
            {
                msg.Numero = InnerAtual.Numero.ToString();
                msg.Cartao = InnerAtual.PessoasInnerON[0].Cartao;
                // Nome is not set, so it keeps the shared msg's previous value.
                msg.Info = "Módulo biométrico incorreto";
                msg.Complemento = "ERRO";
                msg.Status = EstadosInner.ESTADO_ENVIAR_PESSOA_ON;
                InnerAtual.PessoasInnerON[0].DeletePessoasInner(InnerAtual.PessoasInnerON[0]);
                InnerAtual.PessoasInnerON.Remove(InnerAtual.PessoasInnerON[0]);
                OnlineControl.EnviaEvento();               
                return 0;            
            }
            else
                return -1;
        }
    }
}

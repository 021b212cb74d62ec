/*
 * Drives a USB fingerprint reader through the native ASO15_DEF SFEP calls and enrols one finger
 * from three captures. The static methods open and close the reader. ExisteLeitorUSB only probes
 * and then releases it, while InicializarCama leaves it open until Finalizar. An enrolment runs on
 * one instance: IniciarGravacao resets the buffers, then buscarBiometria is called repeatedly,
 * with Aguardar between calls, until three good captures are stored. The third success merges them
 * into one 498-byte registration template returned as hex text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace CyteZo.BI
{
    public class Cama
    {

        /// <summary>
        /// Shared by all instances. InicializarCama resets it to false, and Aguardar stops waiting
        /// once it becomes true.
        /// </summary>
        private static bool finalizado = false;
        private int nRet = 0;
        private ASO15_DEF.SFEP_USER_FPDATA stRegTem;
        /// <summary>
        /// Holds three raw templates side by side, 498 bytes each. IniciarGravacao sizes it to
        /// 1494.
        /// </summary>
        private byte[] stTemplates;
        private uint TimeOut;

        public static bool Finalizado
        {
            get
            {
                return Cama.finalizado;
            }
            set
            {
                Cama.finalizado = value;
            }
        }
        public int nEnrollCount { get; set; }

        /// <summary>
        /// Verifica se o leitor USB está conectado no computador.
        /// </summary>
        /// <returns>Retorna true ou false, se o leitor está conectado ou não.</returns>
        public static bool ExisteLeitorUSB()
        {
            try
            {
                int nRet = 0;
                // Probe and open use the same fixed database path before initializing. Any
                // non-zero result, -6 included, returns false.
                nRet = ASO15_DEF.SFEP_SetDatabasePath(@"C:\finger.fpt");
                nRet = ASO15_DEF.SFEP_Initialize();
                if (nRet != 0)
                {
                    if (nRet == -6)
                    {
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                // A successful probe releases the reader straight away, so ExisteLeitorUSB does
                // not leave it initialized.
                Finalizar();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Inicia a comuniação com o leitor USB
        /// </summary>
        /// <returns>Retorna true ou false, se a conexão foi ou não realizada</returns>
        public static bool InicializarCama()
        {
            try
            {
                Cama.finalizado = false;
                int nRet = 0;
                nRet = ASO15_DEF.SFEP_SetDatabasePath(@"C:\finger.fpt");
                nRet = ASO15_DEF.SFEP_Initialize();
                if (nRet != 0)
                {
                    if (nRet == -6)
                    {
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Finaliza a comunicação com o leitor USB
        /// </summary>
        public static void Finalizar()
        {
            try
            {
                // Any pending capture is cancelled before uninitializing. Exceptions from the
                // native calls are swallowed, so callers never see a failure from here.
                ASO15_DEF.SFEP_FpCancel();
                ASO15_DEF.SFEP_Uninitialize();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Cancela a comunicação com o leitor USB
        /// </summary>
        public static void Cancelar()
        {
            try
            {
                ASO15_DEF.SFEP_FpCancel();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Função que captura uma digital do leitor
        /// </summary>
        /// <param name="mensagem">String passada por ref. descrevendo captura</param>
        /// <param name="templatePronto">String passada por ref. com 
        /// 498 bytes convertidos em string</param>
        /// <returns>Retorna false quando ocorreu erro na captura ou 
        /// true no sucesso</returns>
        public bool buscarBiometria(ref string mensagem, ref string templatePronto)
        {
            templatePronto = "";
            // The prompt depends on how many captures are already stored. From nEnrollCount 3
            // onward it is left as the caller passed it.
            if (nEnrollCount == 0)
                mensagem = "Coloque o dedo no leitor!";
            else if (nEnrollCount == 1)
                mensagem = "Coloque o dedo no leitor novamente!";
            else if (nEnrollCount == 2)
                mensagem = "Coloque o dedo no leitor novamente!";

            // Every non-zero capture result, -10 included, gives the same failure text.
            // nEnrollCount is not advanced on any failure, so the next call retries the same slot.
            nRet = ASO15_DEF.SFEP_CaptureFingerImage(TimeOut);
            if (nRet == -10)
            {
                mensagem = "Falha na leitura da digital!";
                return false;
            }
            else if (nRet != 0)
            {
                mensagem = "Falha na leitura da digital!";
                return false;
            }

            // Slot n starts at byte n × 498, so the second capture (nEnrollCount 1) is written at
            // offset 498. stTemplates must already exist, so IniciarGravacao has to run first.
            nRet = ASO15_DEF.SFEP_CreateTemplate(ref stTemplates[nEnrollCount * 498]);
            if (nRet != 0)
            {
                mensagem = "Falha na qualidade da digital!";
                return false;
            }

            if (nEnrollCount > 0)
            {
                // The second and third captures are matched only against the first, with 3 as the
                // last argument. A mismatch discards the new capture and keeps the first.
                nRet = ASO15_DEF.SFEP_Match2Template(ref stTemplates[0], ref stTemplates[nEnrollCount * 498], 3);
                if (nRet != 0)
                {
                    mensagem = "As digitais capturadas são diferentes!";
                    return false;
                }
            }
            nEnrollCount++;
            if (ASO15_DEF.SFEP_IsFingerPress())
            {
                // When this was the third capture, the success text below replaces this prompt.
                mensagem = "Retire o dedo!";
            }

            if (nEnrollCount == 3)
            {
                mensagem = "Captura realizada com sucesso!";
                // Combines the three stored templates into stRegTem.rbData. Each of its 498 bytes
                // becomes two lowercase hex digits, so 0x0A is written as "0a" and the result is
                // 996 characters long.
                nRet = ASO15_DEF.SFEP_GetTemplateForRegister(ref stTemplates[0], ref stRegTem.rbData[0]);
                if (nRet != 0)
                {
                    mensagem = "Falha na qualidade da digital!";
                    return false;
                }

                System.Text.StringBuilder stb = new System.Text.StringBuilder();
                foreach (byte b in stRegTem.rbData)
                {
                    stb.Append(b.ToString("x").PadLeft(2, '0'));
                }
                templatePronto = stb.ToString();
            }
            return true;
        }
        /// <summary>
        /// Função aguarda ser retirado o dedo do leitor
        /// </summary>
        public void Aguardar()
        {
            // Polls every 100 ms and pumps window messages with DoEvents so the form stays
            // responsive. It returns at once after the third capture or when Finalizado is set.
            // Otherwise it returns only when the finger is lifted.
            while (nEnrollCount != 3 && (ASO15_DEF.SFEP_IsFingerPress() && !Finalizado))
            {
                Console.WriteLine("Retire o dedo");
                Thread.Sleep(100);
                Application.DoEvents();
                Console.WriteLine("Não Retireou");
            }
        }

        /// <summary>
        /// Inicializa variáveis para captura
        /// </summary>
        public void IniciarGravacao()
        {
            nEnrollCount = 0;
            stRegTem.rbData = new byte[498];
            stTemplates = new byte[1494];
            // Passed unchanged to SFEP_CaptureFingerImage on every capture of this enrolment.
            TimeOut = 3;
        }

        /// <summary>
        /// Informa no Picture Box desenho do aguardando, necessário para 
        /// utilizar a leitura de digital
        /// </summary>
        /// <param name="img">PictureBox</param>
        public void InserirImagem(PictureBox img)
        {
            img.Image = global::CyteZo.Properties.Resources.BioAguarda;
        }

    }
}

/*
 * Drives enrolment of two fingers into the caller's template list through one of two reader paths
 * chosen in the combo box: the NBioBSP reader, where each finger is captured twice, matched and
 * merged into a hex-encoded template, or the Cama reader, where each finger needs three accepted
 * samples before its serialized template is stored. The constructors fill the combo with whichever
 * readers initialise, set button states through CarregarBio and then block in ShowDialog. Capture
 * results go into the shared digitais list, tagged Tipo 0 for the NBioBSP path and Tipo 1 for the
 * Cama path. The Operacao flags (Salvar, Enviar, Excluir) tell the caller what to do once the
 * dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NITGEN.SDK.NBioBSP;

namespace CyteZo.UI
{
    public partial class frmDigitaisHamster : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Set when a Cama sample fails, so that the next CapturarLC call first clears the sample
        /// pictures of the finger that failed.
        /// </summary>
        bool ERRO = false;
        /// <summary>
        /// Created in the constructors and released on closing; no capture step reads it.
        /// </summary>
        private CyteZo.BI.UsuarioBIO usuHamster;
        NBioAPI m_NBioAPI;
        /// <summary>
        /// Created in the constructors and disposed in FormClosing.
        /// </summary>
        NBioAPI.Type.HFIR m_hNewFIR;
        /// <summary>
        /// Built on m_NBioAPI; converts captured FIR handles to raw images and to FDx template
        /// data.
        /// </summary>
        NBioAPI.Export m_Export;
        /// <summary>
        /// Reassigned at the start of each NBioBSP capture; the captures themselves use the local
        /// invisible window option instead.
        /// </summary>
        NBioAPI.Type.WINDOW_OPTION m_WinOption;
        private BI.Operacao operacao;
        private List<BI.clsDigitaisHamster> digitais;
        /// <summary>
        /// Flags read by the caller after ShowDialog returns: Salvar after a full capture, Enviar
        /// when the operator chose to send, Excluir after a delete.
        /// </summary>
        public BI.Operacao Operacao
        {
            get { return operacao; }
            set { operacao = value; }
        }
        /// <summary>
        /// The caller's own list object, not a copy, so entries added or blanked here are visible
        /// to the caller once the dialog closes.
        /// </summary>
        public List<BI.clsDigitaisHamster> Digitais
        {
            get { return digitais; }
            set { digitais = value; }
        }
        /// <summary>
        /// Next finger (1 or 2) for the Cama path; it stays at 2 after finger 1 succeeds and finger
        /// 2 fails, so the next capture resumes at finger 2.
        /// </summary>
        int dedocapturado = 1;
        /// <summary>
        /// True keeps the ask-to-send prompt after a capture; false shows an informational message
        /// and closes instead.
        /// </summary>
        bool enviaDigitais = true;

        public frmDigitaisHamster(List<CyteZo.BI.clsDigitaisHamster> templates)
        {
            // If an open form already has this form's Name, that form is brought forward and this
            // instance is disposed without being initialised or shown.
            foreach (Form frm in Application.OpenForms)
                if (frm.Name == Name)
                {
                    frm.BringToFront();
                    Dispose();
                    return;
                }

            InitializeComponent();
            // The list has to be assigned before CarregarCombo, because setting SelectedIndex
            // there raises SelectedIndexChanged, which runs CarregarBio against this list.
            this.digitais = templates;
            this.CarregarCombo();
            usuHamster = new BI.UsuarioBIO();
            m_NBioAPI = new NITGEN.SDK.NBioBSP.NBioAPI();
            m_hNewFIR = new NITGEN.SDK.NBioBSP.NBioAPI.Type.HFIR();
            m_Export = new NITGEN.SDK.NBioBSP.NBioAPI.Export(m_NBioAPI);
            Utils.traduzir().NomearControlesTab(groupPanel10);
            Utils.traduzir().NomearControlesTab(groupPanel11);
            Utils.traduzir().NomearControlesTab(groupPanel3);
            Utils.traduzir().NomearControlesTab(grpNitgem1);
            Utils.traduzir().NomearControlesTab(grpNitgem2);
            Utils.traduzir().NomearControlesTab(this);
            this.operacao = new BI.Operacao();
            this.Icon = null;
            this.CarregarBio();
            // The constructor blocks here until the dialog closes, so the caller can read Operacao
            // and its list as soon as the constructor returns.
            this.ShowDialog();
        }

        /// <summary>
        /// Adds one entry per reader whose initialisation returns true; if neither one initialises,
        /// the combo stays empty and no panel is shown.
        /// </summary>
        private void CarregarCombo()
        {
            if (Utils.InicializarNitgen())
            {
                cboLeitores.Items.Add("LEITOR HAMSTER");
            }

            if (CyteZo.BI.Cama.InicializarCama())
            {
                cboLeitores.Items.Add("LEITOR USB LC");
            }

            if (cboLeitores.Items.Count > 0)
            {
                // Selecting the first entry raises SelectedIndexChanged, which shows that reader's
                // panels and sets the buttons through CarregarBio.
                cboLeitores.SelectedIndex = 0;
            }
        }

        public frmDigitaisHamster(List<CyteZo.BI.clsDigitaisHamster> templates, bool enviaDigitais)
        {
            foreach (Form frm in Application.OpenForms)
                if (frm.Name == Name)
                {
                    frm.BringToFront();
                    Dispose();
                    return;
                }

            InitializeComponent();
            this.digitais = templates;
            this.CarregarCombo();
            // Assigned after CarregarCombo; this is safe because nothing that CarregarCombo
            // triggers reads this flag.
            this.enviaDigitais = enviaDigitais;


            usuHamster = new BI.UsuarioBIO();
            m_NBioAPI = new NITGEN.SDK.NBioBSP.NBioAPI();
            m_hNewFIR = new NITGEN.SDK.NBioBSP.NBioAPI.Type.HFIR();
            m_Export = new NITGEN.SDK.NBioBSP.NBioAPI.Export(m_NBioAPI);
            Utils.traduzir().NomearControlesTab(groupPanel10);
            Utils.traduzir().NomearControlesTab(groupPanel11);
            Utils.traduzir().NomearControlesTab(groupPanel3);
            Utils.traduzir().NomearControlesTab(grpNitgem1);
            Utils.traduzir().NomearControlesTab(grpNitgem2);
            Utils.traduzir().NomearControlesTab(this);
            this.operacao = new BI.Operacao();
            this.Icon = null;
            this.CarregarBio();
            this.ShowDialog();
        }

        /// <summary>
        /// Captures one finger twice on the NBioBSP reader, shows both images and a quality label,
        /// checks that the two samples match, and returns the merged template as a lowercase hex
        /// string. The ref arrays receive the raw grey images.
        /// </summary>
        public string CapturarTemplateHamster(ref byte[] imagemSample1, ref byte[] imagemSample2, int digital)
        {
            UInt32 ret;
            bool matched = false;
            int height = 0;
            int width = 0;
            NBioAPI.Export.EXPORT_DATA templateData;
            NBioAPI.Export.EXPORT_AUDIT_DATA audit_data = new NITGEN.SDK.NBioBSP.NBioAPI.Export.EXPORT_AUDIT_DATA();
            NBioAPI.Type.HFIR hCapturedFIR = null;
            NBioAPI.Type.HFIR hCapturedFIR1 = null;
            NBioAPI.Type.HFIR hTemplateFIR = null;
            NBioAPI.Type.HFIR hLocalFIR = new NBioAPI.Type.HFIR();
            NBioAPI.Type.HFIR hLocalFIR1 = new NBioAPI.Type.HFIR();
            try
            {
                m_WinOption = new NITGEN.SDK.NBioBSP.NBioAPI.Type.WINDOW_OPTION();
                ret = 0;
                matched = false;

                height = 0;
                width = 0;

                // Closing before opening makes every call start on a freshly opened device, even
                // if an earlier call threw before reaching its own CloseDevice.
                m_NBioAPI.CloseDevice(NBioAPI.Type.DEVICE_ID.AUTO);
                m_NBioAPI.OpenDevice(NBioAPI.Type.DEVICE_ID.AUTO);

                NBioAPI.Type.WINDOW_OPTION win_option1 = new NITGEN.SDK.NBioBSP.NBioAPI.Type.WINDOW_OPTION();
                win_option1.WindowStyle = (uint)NBioAPI.Type.WINDOW_STYLE.INVISIBLE;

                // Blocks on a prompt for finger number `digital` (resource string 39 with |1
                // replaced) before the first capture starts.
                Msg.MessageBoxExTop.MessageTop.Show(Utils.traduzir().ResolveResString(39).Replace("|1", digital.ToString()), Utils.traduzir().ResolveResString(40), Msg.MessageBoxExTop.MessageTop.Tipo.OK, this);

                this.Refresh();

                // The first sample is captured for AUDIT with a 3000 ms timeout, and hLocalFIR
                // receives the audit data that is turned into the image shown below.
                ret = m_NBioAPI.Capture(NBioAPI.Type.FIR_PURPOSE.AUDIT, out hCapturedFIR, 3000, hLocalFIR, win_option1);

                NBioAPI.Type.INPUT_FIR inputFIR = new NITGEN.SDK.NBioBSP.NBioAPI.Type.INPUT_FIR();
                NBioAPI.Type.INPUT_FIR inputFIR1 = new NITGEN.SDK.NBioBSP.NBioAPI.Type.INPUT_FIR();
                NBioAPI.Type.QUALITY_INFO_0 quality_0 = new NITGEN.SDK.NBioBSP.NBioAPI.Type.QUALITY_INFO_0();

                if (ret != NBioAPI.Error.NONE)
                {
                    throw new Exception(Utils.traduzir().ResolveResString(41).Replace("|1", digital.ToString()));
                }

                else
                {
                    // The image is only displayed when the conversion succeeds; a failure here is
                    // not an error, and capture continues without a picture.
                    ret = m_Export.NBioBSPToImage(hLocalFIR, out audit_data);
                    if (ret == NBioAPI.Error.NONE)
                    {
                        imagemSample1 = audit_data.AuditData[0].Image[0].Data;
                        height = (int)audit_data.ImageHeight;
                        width = (int)audit_data.ImageWidth;
                        if (digital == 1)
                        {
                            picDigital1.Image = GrayBMP(imagemSample1, width, height);
                        }
                        else
                        {
                            picDigital1_2.Image = GrayBMP(imagemSample1, width, height);
                        }
                    }
                    this.Refresh();
                    // The second sample is captured for VERIFY with a longer 5000 ms timeout and
                    // fills the second picture box of this finger.
                    ret = m_NBioAPI.Capture(NBioAPI.Type.FIR_PURPOSE.VERIFY, out hCapturedFIR1, 5000, hLocalFIR1, win_option1);

                    if (ret != NBioAPI.Error.NONE)
                    {
                        throw new Exception(Utils.traduzir().ResolveResString(42).Replace("|1", digital.ToString())); 
                    }
                    else
                    {
                        ret = m_Export.NBioBSPToImage(hLocalFIR1, out audit_data);
                        if (ret == NBioAPI.Error.NONE)
                        {
                            imagemSample2 = audit_data.AuditData[0].Image[0].Data;
                            height = (int)audit_data.ImageHeight;
                            width = (int)audit_data.ImageWidth;
                            if (digital == 1)
                            {
                                picDigital2.Image = GrayBMP(imagemSample2, width, height);
                            }
                            else
                            {
                                picDigital2_2.Image = GrayBMP(imagemSample2, width, height);
                            }
                        }

                        // Only the matched flag is checked; if the two samples do not match, an
                        // exception is thrown and no template is produced.
                        ret = m_NBioAPI.VerifyMatch(hCapturedFIR, hCapturedFIR1, out matched, null);

                        if (matched == false)
                        {
                            throw new Exception(Utils.traduzir().ResolveResString(43));
                        }
                        else
                        {
                            // Merges the two captures into a single template FIR, which is used
                            // both for the quality query and for the export.
                            ret = m_NBioAPI.CreateTemplate(hCapturedFIR, hCapturedFIR1, out hTemplateFIR, null);

                            inputFIR1.Form = NBioAPI.Type.INPUT_FIR_FORM.FIR_HANDLE;
                            inputFIR1.InputFIR.FIRinBSP = hTemplateFIR;
                            inputFIR.Form = NBioAPI.Type.INPUT_FIR_FORM.FIR_HANDLE;
                            inputFIR.InputFIR.FIRinBSP = hLocalFIR;
                            m_NBioAPI.GetQualityInfo(inputFIR1, inputFIR, out quality_0);

                            // Scans 2 fingers by 11 samples; each non-zero quality overwrites the
                            // label, so the text shown comes from the last non-zero entry in
                            // finger-major order.
                            for (int nFingerNumber = 0; nFingerNumber < 2; ++nFingerNumber)
                            {
                                for (int nSampleNumber = 0; nSampleNumber < 11; ++nSampleNumber)
                                {
                                    if (quality_0.Quality[nSampleNumber, nFingerNumber] != 0)
                                    {
                                        if (digital == 1)
                                        {
                                            labelImgQuality11.Text = Qualidade(quality_0.Quality[nSampleNumber, nFingerNumber]);
                                        }
                                        else
                                        {
                                            labelImgQuality21.Text = Qualidade(quality_0.Quality[nSampleNumber, nFingerNumber]);
                                        }
                                    }
                                }
                            }

                            // The device is closed on the success path only, before the export;
                            // the next call reopens it anyway.
                            m_NBioAPI.CloseDevice(NBioAPI.Type.DEVICE_ID.AUTO);

                            ret = m_Export.NBioBSPToFDx(hTemplateFIR, out templateData, NITGEN.SDK.NBioBSP.NBioAPI.Type.MINCONV_DATA_TYPE.MINCONV_TYPE_FIM01_HV);
                            if (ret != NBioAPI.Error.NONE)
                            {
                                throw new Exception(Utils.traduzir().ResolveResString(44));
                            }

                            System.Text.StringBuilder sbTemplate1 = new System.Text.StringBuilder();
                            // Each template byte becomes two lowercase hex digits; for example,
                            // 0x0A gives "a", which is padded to "0a", so the string is twice the
                            // byte length.
                            foreach (byte b in templateData.FingerData[0].Template[0].Data)
                            {
                                sbTemplate1.Append(b.ToString("x").PadLeft(2, '0'));
                            }

                            return sbTemplate1.ToString();
                        }

                    }
                }
            }
            catch (NullReferenceException ex)
            {
                // Both handlers rethrow a new Exception carrying only the message, so its Source
                // comes from this code's assembly and not from the SDK. btoCapturar_Click relies
                // on that when it tests Source.
                throw new Exception(ex.Message);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                if (hCapturedFIR != null) hCapturedFIR.Dispose();
                if (hCapturedFIR1 != null) hCapturedFIR1.Dispose();
                if (hTemplateFIR != null) hTemplateFIR.Dispose();
                hLocalFIR.Dispose();
                hLocalFIR1.Dispose();
            }
        }

        /// <summary>
        /// Maps an SDK quality value to a translated label; BAD and POOR share one text, and any
        /// value that is not listed gets resource 50.
        /// </summary>
        private string Qualidade(NITGEN.SDK.NBioBSP.NBioAPI.Type.QUALITY qualidade)
        {
            switch (qualidade)
            {
                case NITGEN.SDK.NBioBSP.NBioAPI.Type.QUALITY.BAD:
                case NITGEN.SDK.NBioBSP.NBioAPI.Type.QUALITY.POOR:
                    return Utils.traduzir().ResolveResString(45);
                case NITGEN.SDK.NBioBSP.NBioAPI.Type.QUALITY.NORMAL:
                    return Utils.traduzir().ResolveResString(46);
                case NITGEN.SDK.NBioBSP.NBioAPI.Type.QUALITY.GOOD:
                    return  Utils.traduzir().ResolveResString(48);
                case NITGEN.SDK.NBioBSP.NBioAPI.Type.QUALITY.EXCELLENT:
                    return Utils.traduzir().ResolveResString(49);
                default:
                    return Utils.traduzir().ResolveResString(50);
            }
        }

        /// <summary>
        /// Treats bt as row-major 8-bit grey pixels: pixel (x=1, y=2) in a 4-pixel-wide image is
        /// read from index 1 + 2*4 = 9. bt must hold at least width*height bytes.
        /// </summary>
        public System.Drawing.Bitmap GrayBMP(byte[] bt, int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height);

            for (int i = 0; i < height; ++i)
            {
                for (int j = 0; j < width; ++j)
                {
                    int bConv = bt[j + i * width];

                    // Copying the same byte into R, G and B gives an opaque grey pixel; SetPixel
                    // is called once for every pixel.
                    bmp.SetPixel(j, i, System.Drawing.Color.FromArgb(bConv, bConv, bConv));
                }
            }

            return bmp;
        }

        /// <summary>
        /// Writes the live capture quality to the finger-1 quality label and marshals the update
        /// onto the UI thread when it is called from another thread.
        /// </summary>
        public uint MyCaptureCallback(ref NBioAPI.Type.WINDOW_CALLBACK_PARAM_0 cbParam0, IntPtr userParam)
        {
            NBioAPI.Type.WINDOW_CALLBACK_PARAM_EX paramEx;
            paramEx = (NBioAPI.Type.WINDOW_CALLBACK_PARAM_EX)(Marshal.PtrToStructure(cbParam0.ParamEx, typeof(NBioAPI.Type.WINDOW_CALLBACK_PARAM_EX)));

            string szQuality = cbParam0.Quality.ToString();

            if (labelImgQuality11.InvokeRequired)
                labelImgQuality11.Invoke(new MethodInvoker(() => labelImgQuality11.Text = szQuality));
            else
                labelImgQuality11.Text = szQuality;
            return NBioAPI.Error.NONE;
        }

        private void btoCapturar_Click(object sender, EventArgs e)
        {
            try
            {
                // Any other combo text, including no selection, takes the Cama path.
                if (cboLeitores.Text == "LEITOR HAMSTER")
                {
                    this.CapturarNitgen();
                    // After a successful NBioBSP capture, templates of Tipo 1 entries are blanked,
                    // so only the reader just used keeps stored templates; the Cama branch does
                    // the reverse with Tipo 0.
                    this.LimparDigitaisAntigas(1);
                }
                else
                {
                    this.CapturarLC();
                    this.LimparDigitaisAntigas(0);
                }
            }
            catch (AccessViolationException)
            {
                CancelarOperacoes();
                btoSair.Enabled = true;
                btoCapturar.Enabled = true;
                Msg.MessageBoxExTop.MessageTop.Show(Utils.traduzir().ResolveResString(52), Utils.traduzir().ResolveResString(51), Msg.MessageBoxExTop.MessageTop.Tipo.OK, this);
            }
            catch (Exception ex)
            {
                // Any other failure clears all three Operacao flags, so the caller neither saves
                // nor sends.
                CancelarOperacoes();
                // Exceptions rethrown by this form's capture code have their message shown and the
                // NBioBSP images and labels reset; any other source gets the generic resource 52
                // text.
                if (ex.Source.Contains("Top"))
                {
                    Msg.MessageBoxExTop.MessageTop.Show(ex.Message, Utils.traduzir().ResolveResString(51), Msg.MessageBoxExTop.MessageTop.Tipo.OK, this);
                    picDigital1.Image = new PictureBox().Image;
                    picDigital2.Image = new PictureBox().Image;
                    picDigital1_2.Image = new PictureBox().Image;
                    picDigital2_2.Image = new PictureBox().Image;
                    labelImgQuality11.Text = "";
                    labelImgQuality21.Text = "";
                    btoSair.Enabled = true;
                }
                else
                {
                    Msg.MessageBoxExTop.MessageTop.Show(Utils.traduzir().ResolveResString(52), Utils.traduzir().ResolveResString(51), Msg.MessageBoxExTop.MessageTop.Tipo.OK, this);
                }
            }

        }

        /// <summary>
        /// Entries stay in the list; only those of the given type whose Template1 is non-empty get
        /// both templates blanked.
        /// </summary>
        private void LimparDigitaisAntigas(int TipoBio)
        {
            for (int i = 0; i < digitais.Count; i++)
            {
                if (digitais[i].Template1 != "" && digitais[i].Tipo == TipoBio)
                {
                    digitais[i].Template1 = "";
                    digitais[i].Template2 = "";
                }
            }
        }

        private void CapturarLC()
        {
            // Recovers from a failed sample on the previous click by clearing the pictures of the
            // finger that was being captured then.
            if (ERRO)
            {
                if (dedocapturado == 1)
                {
                    this.LimparLC1();
                }
                else
                {
                    this.LimparLC2();
                }

                ERRO = false;
            }

            btoCapturar.Enabled = false;
            CyteZo.BI.Cama Digital = new CyteZo.BI.Cama();
            Digital.IniciarGravacao();
            // The short-circuit skips finger 1 when dedocapturado is already 2. For example,
            // finger 1 succeeds and finger 2 fails; the next click clears finger 2's pictures and
            // captures only finger 2.
            if (dedocapturado == 2 || this.CapturarTemplate(Digital, dedocapturado))
            {
                dedocapturado = 2;
                // The sample counter is reset so that finger 2 again needs three samples on the
                // same Cama object.
                Digital.nEnrollCount = 0;
                if (this.CapturarTemplate(Digital, dedocapturado))
                {
                    btoCapturar.Enabled = true;
                    // Resetting to 1 means a later capture starts again from finger 1.
                    dedocapturado = 1;
                    operacao.Salvar = true;
                    if (enviaDigitais)
                    {
                        if (Msg.MessageBoxExTop.MessageTop.Show(Utils.traduzir().ResolveResString(100), Utils.traduzir().ResolveResString(101), Msg.MessageBoxExTop.MessageTop.Tipo.SimEntao, this) == Msg.MessageBoxExTop.MessageTop.Resultados.Sim)
                        {
                            operacao.Enviar = true;
                            this.Close();
                        }
                        else
                        {
                            btoSair.Enabled = true;
                            btoExcluir.Enabled = true;
                            btoCapturar.Enabled = false;
                        }
                    }
                    else
                    {
                        Msg.MessageBoxExTop.MessageTop.Show(Utils.traduzir().ResolveResString(105), Utils.traduzir().ResolveResString(101), Msg.MessageBoxExTop.MessageTop.Tipo.OK, this);
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Collects three samples of one finger on the Cama reader and stores the serialized
        /// template in the first Tipo 1 entry, creating and adding that entry if it is missing.
        /// Returns false on the first rejected sample.
        /// </summary>
        private bool CapturarTemplate(CyteZo.BI.Cama LC, int digital)
        {
            string retorno = "";
            string templateserializado = "";
            Msg.MessageBoxExTop.MessageTop.Show(Utils.traduzir().ResolveResString(39).Replace("|1", digital.ToString()), Utils.traduzir().ResolveResString(40), Msg.MessageBoxExTop.MessageTop.Tipo.OK, this);
            this.AtualizaMSGLC(dedocapturado, Utils.traduzir().ResolveResString(39).Replace("|1", digital.ToString()));
            CyteZo.BI.clsDigitaisHamster bio = digitais.Find(delegate(CyteZo.BI.clsDigitaisHamster item)
            {
                return (item.Tipo == 1);
            });

            if (bio == null)
            {
                bio = new CyteZo.BI.clsDigitaisHamster();
                bio.Tipo = 1;
                digitais.Add(bio);
            }

            // The loop also ends when the static Cama.Finalizado is set, for example by Sair or by
            // closing the form; the method then returns false without writing the template.
            while (LC.nEnrollCount < 3 && CyteZo.BI.Cama.Finalizado == false)
            {
                // DoEvents keeps the dialog responsive while it waits for the reader; buttons that
                // are still enabled can therefore run during the loop.
                System.Windows.Forms.Application.DoEvents();
                // Picks the picture box from the current nEnrollCount (0 to 2) and hands it to the
                // reader.
                this.InserirImagem(LC, digital);
                

                if (LC.buscarBiometria(ref retorno, ref templateserializado))
                {
                    this.AtualizaMSGLC(digital, retorno);
                    LC.Aguardar();
                    this.AtualizaMSGLC(digital, "Insira o mesmo dedo");
                    // SalvarImagem chooses its box by nEnrollCount values 1 to 3, one higher than
                    // InserirImagem, so this OK mark lands on the sample just taken only once the
                    // count has moved on by one.
                    this.SalvarImagem(LC, digital, Properties.Resources.BioOk);
                    System.Windows.Forms.Application.DoEvents();
                }
                else
                {
                    CyteZo.BI.Cama.Cancelar();
                    // The counter is raised before SalvarImagem, so a failure at count 0 puts the
                    // error image on sample 1's box.
                    LC.nEnrollCount++;
                    this.SalvarImagem(LC, digital, Properties.Resources.BioERRO);
                    // ERRO together with the unchanged dedocapturado makes the next CapturarLC
                    // clear this finger's pictures and retry it.
                    ERRO = true;
                    btoCapturar.Enabled = true;
                    System.Windows.Forms.Application.DoEvents();
                    this.AtualizaMSGLC(digital, retorno);
                    return false;
                }
            }

            if (LC.nEnrollCount < 3)
            {
                return false;
            }

            if (digital == 1)
            {
                // The serialized template is stored behind a fixed "00001000" prefix; finger 1
                // goes to Template1 and finger 2 to Template2.
                bio.Template1 = "00001000" + templateserializado;
            }
            else
            {
                bio.Template2 = "00001000" + templateserializado;
            }

            this.AtualizaMSGLC(digital, "Digital capturada com sucesso");
            return true;
        }

        private void AtualizaMSGLC(int digital, string mensagem)
        {
            if (digital == 1)
            {
                lblmsg1.Text = mensagem;
            }
            else
            {
                lblmsg2.Text = mensagem;
            }
        }

        /// <summary>
        /// Counts 0, 1 and 2 map to sample boxes 1, 2 and 3 of the chosen finger; any other count
        /// does nothing.
        /// </summary>
        private void InserirImagem(CyteZo.BI.Cama LC, int digital)
        {
            switch (LC.nEnrollCount)
            {
                case 0:
                    LC.InserirImagem(digital == 1 ? picDig1Amostra1Sucesso : picDig2Amostra1Sucesso);
                    break;

                case 1:
                    LC.InserirImagem(digital == 1 ? picDig1Amostra2Sucesso : picDig2Amostra2Sucesso);
                    break;

                case 2:
                    LC.InserirImagem(digital == 1 ? picDig1Amostra3Sucesso : picDig2Amostra3Sucesso);
                    break;
            }
        }

        /// <summary>
        /// Counts 1, 2 and 3 map to sample boxes 1, 2 and 3; count 0 or values above 3 set no
        /// image.
        /// </summary>
        private void SalvarImagem(CyteZo.BI.Cama LC, int digital, Image img)
        {
            switch (LC.nEnrollCount)
            {
                case 1:
                    if (digital == 1)
                        picDig1Amostra1Sucesso.Image = img;
                    else
                        picDig2Amostra1Sucesso.Image = img;
                    break;

                case 2:
                    if (digital == 1)
                        picDig1Amostra2Sucesso.Image = img;
                    else
                        picDig2Amostra2Sucesso.Image = img;
                    break;

                case 3:
                    if (digital == 1)
                        picDig1Amostra3Sucesso.Image = img;
                    else
                        picDig2Amostra3Sucesso.Image = img;
                    break;
            }
        }

        /// <summary>
        /// Sair and Excluir are disabled for the whole capture; if finger 2 throws, the entry is
        /// never added, because Add runs only after both templates exist.
        /// </summary>
        private void CapturarNitgen()
        {
            BI.clsDigitaisHamster bio = new CyteZo.BI.clsDigitaisHamster();

            btoSair.Enabled = false;
            btoExcluir.Enabled = false;
            byte[] imagemSample1 = null;
            byte[] imagemSample2 = null;

            bio.Template1 = this.CapturarTemplateHamster(ref imagemSample1, ref imagemSample2, 1);

            imagemSample1 = null;
            imagemSample2 = null;

            bio.Template2 = this.CapturarTemplateHamster(ref imagemSample1, ref imagemSample2, 2);

            bio.Tipo = 0;

            operacao.Salvar = true;

            // A new Tipo 0 entry is always appended; any earlier Tipo 1 templates are blanked
            // afterwards by the caller of this method.
            digitais.Add(bio);

            if (enviaDigitais)
            {
                if (Msg.MessageBoxExTop.MessageTop.Show(Utils.traduzir().ResolveResString(100), Utils.traduzir().ResolveResString(101), Msg.MessageBoxExTop.MessageTop.Tipo.SimEntao, this) == Msg.MessageBoxExTop.MessageTop.Resultados.Sim)
                {
                    operacao.Enviar = true;
                    this.Close();
                }
                else
                {
                    // Declining to send leaves the captured data saved and allows only delete or
                    // exit.
                    btoSair.Enabled = true;
                    btoExcluir.Enabled = true;
                    btoCapturar.Enabled = false;
                }
            }
            else
            {
                Msg.MessageBoxExTop.MessageTop.Show(Utils.traduzir().ResolveResString(105), Utils.traduzir().ResolveResString(101), Msg.MessageBoxExTop.MessageTop.Tipo.OK, this);
                this.Close();
            }
        }

        private void CancelarOperacoes()
        {
            operacao.Enviar = false;
            operacao.Salvar = false;
            operacao.Excluir = false;
        }

        /// <summary>
        /// Enables Excluir and disables Capturar when the list already holds an entry with a stored
        /// template for the selected reader type (Tipo 0 for NBioBSP, Tipo 1 for Cama); otherwise it does the
        /// reverse and clears the NBioBSP images.
        /// </summary>
        private void CarregarBio()
        {
            try
            {
                if (digitais.Find(delegate(CyteZo.BI.clsDigitaisHamster item)
                {
                    return (cboLeitores.Text == "LEITOR HAMSTER" ? item.Tipo == 0 : item.Tipo == 1) && !string.IsNullOrEmpty(item.Template1);
                }) != null)
                {
                    btoSair.Enabled = true;
                    btoExcluir.Enabled = true;
                    btoCapturar.Enabled = false;
                }
                else
                {
                    btoSair.Enabled = true;
                    btoExcluir.Enabled = false;
                    btoCapturar.Enabled = true;

                    picDigital1.Image = null;
                    picDigital1_2.Image = null;
                    picDigital2.Image = null;
                    picDigital2_2.Image = null;
                }
            }
            catch (Exception ex)
            {
                Msg.MessageBoxExTop.MessageTop.Show(ex.Message, Utils.traduzir().ResolveResString(53), Msg.MessageBoxExTop.MessageTop.Tipo.OK, this);
            }
        }

        private void LimparLC1()
        {
            picDig1Amostra1Sucesso.Image = null;
            picDig1Amostra2Sucesso.Image = null;
            picDig1Amostra3Sucesso.Image = null;
        }

        private void LimparLC2()
        {
            picDig2Amostra1Sucesso.Image = null;
            picDig2Amostra2Sucesso.Image = null;
            picDig2Amostra3Sucesso.Image = null;
        }

        /// <summary>
        /// Needs an entry of the selected type in the list; the button is enabled only after
        /// CarregarBio found one or after a capture added one.
        /// </summary>
        private void btoExcluir_Click(object sender, EventArgs e)
        {
            operacao.Excluir = true;
            System.Windows.Forms.Application.DoEvents();
            btoSair.Enabled = true;
            btoExcluir.Enabled = false;
            btoCapturar.Enabled = true;

            CyteZo.BI.clsDigitaisHamster digital = null;

            if (cboLeitores.Text == "LEITOR HAMSTER")
            {
                digital = digitais.Find(delegate(CyteZo.BI.clsDigitaisHamster itemFind)
                {
                    return (itemFind.Tipo == 0);
                });
            }
            else
            {
                digital = digitais.Find(delegate(CyteZo.BI.clsDigitaisHamster itemFind)
                {
                    return (itemFind.Tipo == 1);
                });
            }
            // The entry is flagged and blanked but stays in the list, so the caller can act on
            // ExcluiBiometria.
            digital.ExcluiBiometria = true;
            digital.Template1 = "";
            digital.Template2 = "";
            picDigital1.Image = null;
            picDigital1_2.Image = null;
            picDigital2.Image = null;
            picDigital2_2.Image = null;
            labelImgQuality11.Text = "";
            labelImgQuality21.Text = "";
            lblmsg1.Text = "";
            lblmsg2.Text = "";
            this.LimparLC1();
            this.LimparLC2();
            // The next Cama capture starts again from finger 1.
            dedocapturado = 1;
        }

        private void btoSair_Click(object sender, EventArgs e)
        {
            // Setting the shared static flag also stops any Cama sample loop that is still running
            // in CapturarTemplate.
            CyteZo.BI.Cama.Finalizado = true;
            CyteZo.BI.Cama.Finalizar();
            this.Dispose();
        }

        private void frmDigitaisHamster_FormClosing(object sender, FormClosingEventArgs e)
        {
            usuHamster = null;
            // Releases the SDK objects, then marks the Cama reader finished, as Sair does.
            m_NBioAPI.Dispose();
            m_NBioAPI = null;
            m_hNewFIR.Dispose();
            m_hNewFIR = null;
            m_Export = null;
            m_WinOption = null;
            CyteZo.BI.Cama.Finalizado = true;
            CyteZo.BI.Cama.Finalizar();
        }

        /// <summary>
        /// A minimised dialog is restored whenever it is activated.
        /// </summary>
        private void frmDigitaisHamster_Activated(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Shows the NBioBSP or the Cama panels for the selected reader text and recomputes the
        /// button states for that reader's entry.
        /// </summary>
        private void cboLeitores_SelectedIndexChanged(object sender, EventArgs e)
        {
            grpNitgem1.Visible = cboLeitores.Text== "LEITOR HAMSTER";
            grpNitgem2.Visible = cboLeitores.Text == "LEITOR HAMSTER";
            grpLC1.Visible = cboLeitores.Text== "LEITOR USB LC";
            grpLC2.Visible = cboLeitores.Text == "LEITOR USB LC";
            CarregarBio();
        }
    }
}

/*
 * Holds the runtime state of one Inner device on top of the Inners base: its current and previous
 * state, timers, counters, cached firmware and device-information results, the online ticket and
 * the people list. Nearly every member is a plain field-backed or auto property, so a value
 * changes only when a caller assigns it, and nothing here validates or synchronizes access.
 * Catraca and TempoMundancaOnOff are read-only constants. ExisteConectado is static, so one value
 * is shared by every Inner. ToString combines base-class fields with Catraca into a one-line
 * summary.
 */
using System;
using System.Collections.Generic;
using PriraRix.Entity;
using PriraRix.Negocios;
using PriraRix.Negocios.OnLine;

namespace EasyInnerSDK.Entity
{
    public class Inner : Inners
    {
        #region Atributos

        /// <summary>
        /// A constant, so the Catraca property returns true for every instance and cannot be
        /// changed.
        /// </summary>
        private const bool catraca = true;
        /// <summary>
        /// Exposed read-only through TempoMundancaOnOff, so the value 6 is fixed at compile time.
        /// </summary>
        private const int _TempoMundancaOnOff = 6;

        /// <summary>
        /// The current and previous states are separate fields with no coupling: setting
        /// EstadoAtual does not copy the old value into EstadoAterior, so a caller tracking
        /// transitions has to assign EstadoAterior itself.
        /// </summary>
        private Enumeradores.EstadosInner _estadoAtual;
        /// <summary>
        /// Starts as Desabilitar until LiberacaoManual is assigned.
        /// </summary>
        private Enumeradores.LiberacaoManual _LiberacaoManual = Enumeradores.LiberacaoManual.Desabilitar;
        private Enumeradores.EstadosInner _estadoAterior;
        /// <summary>
        /// TempoColeta and TempoMensagem get no initial value, so they read as DateTime.MinValue
        /// until set.
        /// </summary>
        private DateTime tempoColeta;
        private DateTime tempoMensagem;

        private bool innerAcesso;
        private bool atualizarDataHora = false;
        private int tamanhoLista;
        private int bilhetesParaColetar;
        private bool _urna;
        private bool _bioLight;
        /// <summary>
        /// These counters start at zero as default int values, and nothing in this class increments
        /// or resets them.
        /// </summary>
        private int _countFail;
        private DateTime _tempoAguarde;
        private bool _MonitoraGiroCatraca;
        /// <summary>
        /// Created empty so that PessoasInnerON returns a list rather than null, unless the setter
        /// replaces it with null.
        /// </summary>
        private List<clsPessoasInnerOn> pessoasInnerON = new List<clsPessoasInnerOn>();
        /// <summary>
        /// Static, so this is one flag for all Inner instances in the process, not one per device.
        /// </summary>
        private static bool _ExisteConectado = false;
        private bool _SincronizarLista;

        /// <summary>
        /// Null until ArrayPH is assigned.
        /// </summary>
        private PessoasHorarios[] arrayPH;
        private int _countReconexao;
        private int myVar;
        private int _countRepeatPingOnline;
        private bool _flagMensagemTemporizada;
        private DateTime _temporizadorErroComSerial;

        private int minuto;
        private int segundos = 0;

        /// <summary>
        /// Null until VersaoFirmware is set; EnviarDigitalOn reads VersaoFirmware.VersaoAlta, so
        /// this must be assigned before any fingerprint is sent for this device.
        /// </summary>
        private Firmware FW;
        /// <summary>
        /// The result holders, together with BilheteOnline, start as fresh objects so that readers
        /// get an instance before any device query fills them in.
        /// </summary>
        private RetornoVerificarFW retornoFW = new RetornoVerificarFW();
        private RetornoInformacoesInner retornoInfoInner = new RetornoInformacoesInner();
        private string modeloBio;

        private Bilhete bilheteOnline = new Bilhete();
        public DateTime TempoReconectar { get; set; }

        #endregion

        #region Métodos

        #region Propriedades Públicas

        public Enumeradores.EstadosInner EstadoAtual
        {
            get { return this._estadoAtual; }
            set { this._estadoAtual = value; }
        }

        public Enumeradores.EstadosInner EstadoAterior
        {
            get { return this._estadoAterior; }
            set { this._estadoAterior = value; }
        }
        public DateTime TempoColeta
        {
            get { return this.tempoColeta; }
            set { this.tempoColeta = value; }
        }
        public DateTime TempoMensagem
        {
            get { return this.tempoMensagem; }
            set { this.tempoMensagem = value; }
        }
        public bool Catraca
        {
            get { return catraca; }
        }
        public bool InnerAcesso
        {
            get { return this.innerAcesso; }
            set { this.innerAcesso = value; }
        }
        public int TamanhoLista
        {
            get { return this.tamanhoLista; }
            set { this.tamanhoLista = value; }
        }
        public int BilhetesParaColetar
        {
            get { return this.bilhetesParaColetar; }
            set { this.bilhetesParaColetar = value; }
        }
        public bool Urna
        {
            get { return this._urna; }
            set { this._urna = value; }
        }
        public bool BioLight
        {
            get { return this._bioLight; }
            set { this._bioLight = value; }
        }
        public int CountFail
        {
            get { return this._countFail; }
            set { this._countFail = value; }
        }
        public DateTime TempoAguarde
        {
            get { return this._tempoAguarde; }
            set { this._tempoAguarde = value; }
        }
        /// <summary>
        /// Has no setter and always returns the constant 6.
        /// </summary>
        public int TempoMundancaOnOff
        {
            get { return _TempoMundancaOnOff; }
        }
        public bool MonitoraGiroCatraca
        {
            get { return this._MonitoraGiroCatraca; }
            set { this._MonitoraGiroCatraca = value; }
        }
        public Enumeradores.LiberacaoManual LiberacaoManual
        {
            get { return this._LiberacaoManual; }
            set { this._LiberacaoManual = value; }
        }
        public bool AtualizarDataHora
        {
            get { return atualizarDataHora; }
            set { atualizarDataHora = value; }
        }
        public List<clsPessoasInnerOn> PessoasInnerON
        {
            get { return pessoasInnerON; }
            set { pessoasInnerON = value; }
        }
        public bool SincronizarLista
        {
            get { return _SincronizarLista; }
            set { _SincronizarLista = value; }
        }
        public PessoasHorarios[] ArrayPH
        {
            get { return arrayPH; }
            set { arrayPH = value; }
        }
        public int CountReconexao
        {
            get { return _countReconexao; }
            set { _countReconexao = value; }
        }
        /// <summary>
        /// A static accessor for the shared flag, so reads and writes affect every Inner.
        /// </summary>
        public static bool ExisteConectado
        {
            get { return Inner._ExisteConectado; }
            set { Inner._ExisteConectado = value; }
        }
        public int MyProperty
        {
            get { return myVar; }
            set { myVar = value; }
        }
        public int CountRepeatPingOnline
        {
            get { return _countRepeatPingOnline; }
            set { _countRepeatPingOnline = value; }
        }
        public bool FlagMensagemTemporizada
        {
            get { return _flagMensagemTemporizada; }
            set { _flagMensagemTemporizada = value; }
        }

        public DateTime TemporizadorErroComSerial
        {
            get
            {
                return _temporizadorErroComSerial;
            }

            set
            {
                _temporizadorErroComSerial = value;
            }
        }

        public int Minuto
        {
            get
            {
                return minuto;
            }

            set
            {
                minuto = value;
            }
        }

        public int Segundos
        {
            get { return segundos; }
            set { segundos = value; }
        }

        public Firmware VersaoFirmware
        {
            get { return FW; }
            set { FW = value; }
        }

        public RetornoVerificarFW RetornoFW
        {
            get { return retornoFW; }
            set { retornoFW = value; }
        }

        public RetornoInformacoesInner RetornoInfoInner
        {
            get { return retornoInfoInner; }
            set { retornoInfoInner = value; }
        }

        public string ModeloBio
        {
            get { return modeloBio; }
            set { modeloBio = value; }
        }

        public Bilhete BilheteOnline
        {
            get { return bilheteOnline; }
            set { bilheteOnline = value; }
        }

        public int Tentativas { get; set; }

        public int RetornoBioOn { get; set; }

        public string CartaoProcessado { get; set; }

        public Pessoas PessoaAcesso { get; set; }

        public PriraRix.Negocios.OnLine.InformacoesInner InfoInner { get; set; }

        #endregion

        /// <summary>
        /// Numero, Qtddigcartao and Biometrico come from the Inners base, and Catraca is always
        /// true; for Numero 1, Qtddigcartao 14 and Biometrico false the result is "Inner: 1 |
        /// Qtd.Dig: 14 | Catraca: True | BIO: False".
        /// </summary>
        public override string ToString()
        {
            return "Inner: " + this.Numero.ToString() + " | Qtd.Dig: " + this.Qtddigcartao.ToString() + " | Catraca: " + this.Catraca.ToString() + " | BIO: " + this.Biometrico.ToString();
        }

        #endregion
    }
}

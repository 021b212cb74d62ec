/*
 * Inner is the turnstile object that clsInnersAtivos.ListarAtivosBIO returns, one per biometric
 * row. On top of the inherited number, description and biometric fields, it carries the current
 * packet, a user list and the current command byte. It also has timing values, counters and flags
 * for ping, reconnection and timed messages. Apart from ToString it adds no behaviour; other code
 * reads and writes these properties. ExisteConectado is static, so one value is shared by every
 * Inner.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BrasaRa.DA;
using System.Windows.Forms;

namespace CyteZo.BI
{
    public class Inner : clsInnersAtivos
    {
        #region Campos 

        public byte[] Pacote {get; set; }
        public List<string> ListaUsuarios {get; set; }
        public byte comnandoAtual { get; set; }

        #region Propriedades

       
        private int _tempoColeta;
        private int _tempoPing;
        private int _tempoMensagem;
        private bool _urna;
        private bool _bioLight;
        /// <summary>
        /// Both ping counters start at zero for every new Inner.
        /// </summary>
        private int _countPingOnline = 0;
        private bool _MonitoraGiroCatraca;
        private bool atualizarDataHora;
        private bool _SincronizarLista;
        private bool innerAcesso;
        private int _countReconexao;
        /// <summary>
        /// Static, so this is one flag for the whole process, not one per turnstile. Setting it
        /// through any instance changes it for all.
        /// </summary>
        private static bool _ExisteConectado;
        private int _countPingFail = 0;
        private int myVar;
        private int _countRepeatPingOnline;
        private bool _flagMensagemTemporizada;
        private DateTime _teporizador;
        private DateTime _temporizadorErroComSerial;
        private int minuto;
        private int segundos;
        private byte versaoSuperiorFirmware;
        /// <summary>
        /// Constants, so Catraca always reports true and TempoMundancaOnOff always 6, and neither
        /// has a setter.
        /// </summary>
        private const bool _Catraca = true;
        private const int _TempoMundancaOnOff = 6;
        /// <summary>
        /// Declared as a byte, the same type as Utils.TECNOLOGIA_NITGEN and TECNOLOGIA_CAMA.
        /// TipoBiometria, loaded from the database, is an int instead.
        /// </summary>
        public byte TecnologiaBio { get;  set; }

        public int TempoColeta 
        {
            get { return _tempoColeta; }
            set { _tempoColeta = value; }
        }
        public int TempoPing 
        {
            get { return _tempoPing; }
            set { _tempoPing = value; }
        }
        public int TempoMensagem 
        {
            get { return _tempoMensagem; }
            set { _tempoMensagem = value; }
        }
        public bool Catraca { get { return _Catraca; } }
        public bool Urna 
        {
            get { return _urna; }
            set { _urna = value; }
        }
        public bool BioLight
        {
            get{return _bioLight;}
            set { _bioLight = value; }
        }
        public int CountPingOnline
        {
            get { return _countPingOnline; }
            set { _countPingOnline = value; }
        }
        public int TempoMundancaOnOff { get { return _TempoMundancaOnOff; } }             
        public bool MonitoraGiroCatraca 
        {
            get { return _MonitoraGiroCatraca; }
            set { _MonitoraGiroCatraca = value; }
        }
        public bool AtualizarDataHora
        {
            get { return atualizarDataHora; }
            set { atualizarDataHora = value; }
        }
        public bool SincronizarLista
        {
            get { return _SincronizarLista; }
            set { _SincronizarLista = value; }
        }
        public bool InnerAcesso
        {
            get { return innerAcesso; }
            set { innerAcesso = value; }
        }
        public int CountReconexao
        {
            get { return _countReconexao; }
            set { _countReconexao = value; }
        }
        public static bool ExisteConectado
        {
            get { return _ExisteConectado; }
            set { _ExisteConectado = value; }
        }
        public int CountPingFail
        {
            get { return _countPingFail; }
            set { _countPingFail = value; }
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
        public DateTime Temporizador
        {
            get { return _teporizador; }
            set { _teporizador = value; }
        }
        public DateTime TemporizadorErroComSerial
        {
            get { return _temporizadorErroComSerial; }
            set { _temporizadorErroComSerial = value; }
        }
        public int Minuto 
        {
            get { return minuto; }
            set { minuto = value; }
        }
        public int Segundos
        {
            get { return segundos; }
            set { segundos = value; }
        }
        public byte VersaoSuperiorFirmware
        {
            get { return versaoSuperiorFirmware; }
            set { versaoSuperiorFirmware = value; }
        }

        #endregion
        #endregion
        #region Métodos

        public override string ToString()
        {
            // Fetches text id 97 from a newly created translator and fills its placeholders. "|1"
            // gets Numero and "|2" gets Catraca, which is always "True". So for turnstile 5 every
            // "|1" becomes "5".
            return CyteZo.Utils.traduzir().ResolveResString(97).Replace("|1", this.Numero.ToString()).Replace("|2", this.Catraca.ToString());
        }
        


        #endregion
    }
}

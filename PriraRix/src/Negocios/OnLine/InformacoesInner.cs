using System;

namespace PriraRix.Negocios.OnLine
{
    /// <summary>
    /// Essa classe é utilizada para trafegar as informações montadas das InnerS para depois
    /// serem separadas e gravadas no Banco de Dados.
    /// </summary>
    public class InformacoesInner
    {
        int ni;
        int tr;
        int tc;
        int pc;
        int te;
        int tt;
        int sb;
        byte[] ipo;
        byte[] ipi;
        byte[] msk;
        byte[] prt;
        byte[] asp;
        byte[] gtw;

        public int NumEquipamento
        {
            get { return ni; }
            set { ni = value; }
        }

        public int TipoRS
        {
            get { return tr; }
            set { tr = value; }
        }
        
        public int TipoComunicacao
        {
            get { return tc; }
            set { tc = value; }
        }

        public int PadraoCartao
        {
            get { return pc; }
            set { pc = value; }
        }

        public int TipoEquipamento
        {
            get { return te; }
            set { te = value; }
        }

        public int TipoTeclado
        {
            get { return tt; }
            set { tt = value; }
        }

        public int SobreBuffer
        {
            get { return sb; }
            set { sb = value; }
        }

        public byte[] CodAsp
        {
            get { return asp; }
            set { asp = value; }
        }

        public String IPServidorMontado { get; set; }
        public String IPInnerMontado { get; set; }
        public String MascRedeMontado { get; set; }
        public String PortaServidorMontado { get; set; }
        public String GatewayMontado { get; set; }

        private byte[] IPServidor
        {
            get { return ipo; }
            set { ipo = value; }
        }

        private byte[] IPInner
        {
            get { return ipi; }
            set { ipi = value; }
        }

        private byte[] MascRede
        {
            get { return msk; }
            set { msk = value; }
        }

        private byte[] PortaServidor
        {
            get { return prt; }
            set { prt = value; }
        }

        private byte[] Gateway
        {
            get { return gtw; }
            set { gtw = value; }
        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="NumEquip">Numero da Inner</param>
        /// <param name="RS">RS485 - 0=RS485, 1=Parada, 2=Presença/Parada, 4=Passagem</param>
        /// <param name="TipoCom">Tipo Comunicação - 0=Ethernet, 1=Usb, 2=Serial</param>
        /// <param name="Padrao">De 0 a 3</param>
        /// <param name="TipoEquip">0=Pedestal1, 1=Pedestal2, 2=Pedestal3b, 3=Pedestal4, 4=CancelaCobalto, 5=CancelaCobaltoImpressora, 6=Torniquete, 7=TornCivilImpressora, 8=TornCivilPonteGuia, 9=Guarita2, 10=Guarita3, 11=Ecoteco</param>
        /// <param name="TipoTecla">0=24 ou mais, 1=8 teclas</param>
        /// <param name="Sobre">0=Utilizado somente para verificar se da problema nas marcações. 1=Padrao-Retira sobre do Buffer, 2=Não Retira</param>
        /// <param name="IPServ">IP Servidor</param>
        /// <param name="IPInn">IP Inner</param>
        /// <param name="Masc">Mascara de Rede</param>
        /// <param name="Porta">Porta do Servidor</param>
        /// <param name="Asp">ASP - 31 Caracteres / Gerado com Aplicativo 'Asp v3.exe'</param>
        /// <param name="Gate">Gateway</param>
        public InformacoesInner(int NumEquip, int RS, int TipoCom, int Padrao, int TipoEquip, int TipoTecla, int Sobre, byte[] IPServ, byte[] IPInn, byte[] Masc, byte[] Porta, byte[] Asp, byte[] Gate)
        {
            NumEquipamento = NumEquip;
            TipoRS = RS;
            TipoComunicacao = TipoCom;
            PadraoCartao = Padrao;
            TipoEquipamento = TipoEquip;
            TipoTeclado = TipoTecla;
            SobreBuffer = Sobre;
            IPServidor = IPServ;
            IPInner = IPInn;
            MascRede = Masc;
            PortaServidor = Porta;
            CodAsp = Asp;
            Gateway = Gate;
            setMontarInformacoesInner();
        }

        /// <summary>
        /// Montar as informações da Inner no formato (999.999.999.999) para Gravar no Banco de Dados.
        /// </summary>
        private void setMontarInformacoesInner()
        {
            IPServidorMontado = Utils.ByteArrayToString(IPServidor, 0, 4, ".");
            IPInnerMontado = Utils.ByteArrayToString(IPInner, 0, 4, ".");
            MascRedeMontado = Utils.ByteArrayToString(MascRede, 0, 4, ".");
            PortaServidorMontado = Utils.ByteArrayToString(PortaServidor, 0, 2, "");
            GatewayMontado = Utils.ByteArrayToString(Gateway, 0, 4, ".");
        }
    }
}

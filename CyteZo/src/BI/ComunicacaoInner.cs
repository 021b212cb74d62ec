/*
 * Wraps an InnerInterface from the Topdata library so that callers get synchronous answers from
 * its asynchronous events: a port is opened, commands are sent, and data is requested from one
 * device at a time. Each send or receive stores the target device number in numeroInner, clears
 * processado, then calls SendData or ReceiveData. AguardarProcesso then polls until an event
 * handler for that number sets processado and erro, or until a timeout passes. OnData leaves the
 * received bytes in the shared field pacote, and the receive methods copy them out. Because this
 * state sits in instance fields, one instance tracks one outstanding request at a time. The file
 * also decodes user lists from a device packet in ASCII or BCD form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Topdata.Inner.Interface;
using System.Threading;
using System.Windows.Forms;

namespace CyteZo.BI
{
    public class ComunicacaoInner
    {
        /// <summary>
        /// Set by the event handlers when the tracked device answers. AguardarProcesso polls this
        /// flag to stop waiting.
        /// </summary>
        private bool processado;
        /// <summary>
        /// Set to true by Nack, Timeout, Connected and Disconnected, and cleared by Ack and Data,
        /// so a wait counts as successful only when it ends on Ack or Data.
        /// </summary>
        private bool erro;

        /// <summary>
        /// Device whose events are acted on. Every send or receive overwrites it before contacting
        /// the device, so events from other devices are ignored or only logged.
        /// </summary>
        int numeroInner;
        public int NumeroInner
        {
            get { return numeroInner; }
            set { numeroInner = value; }
        }


        public bool PortaAberta { get; set; }

        InnerInterface eventos = new InnerInterface();

        /// <summary>
        /// Numbers of other devices that raised Connected. FecharPorta raises a disconnect for each
        /// of them, and a Disconnected event from one removes all its copies through RemoveAll.
        /// </summary>
        List<int> InnersForaDeUso = new List<int>();
        /// <summary>
        /// Last payload delivered by OnData for the tracked device. It starts empty, so the log
        /// lines that format it have an array to print.
        /// </summary>
        private byte[] pacote = new byte[0];

        /// <summary>
        /// Handlers are attached at construction, so events can be handled as soon as a port is
        /// opened. FinalizarEventos detaches them.
        /// </summary>
        public ComunicacaoInner()
        {
            IniciarEventos();
        }

        private void IniciarEventos()
        {
            //Iniciando os eventos do Inner
            eventos.OnAck += new EventHandler<Ack>(eventos_OnAck);
            eventos.OnConnected += new EventHandler<Connected>(eventos_OnConnected);
            eventos.OnData += new EventHandler<Data>(eventos_OnData);
            eventos.OnDisconnected += new EventHandler<Disconnected>(eventos_OnDisconnected);
            eventos.OnNack += new EventHandler<Nack>(eventos_OnNack);
            eventos.OnTicket += new EventHandler<Ticket>(eventos_OnTicket);
            eventos.OnTimeout += new EventHandler<TimeoutInner>(eventos_OnTimeout);
        }

        /// <summary>
        /// Every handler acts only for the tracked device number. The empty catch keeps exceptions
        /// from leaving the handler and reaching the code that raised the event.
        /// </summary>
        void eventos_OnNack(object sender, Nack e)
        {
            try
            {
                if (e.NumeroInner == numeroInner)
                {
                    processado = true;
                    erro = true;
                }
            }
            catch { }
        }

        void eventos_OnTimeout(object sender, TimeoutInner e)
        {
            try
            {
                if (e.NumeroInner == numeroInner)
                {
                    processado = true;
                    erro = true;
                    Console.WriteLine("Ocorreu Timeout");
                }
            }
            catch { }
        }

        /// <summary>
        /// Ticket events are subscribed to but not handled.
        /// </summary>
        void eventos_OnTicket(object sender, Ticket e)
        {
        }

        void eventos_OnDisconnected(object sender, Disconnected e)
        {
            try
            {
                if (e.NumeroInner == numeroInner)
                {
                    processado = true;
                    erro = true;

                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " Ocorreu eventos_OnDisconnected");
                }
                else
                {
                    // A disconnect from any other device takes it off the list, so FecharPorta
                    // does not raise its disconnect again.
                    InnersForaDeUso.RemoveAll(a => a == e.NumeroInner);
                }
            }
            catch { }
        }

        void eventos_OnData(object sender, Data e)
        {
            try
            {
                if (numeroInner == e.NumeroInner)
                {
                    processado = true;
                    erro = false;
                    // The payload is kept in the shared field so the receive methods can read it
                    // after AguardarProcesso returns.
                    pacote = e.Pacote;
                    Thread.Sleep(5);
                }
            }
            catch { }
        }

        void eventos_OnConnected(object sender, Connected e)
        {
            try
            {
                if (e.NumeroInner == numeroInner)
                {
                    // A Connected event for the tracked device ends a pending wait as a failure.
                    processado = true;
                    erro = true;
                }
                else
                {
                    InnersForaDeUso.Add(e.NumeroInner);
                }
            }
            catch { }
        }

        void eventos_OnAck(object sender, Ack e)
        {
            try
            {
                if (numeroInner == e.NumeroInner)
                {

                    processado = true;
                    erro = false;
                    Thread.Sleep(5);
                }
                else
                {
                    // Acks from other devices are only logged.
                    Console.WriteLine("Ack não tratado " + e.NumeroInner);
                }
            }
            catch { }
        }

        public bool AbrirPorta(int porta)
        {
            // Opening again while PortaAberta is true returns true without calling InitComm a
            // second time.
            if (PortaAberta)
                return PortaAberta;
            PortaAberta = eventos.InitComm(porta);
            return PortaAberta;
        }

        public bool FecharPorta()
        {
            try
            {
                if (PortaAberta)
                {
                    DispararDesconexao();

                    // PortaAberta becomes false only when FinishComm returns true.
                    PortaAberta = !eventos.FinishComm();
                }
            }
            catch { }
            // The result is true whether or not the port closed; PortaAberta shows the real state.
            return true;
        }

        private void DispararDesconexao()
        {
            try
            {
                eventos.RaiseDisconnected(numeroInner);
                DesconectaForaDeUso();
            }
            catch (Exception) { }
        }

        private void DesconectaForaDeUso()
        {
            try
            {
                foreach (int lInner in InnersForaDeUso)
                {
                    eventos.RaiseDisconnected(lInner);
                }
            }
            catch { }
        }

        /// <summary>
        /// Sends a command up to 21 times, because the post-increment check passes for tentativa 0
        /// through 19. It stops early on success, on an exception, or when Interromper is true at
        /// the top of a pass.
        /// </summary>
        public bool EnviarComando(Inner innerAtual, byte comando, byte[] pacote, ref bool Interromper)
        {
            byte cmdAserEnviado = comando;
            int tentativa = 0;
            numeroInner = innerAtual.Numero;
            bool retorno = false;
            processado = false;
            do
            {
                if (Interromper)
                    break;
                try
                {
                    processado = false;
                    // Here pacote is the parameter, not the field, and it is passed by ref, so the
                    // log line below prints whatever SendData left in it.
                    retorno = eventos.SendData(innerAtual.Numero, cmdAserEnviado, ref pacote);
                    if (retorno)
                    {
                        // Interromper is passed by value, so a change made while waiting is seen
                        // only at the top of the next attempt.
                        retorno = AguardarProcesso(Interromper, 5000);
                        if (!retorno)
                        {
                            Thread.Sleep(200);
                            Application.DoEvents();
                            Console.WriteLine(retorno + " {0} Enviando biomeria {1}",
                            DateTime.Now.ToString("HH:mm:ss fff"), BitConverter.ToString(pacote));
                        }
                    }
                }
                catch
                {
                    break;
                }
                if (retorno)
                    break;
            } while (tentativa++ < 20);
            return retorno;

        }

        /// <summary>
        /// Polls every 10 ms and pumps the Windows Forms message loop between checks. It stops when
        /// processado is set, when Interromper is true, or when aguarde milliseconds have passed
        /// since entry, which is about 500 polls for 5000. It returns true only if an event arrived
        /// and that event did not set erro.
        /// </summary>
        private bool AguardarProcesso(bool Interromper, int aguarde)
        {
            DateTime aguardar = DateTime.Now;
            DateTime agora;
            TimeSpan tempo;
            do
            {
                Thread.Sleep(10);
                Application.DoEvents();
                if (Interromper || processado)
                    break;
                agora = DateTime.Now;
                tempo = agora.Subtract(aguardar);
            } while (Math.Abs(tempo.TotalMilliseconds) < aguarde);

            return processado && !erro;
        }

        /// <summary>
        /// Requests tamanhoComando bytes for cmd up to 7 times, waiting 5000 ms each time, and
        /// retries only while the request or the wait fails. The result is the packet, or an empty
        /// array when nothing arrived or every byte is zero.
        /// </summary>
        public byte[] ReceberDados(int numeroInner, byte cmd, int tamanhoComando, ref bool interromper)
        {
            int tentativa = 0;
            bool ok = false;
            this.numeroInner = numeroInner;
            byte[] buffer = new byte[0];
            do
            {
                try
                {
                    processado = false;
                    buffer = new byte[0];
                    processado = false;
                    // Clearing the field before each request keeps a payload from an earlier call
                    // from being returned.
                    pacote = new byte[0];
                    ok = eventos.ReceiveData(numeroInner, cmd, tamanhoComando);
                    if (ok)
                    {
                        ok = AguardarProcesso(interromper, 5000);
                        // buffer takes pacote even when the wait failed, so on the last attempt a
                        // non-zero payload still reaches the return check.
                        buffer = pacote;
                        if (!ok)
                        {
                            Console.WriteLine(ok + " {0} Recebendo Dados {1}",
                           DateTime.Now.ToString("HH:mm:ss fff"), BitConverter.ToString(pacote));
                            Pausa();
                        }
                    }
                    else
                    {
                        Console.WriteLine(ok + " {0} Recebendo Dados {1}",
                        DateTime.Now.ToString("HH:mm:ss fff"), BitConverter.ToString(pacote));
                    }
                }
                catch
                {
                    Console.WriteLine("Caiu recebendo");
                }
                if (ok)
                    break;
            } while (tentativa++ < 6);
            if (!bufferZerado(buffer))
                return buffer;
            return new byte[0];
        }

        /// <summary>
        /// Works like ReceberDados but waits 1500 ms, makes at most 4 requests, and returns an
        /// empty array at once on the first failed wait or exception. The field pacote is not reset
        /// before the request here, so buffer holds whatever the last Data event stored.
        /// </summary>
        public byte[] ReceberDadosTeste(int numeroInner, byte cmd, int tamanhoComando, ref bool interromper)
        {
            int tentativa = 0;
            bool ok = false;
            this.numeroInner = numeroInner;
            byte[] buffer = new byte[0];
            do
            {
                try
                {
                    processado = false;
                    buffer = new byte[0];
                    processado = false;
                    ok = eventos.ReceiveData(numeroInner, cmd, tamanhoComando);
                    if (ok)
                    {
                        ok = AguardarProcesso(interromper, 1500);
                        buffer = pacote;
                        if (!ok)
                        {
                            Console.WriteLine(ok + " {0} Recebendo Dados {1}",
                                DateTime.Now.ToString("HH:mm:ss fff"), BitConverter.ToString(pacote));
                            Pausa();
                            return new byte[0];
                        }
                    }
                    else
                    {
                        Console.WriteLine(ok + " {0} Recebendo Dados {1}",
                            DateTime.Now.ToString("HH:mm:ss fff"), BitConverter.ToString(pacote));
                    }
                }
                catch
                {
                    return new byte[0];
                }
                if (ok) break;
            } while (tentativa++ < 3);
            if (!bufferZerado(buffer))
                return buffer;
            return new byte[0];
        }

        /// <summary>
        /// True for null, empty or all-zero arrays. For example, {0,0} counts as no data and {0,1}
        /// does not.
        /// </summary>
        bool bufferZerado(byte[] buffer)
        {
            if (buffer != null)
            {
                foreach (var item in buffer)
                {
                    if (item != 0)
                        return false;
                }
            }
            return true;
        }




        /// <summary>
        /// Polls for the answer to cmd, sleeping for sleep ms before each request. A packet is
        /// accepted only when its length equals tamanhoComando and the byte at posInicial is
        /// non-zero, and that byte is returned cast to RetornoBIO. If ReceiveData or the wait
        /// fails, the method returns at once: Ret_TerminouSemResposta for a FIM3030 board and
        /// COMANDO_EM_PROCESSO otherwise.
        /// </summary>
        public Enumeradores.RetornoBIO ReceberRespostaRequisicao(Inner innerAtual
            , ref byte cmd, int tamanhoComando, int posInicial, int sleep, ref byte[] dados, ref bool interromper)
        {
            numeroInner = innerAtual.Numero;
            // ReceiveData takes the command from innerAtual.comnandoAtual, which is set here.
            innerAtual.comnandoAtual = cmd;
            bool ok = false;
            int tentativa = 0;
            dados = new byte[0];
            do
            {
                try
                {
                    Thread.Sleep(sleep);
                    dados = new byte[0];
                    processado = false;
                    ok = eventos.ReceiveData(innerAtual.Numero, innerAtual.comnandoAtual, tamanhoComando);
                    if (ok)
                    {
                        ok = AguardarProcesso(interromper, 5000);
                        dados = pacote;
                    }
                    else
                    {
                        Console.WriteLine(ok + " {0} 1 Recebendo Resposta {1}"
                            , DateTime.Now.ToString("HH:mm:ss fff"), BitConverter.ToString(pacote));
                    }
                    if (ok)
                    {
                        // With tamanhoComando 8 and posInicial 0, an 8-byte packet starting with 0
                        // means no result yet, so the loop waits 100 ms and asks again, for up to
                        // 21 passes. A packet starting with 3 returns (RetornoBIO)3.
                        if (dados.Length == tamanhoComando)
                        {
                            if (dados[posInicial] != 0)
                            {
                                ok = true;
                                break;
                            }
                        }
                        Thread.Sleep(100);
                        ok = false;
                    }
                    else
                    {
                        Console.WriteLine(ok + " {0} Recebendo Resposta {1}"
                            , DateTime.Now.ToString("HH:mm:ss fff"), BitConverter.ToString(pacote));
                        Thread.Sleep(50);
                        Application.DoEvents();
                        if (innerAtual.TipoPlacaFim == PlacaFim.FIM3030)
                            return Enumeradores.RetornoBIO.Ret_TerminouSemResposta;

                        return Enumeradores.RetornoBIO.COMANDO_EM_PROCESSO;
                    }
                }
                catch { }
                if (ok) break;
            } while (tentativa++ < 20);
            if (ok)
                return (Enumeradores.RetornoBIO)dados[posInicial];
            // Reached when every pass ended without an accepted packet.
            return Enumeradores.RetornoBIO.Ret_TerminouSemResposta;
        }

        /// <summary>
        /// Parses a user list from the front of inner.Pacote: a 2-byte count, a 2-byte record size,
        /// then for each record tam-1 bytes of ASCII text plus one skipped byte. Zero bytes and
        /// leading '0' characters are removed, so "000123\0" becomes "123", and duplicates are not
        /// added. The unread remainder is written back to inner.Pacote.
        /// </summary>
        public void ListaAsc(Inner inner)
        {
            try
            {
                byte[] valor = inner.Pacote;
                // The two header bytes are reversed before ToInt16, so on a little-endian machine
                // {0x00,0x05} gives 5. With fewer than 2 bytes left, an empty array makes ToInt16
                // throw, and the catch below logs it while inner.Pacote stays unchanged.
                int qtde = BitConverter.ToInt16(DeslocaArrayBytesNumeros(ref valor, 2), 0);
                int tam = BitConverter.ToInt16(DeslocaArrayBytesNumeros(ref valor, 2), 0);
                for (int i = 0; i < qtde; i++)
                {
                    // Records are read only while at least tam bytes remain; after that, the
                    // remaining iterations do nothing.
                    if (valor.Length >= tam)
                    {
                        string usuario = Encoding.ASCII.GetString(DeslocaArrayBytes(ref valor, tam - 1)).Replace("\0", "").TrimStart('0');
                        if (!inner.ListaUsuarios.Contains(usuario))
                            inner.ListaUsuarios.Add(usuario);
                        DeslocaArrayBytesNumeros(ref valor, 1);
                    }
                }
                inner.Pacote = valor;
            }
            catch (Exception ex)
            { Console.WriteLine(ex.Message); }
        }

        /// <summary>
        /// Uses the same header as ListaAsc, but each tam-byte record goes through BCDToDecSub with
        /// -1 and is added even if already present. With fewer than tam bytes left,
        /// DeslocaArrayBytes returns null and BCDToDecSub throws to the caller.
        /// </summary>
        public void ListaBCD(Inner inner)
        {
            byte[] valor = inner.Pacote;
            int qtde = BitConverter.ToInt16(DeslocaArrayBytesNumeros(ref valor, 2), 0);
            int tam = BitConverter.ToInt16(DeslocaArrayBytesNumeros(ref valor, 2), 0);
            for (int i = 0; i < qtde; i++)
            {
                string usuario = BCDToDecSub(DeslocaArrayBytes(ref valor, tam), -1);
                inner.ListaUsuarios.Add(usuario);
            }
            inner.Pacote = valor;
        }

        /// <summary>
        /// Splits off the first deslocamento bytes and replaces array with the rest, so {1,2,3,4}
        /// with 3 returns {1,2,3} and leaves {4}. If array is too short, Array.Copy throws and null
        /// is returned with array unchanged.
        /// </summary>
        private byte[] DeslocaArrayBytes(ref byte[] array, int deslocamento)
        {
            try
            {
                byte[] deslocado = new byte[deslocamento];
                Array.Copy(array, deslocado, deslocado.Length);
                // array foi deslocado no ini criar novo array o tamanho array - deslocado
                byte[] restante = new byte[array.Length - deslocamento];
                Array.Copy(array, deslocamento, restante, 0, array.Length - deslocamento);

                array = restante;

                return deslocado;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same split, but the returned bytes are reversed for reading with BitConverter, so
        /// {0x01,0x02,0x03} with 2 returns {0x02,0x01}. On failure it returns an empty array
        /// instead of null.
        /// </summary>
        private byte[] DeslocaArrayBytesNumeros(ref byte[] array, int deslocamento)
        {
            try
            {
                byte[] deslocado = new byte[deslocamento];
                Array.Copy(array, deslocado, deslocado.Length);
                // array foi deslocado no ini criar novo array o tamanho array - deslocado
                Array.Reverse(deslocado);
                byte[] restante = new byte[array.Length - deslocamento];
                Array.Copy(array, deslocamento, restante, 0, array.Length - deslocamento);

                array = restante;

                return deslocado;
            }
            catch (Exception)
            {
                return new byte[0];
            }
        }

        /// <summary>
        /// Skips zero bytes, adds adicao to each other byte, and appends the result as two
        /// lowercase hex digits. Because a BCD byte's hex digits are its decimal digits, 0x13 with
        /// -1 gives "12", while 0x10 gives "0f". A result outside 0–255 makes Convert.ToByte throw.
        /// </summary>
        public string BCDToDecSub(byte[] bcd, int adicao)
        {

            StringBuilder codigo = new StringBuilder();
            for (int i = 0; i < bcd.Length; i++)
            {
                if (bcd[i] != 0)
                {
                    byte valor = bcd[i];
                    valor = Convert.ToByte((int.Parse(valor.ToString()) + adicao));
                    codigo.Append(valor.ToString("x").PadLeft(2, '0'));
                }
            }
            return codigo.ToString();
        }

        private void Pausa()
        {
            Thread.Sleep(10);
            Application.DoEvents();
        }

        /// <summary>
        /// Handlers are removed with new delegates that compare equal to the attached ones.
        /// Afterwards eventos is null, so this must be the last use of the instance's port or
        /// transfer methods.
        /// </summary>
        public void FinalizarEventos()
        {
            eventos.OnAck -= new EventHandler<Ack>(eventos_OnAck);
            eventos.OnConnected -= new EventHandler<Connected>(eventos_OnConnected);
            eventos.OnData -= new EventHandler<Data>(eventos_OnData);
            eventos.OnDisconnected -= new EventHandler<Disconnected>(eventos_OnDisconnected);
            eventos.OnNack -= new EventHandler<Nack>(eventos_OnNack);
            eventos.OnTicket -= new EventHandler<Ticket>(eventos_OnTicket);
            eventos.OnTimeout -= new EventHandler<TimeoutInner>(eventos_OnTimeout);

            eventos = null;
        }

    }
}

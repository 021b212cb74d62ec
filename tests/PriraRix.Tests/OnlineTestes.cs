/*
 * Runs the online turnstile controller against a SQLite base and checks its decisions and records.
 * The first test registers an active turnstile, a biometric one without a module and two
 * credit-based people, then starts the controller loop on the test thread. A static event handler
 * collects the messages, writes cards to a temp file named in PRIRARIX_CARTOES once polling
 * starts, and stops the loop. The second test calls the biometric reply wait with the
 * communication port open and requires it to finish within 30 seconds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using BrasaRa.DA;
using EasyInnerSDK.OnLine;
using PriraRix.Negocios;
using Xunit;
using EstadosInner = EasyInnerSDK.Entity.Enumeradores.EstadosInner;

namespace PriraRix.Tests
{
    public class OnlineTestes
    {
        private class Dao : AcessoBanco { }

        /// <summary>
        /// Columns are joined by ';' and rows by '|', so two rows of two columns give "a;b|c;d"; an
        /// empty result gives an empty string.
        /// </summary>
        private static string Linhas(Dao dao, string sql)
        {
            List<string> linhas = new List<string>();
            using (var dr = dao.ExecuteReader(sql))
            {
                while (dr.Read())
                {
                    object[] valores = new object[dr.FieldCount];
                    dr.GetValues(valores);
                    linhas.Add(string.Join(";", valores));
                }
            }
            return string.Join("|", linhas);
        }

        private static Pessoas NovaPessoa(string cartao, int credito)
        {
            Pessoas p = new Pessoas { Nome = "Pessoa " + cartao, NomeDysplay = "P" + cartao, Cartao = cartao, PermissoesAcesso = clsPermissoesAcesso.Credito, QtdCredito = credito };
            p.Perfil.Codigo = 3;
            p.Academia.Codigo = 1;
            Assert.True(new Pessoas().Adicionar(p));
            // Schedule 1 on inner 1 links the person to the turnstile so the access check finds
            // them.
            BaseTeste.Inserir("HorariosPessoasInners", "CodigoHorario, CodigoPessoa, CodigoInner", new object[] { 1, p.Codigo, 1 });
            return p;
        }

        [Fact]
        public void CartaoComCredito_GiraEhRegistradoEDebitaUmCredito_SemCreditoRecusadoSemRegistro()
        {
            BaseTeste.CriarBaseDoArquivo(Path.Combine(BaseTeste.PastaSaida, "Script Banco", "ScriptPriraRixSQlite.sql"));
            Dao dao = new Dao();
            Inners catraca = new Inners
            {
                Numero = 1, Descricao = "Entrada", Qtddigcartao = 14, Leitor1 = TipoLeitor.TOPPROX_ABATRACK_II,
                Acionamento1 = Acionamento.CATRACA_ENTRADA_SAIDA, Tempoacionamento = 5, Ativo = true, TipoBiometria = 1
            };
            Assert.True(catraca.Adicionar(catraca));
            // Cadastrada como biométrica, mas a Inner 2 não tem módulo bio (não está em ModulosBio.txt): a verificação do firmware avisa.
            Inners semModulo = new Inners { Numero = 2, Descricao = "Saída", Qtddigcartao = 14, Leitor1 = TipoLeitor.TOPPROX_ABATRACK_II, Tempoacionamento = 5, Ativo = true, Biometrico = true, TipoBiometria = 1 };
            Assert.True(semModulo.Adicionar(semModulo));
            Pessoas comCredito = NovaPessoa("5001", 1);
            // Zero credits: the controller must refuse this card and leave no marking.
            NovaPessoa("5002", 0);

            string cartoes = Path.GetTempFileName();
            // The file named by this variable is where cards are presented; it starts empty and is
            // written only once polling begins.
            Environment.SetEnvironmentVariable("PRIRARIX_CARTOES", cartoes);
            clsConfiguracao conf = new clsConfiguracao();
            OnlineController controlador = new OnlineController(ref conf, null);
            List<string> eventos = new List<string>();
            Stopwatch tempo = Stopwatch.StartNew();
            EventHandler<OnUpdateLabelEventArgs> notificar = (s, e) =>
            {
                // Each message adds two entries: card, permission, description and data joined by
                // ';', then the Info text; the assertions below match these exact strings.
                eventos.Add(e.Msg.Cartao + ";" + e.Msg.Permissao + ";" + e.Msg.Descricao + ";" + e.Msg.Dados);
                eventos.Add(e.Msg.Info);
                // Os cartões são apresentados só com a catraca online (antes seriam coletados como bilhetes offline).
                if (e.Msg.Status == EstadosInner.ESTADO_POLLING && new FileInfo(cartoes).Length == 0)
                    File.WriteAllText(cartoes, "1;00005001\n1;5002\n");
                // Stopping on the second card's decision, or after 60 seconds, is what lets
                // IniciarMaquina return.
                if ((e.Msg.Cartao == "5002" && e.Msg.Permissao != null) || tempo.Elapsed.TotalSeconds > 60)
                    controlador.Ativa = false;
            };
            // The event is static, so the handler is removed in finally to keep it from reaching
            // other tests.
            OnlineController.OnNotificaEvento += notificar;
            try
            {
                controlador.IniciarMaquina();
            }
            finally
            {
                OnlineController.OnNotificaEvento -= notificar;
                Environment.SetEnvironmentVariable("PRIRARIX_CARTOES", null);
                File.Delete(cartoes);
            }

            Assert.Contains("5001;Liberado;ON LINE;", eventos);
            Assert.Contains(";;Entrada;Girou a catraca!", eventos);
            Assert.Contains("5002;Bloqueado por crédito;ON LINE;", eventos);
            Assert.Contains("A catraca 2 não é biométrica.", eventos);
            // There is exactly one marking, for the card with credit, and the refused card leaves
            // none. The first card was written with leading zeros yet is recorded as 5001.
            Assert.Equal(comCredito.Codigo + ";1;5001;0", Linhas(dao, "SELECT CodigoPessoa, Inners, Cartao, Complemento FROM Marcacoes"));
            // The automatic debit is recorded as -1, and the balance drops from 1 to 0.
            Assert.Equal(comCredito.Codigo + ";5001;-1;Automática", Linhas(dao, "SELECT CodigoPessoa, Cartao, Quantidade, TipoEntrada FROM HistoricoCredito"));
            Assert.Equal(0, new Pessoas().consultar(comCredito.Codigo).QtdCredito);
        }

        [Fact]
        public void RetornoBio_CatracaQueNaoRespondeNaoPrendeAMaquina()
        {
            BaseTeste.CriarBaseDoArquivo(Path.Combine(BaseTeste.PastaSaida, "Script Banco", "ScriptPriraRixSQlite.sql"));
            clsConfiguracao conf = new clsConfiguracao();
            EasyInnerSDK.Entity.Inner inner = new EasyInnerSDK.Entity.Inner { Numero = 7, VersaoFirmware = new PriraRix.Entity.Firmware { VersaoAlta = 6 } };
            PriraRix.Negocios.OnLine.RetornoEnvioOn retorno = new PriraRix.Negocios.OnLine.RetornoEnvioOn(new OnlineController(ref conf, null), new Pessoas(), inner, null, new clsMensagem());
            // Sem resposta da catraca a espera termina (com erro, que a máquina trata reconectando) em vez de girar para sempre.
            EasyInnerSDK.EasyInner.AbrirPortaComunicacao(3570);
            try
            {
                // ContinueWith swallows any exception from getRetornoBio, so only a wait that
                // outlasts 30 seconds fails the test.
                Assert.True(System.Threading.Tasks.Task.Run(() => retorno.getRetornoBio(1)).ContinueWith(t => { }).Wait(TimeSpan.FromSeconds(30)));
            }
            finally
            {
                EasyInnerSDK.EasyInner.FecharPortaComunicacao();
            }
        }
    }
}

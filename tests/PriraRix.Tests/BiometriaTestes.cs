/*
 * Drives the person registration form and the catraca biometry form with a WinForms timer, then
 * checks the results in SQLite. The timer answers message boxes and clicks buttons while a
 * dialog's message loop runs. Each test first rebuilds the base from the shipped script, and
 * NovaPessoa and NovaCatraca seed records. Digitais walks the registration form to capture or
 * delete prints. Tela hosts frmBiometria in an MDI parent for the send, receive and delete checks.
 * Clicks are posted with BeginInvoke, so a dialog they open never blocks the timer tick that
 * caused them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyteZo.BI;
using PriraRix.Aplicacao;
using PriraRix.Negocios;
using Xunit;

namespace PriraRix.Tests
{
    // Digitais pelo cadastro da pessoa (leitores simulados) e a tela de biometria das catracas (um
    // módulo biométrico simulado por número de catraca, guardado durante a execução dos testes).
    public class BiometriaTestes
    {
        private static void CriarBase()
        {
            // Each call makes a new temporary database file from the script and points the shared
            // connection at it, so no test sees rows left by another.
            BaseTeste.CriarBaseDoArquivo(Path.Combine(BaseTeste.PastaSaida, "Script Banco", "ScriptPriraRixSQlite.sql"));
            CyteZo.Utils.NomeSistema = "PriraRix";
        }

        private static Pessoas NovaPessoa(string cartao)
        {
            // Profile 3 and academy 1 are set on the nested objects, and Adicionar must return
            // true or the test stops here.
            Pessoas p = new Pessoas { Nome = "Pessoa " + cartao, Cartao = cartao, PermissoesAcesso = clsPermissoesAcesso.Liberado };
            p.Perfil.Codigo = 3;
            p.Academia.Codigo = 1;
            Assert.True(new Pessoas().Adicionar(p));
            return p;
        }

        private static void NovaCatraca(int numero, bool biometrica, int tipoBiometria)
        {
            // The biometrica and tipoBiometria arguments decide which catracas the tests expect to
            // hold the person's prints.
            Inners c = new Inners { Numero = numero, Descricao = "Catraca " + numero, Qtddigcartao = 14, Tempoacionamento = 5, Ativo = true, Biometrico = biometrica, TipoBiometria = tipoBiometria };
            Assert.True(c.Adicionar(c));
        }

        private static IEnumerable<Control> Todos(Control c)
        {
            // Depth-first walk over every descendant, each control listed before its own children;
            // the root itself is not included.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Todos(x)));
        }

        private static T Achar<T>(Control c, string nome) where T : Control
        {
            // First throws InvalidOperationException when no descendant has that name, which fails
            // the test at that point.
            return (T)Todos(c).First(x => x.Name == nome);
        }

        private static void Clicar(Button b)
        {
            // Posts the click to the button's thread instead of running it here, so a modal window
            // it opens runs its loop after the current timer tick returns rather than inside it.
            b.BeginInvoke((Action)b.PerformClick);
        }

        // Um relógio responde às mensagens (o botão "resposta" ou OK) e dá os passos nos formulários abertos
        // enquanto abrir roda; as mensagens vistas voltam na lista.
        private static List<string> Conduzir(string resposta, Action abrir, Action<Form, Form> passo)
        {
            List<string> mensagens = new List<string>();
            // A box's label text is recorded only on the first tick it is seen, even though its
            // button may be clicked again on later ticks while it is still open.
            HashSet<Form> vistas = new HashSet<Form>();
            Timer relogio = new Timer { Interval = 200 };
            relogio.Tick += delegate
            {
                // A visible form with an empty Name is taken as a message box; the forms looked up
                // below and Tela's MDI parent all carry names, so they are never answered here.
                Form caixa = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "" && f.Visible);
                if (caixa == null)
                {
                    // With no box showing, the step receives the registration and print forms by
                    // name; either one is null while it is not open.
                    passo(Application.OpenForms["frmPessoa"], Application.OpenForms["frmDigitaisHamster"]);
                    return;
                }
                if (vistas.Add(caixa))
                    mensagens.Add(string.Join(" ", Todos(caixa).OfType<Label>().Select(l => l.Text)));
                // Prefers the button whose text equals resposta and falls back to OK; First throws
                // if the box has neither.
                Clicar(Todos(caixa).OfType<Button>().FirstOrDefault(b => b.Text == resposta) ?? Todos(caixa).OfType<Button>().First(b => b.Text == "OK"));
            };
            relogio.Start();
            try
            {
                // The timer only ticks while abrir keeps a message loop running, as ShowDialog or
                // a modal message box does.
                abrir();
            }
            finally
            {
                // Disposing stops the timer even when abrir throws, so no tick from this call
                // fires during the next test.
                relogio.Dispose();
            }
            return mensagens;
        }

        // "Digitais" no cadastro da pessoa, o botão (Capturar ou Excluir) no leitor escolhido, Sair se a
        // tela não fechou sozinha e fecha o cadastro.
        private static void Digitais(Pessoas pessoa, string leitor, string botao, string resposta)
        {
            // etapa advances across ticks: 0 opens Digitais, 1 picks the reader and presses the
            // button, 2 waits for the result, 3 presses Sair, 4 closes the registration.
            int etapa = 0;
            // After a capture Excluir turns enabled and Capturar disabled, and after a delete the
            // reverse; capturar says which of the two states to wait for.
            bool capturar = botao == "btoCapturar";
            Conduzir(resposta, () => new frmPessoa(pessoa, false).ShowDialog(), (cadastro, digitais) =>
            {
                if (etapa == 0 && cadastro != null)
                {
                    etapa = 1;
                    Clicar(Achar<Button>(cadastro, "btoDigitais"));
                }
                else if (etapa == 1 && digitais != null && digitais.Visible)
                {
                    etapa = 2;
                    Achar<ComboBox>(digitais, "cboLeitores").SelectedItem = leitor;
                    Clicar(Achar<Button>(digitais, botao));
                }
                else if (etapa == 2 && digitais != null && Achar<Button>(digitais, "btoExcluir").Enabled == capturar && Achar<Button>(digitais, "btoCapturar").Enabled != capturar)
                {
                    // Reached once the button states have flipped, e.g. for btoCapturar when
                    // Excluir is enabled and Capturar is disabled.
                    etapa = 3;
                    Clicar(Achar<Button>(digitais, "btoSair"));
                }
                else if (etapa >= 2 && digitais == null)
                {
                    // The print form is gone, either after Sair or because it closed by itself, so
                    // etapa 3 may be skipped; closing the registration ends ShowDialog and with it
                    // Conduzir.
                    etapa = 4;
                    cadastro.BeginInvoke((Action)cadastro.Close);
                }
            });
        }

        /// <summary>
        /// Each reader must store one record with its Tipo (0 for LEITOR HAMSTER, 1 for LEITOR USB
        /// LC) and two different templates of at least 808 or 1004 characters.
        /// </summary>
        [Theory]
        [InlineData("LEITOR HAMSTER", 0, 808)]
        [InlineData("LEITOR USB LC", 1, 1004)]
        public void Digitais_CapturaNoLeitorGravaDoisTemplates(string leitor, int tipo, int tamanho)
        {
            CriarBase();
            Pessoas p = NovaPessoa("1001");
            // Message boxes are answered Não, or OK when a box has no Não button.
            Digitais(p, leitor, "btoCapturar", "Não");

            clsDigitaisHamster d = Assert.Single(new PessoasDigitais().ConsultaBiometria(p.Codigo));
            Assert.Equal(tipo, d.Tipo);
            Assert.True(d.Template1.Length >= tamanho && d.Template2.Length >= tamanho);
            Assert.NotEqual(d.Template1, d.Template2);
        }

        [Fact]
        public void Digitais_EnviarPoeNaFilaDasCatracasBiometricasEExcluirApaga()
        {
            CriarBase();
            // Catracas 1 and 3 are biometric, catraca 2 is not.
            NovaCatraca(1, true, 1);
            NovaCatraca(2, false, 0);
            NovaCatraca(3, true, 3);
            Pessoas p = NovaPessoa("1001");
            // Messages are answered Sim in this run; afterwards card 1001 must be listed for
            // catracas 1 and 3 only, never for the non-biometric 2.
            Digitais(p, "LEITOR HAMSTER", "btoCapturar", "Sim");
            Assert.Equal(new[] { 1, 3 }, new[] { 1, 2, 3 }.Where(n => new clsPessoasInnerOn().MostrarPessoasInner(n).Any(e => e.Cartao == "1001")));

            // Deleting from the same form must leave no biometry record for the person.
            Digitais(p, "LEITOR HAMSTER", "btoExcluir", "Não");
            Assert.Empty(new PessoasDigitais().ConsultaBiometria(p.Codigo));
        }

        // A tela de biometria numa janela MDI; as mensagens vistas voltam na lista.
        private static List<string> Tela(Action<frmBiometria> acao)
        {
            // The parent has a Name, so Conduzir never takes it for a message box.
            using (Form principal = new Form { IsMdiContainer = true, Name = "principal" })
            {
                principal.Show();
                frmBiometria tela = new frmBiometria(principal);
                // No step is needed, because Conduzir only answers messages with OK while acao
                // runs.
                List<string> mensagens = Conduzir("OK", () => acao(tela), delegate { });
                tela.Close();
                return mensagens;
            }
        }

        private static void Catraca(frmBiometria tela, int numero)
        {
            ComboBox cbo = Achar<ComboBox>(tela, "cboCatraca");
            // Picks the Inner item with that number; First throws if the combo does not list it.
            cbo.SelectedItem = cbo.Items.Cast<Inner>().First(i => i.Numero == numero);
        }

        private static void Marcar(frmBiometria tela, string grade, string cartao)
        {
            // Column 2 holds the card and column 0 the check box; every row with a matching card
            // is checked.
            foreach (DataGridViewRow linha in Achar<DataGridView>(tela, grade).Rows)
                if (linha.Cells[2].Value.ToString() == cartao)
                    linha.Cells[0].Value = true;
        }

        private static string[] Linhas(frmBiometria tela, string grade)
        {
            // Each row becomes name|card, taken from columns 1 and 2.
            return Achar<DataGridView>(tela, grade).Rows.Cast<DataGridViewRow>().Select(l => l.Cells[1].Value + "|" + l.Cells[2].Value).ToArray();
        }

        private static void Botao(frmBiometria tela, string nome)
        {
            // PerformClick runs the handler synchronously, unlike Clicar, so the grids can be read
            // as soon as it returns.
            Achar<Button>(tela, nome).PerformClick();
        }

        // Pessoa com as digitais capturadas no leitor pelo cadastro.
        private static Pessoas Cadastrada(string leitor)
        {
            // Card 1001 is the one Enviar and Marcar look for.
            Pessoas p = NovaPessoa("1001");
            Digitais(p, leitor, "btoCapturar", "Não");
            return p;
        }

        // Envia a pessoa marcada na grade da base à catraca.
        private static void Enviar(frmBiometria tela, int catraca)
        {
            Catraca(tela, catraca);
            Marcar(tela, "gridBase", "1001");
            Botao(tela, "btoEnviar");
        }

        [Theory]
        [InlineData(11, 1, "LEITOR HAMSTER")]
        [InlineData(12, 3, "LEITOR USB LC")]
        public void Biometria_EnviaAPessoaEAListaDaCatracaATraz(int numero, int tipoBiometria, string leitor)
        {
            CriarBase();
            string modulos = Path.Combine(BaseTeste.PastaSaida, "ModulosBio.txt");
            // ModulosBio.txt goes in the output folder with a line for catraca 12, the second
            // case's number, and is deleted in finally.
            File.WriteAllText(modulos, "12;LC\n");
            try
            {
                NovaCatraca(numero, true, tipoBiometria);
                Cadastrada(leitor);
                // Assert.Empty checks that no message box appeared during the whole run.
                Assert.Empty(Tela(tela =>
                {
                    Enviar(tela, numero);
                    Botao(tela, "btoAtualizar");
                    Assert.Equal(new[] { "Pessoa 1001|1001" }, Linhas(tela, "gridCatraca"));
                    // After the send, the base grid's first row must be drawn gray.
                    Assert.Equal(System.Drawing.Color.Gray, Achar<DataGridView>(tela, "gridBase").Rows[0].DefaultCellStyle.ForeColor);
                }));
            }
            finally
            {
                File.Delete(modulos);
            }
        }

        [Fact]
        public void Biometria_ReceberUsuarioQueABaseNaoTemCriaAPessoaComAsDigitais()
        {
            CriarBase();
            NovaCatraca(13, true, 1);
            Pessoas p = Cadastrada("LEITOR HAMSTER");
            // Kept so it can be compared with the template that comes back from the catraca.
            string template1 = new PessoasDigitais().ConsultaBiometria(p.Codigo)[0].Template1;
            Tela(tela =>
            {
                Enviar(tela, 13);
                // The person is removed from the base only, so the catraca keeps a user the base
                // no longer has.
                Assert.True(new Pessoas().Excluir(p.Codigo));
                Botao(tela, "btoAtualizar");
                Marcar(tela, "gridCatraca", "1001");
                Botao(tela, "btoReceber");

                // The imported person is looked up by card 1001 alone.
                Pessoas nova = new Pessoas().consultar(new clsPessoa().BuscarPessoasTemplates("1001").codigo);
                Assert.Equal("Usuário importado biometria", nova.Nome);
                // Perfil 3 e empresa 1 semeados pelo script, permissão 4 (Bloqueado).
                Assert.Equal(new[] { 3, 1, 4 }, new[] { nova.Perfil.Codigo, nova.Academia.Codigo, nova.PermissoesAcesso });
                clsDigitaisHamster d = Assert.Single(new PessoasDigitais().ConsultaBiometria(nova.Codigo));
                Assert.Equal(template1, d.Template1);
            });
        }

        [Fact]
        public void Biometria_ExcluirTiraOUsuarioDaCatraca()
        {
            CriarBase();
            NovaCatraca(14, true, 1);
            Cadastrada("LEITOR HAMSTER");
            Tela(tela =>
            {
                Enviar(tela, 14);
                Botao(tela, "btoAtualizar");
                Marcar(tela, "gridCatraca", "1001");
                Botao(tela, "btoExcluir");
                Botao(tela, "btoAtualizar");
                // After deleting and refreshing, the catraca grid must have no rows.
                Assert.Empty(Linhas(tela, "gridCatraca"));
            });
        }
    }
}

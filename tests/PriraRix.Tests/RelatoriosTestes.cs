/*
 * Exercises the report classes against a database built from the shipped SQLite script plus the
 * fixed rows of CriarBase, which every test calls first, so each test starts from the same data.
 * Each test calls a report method directly and checks names, dates and formatted values. The
 * payments test also drives the filter form inside an MDI container and reads the viewer it opens.
 * Marks are stamped with today's date so the day-based reports (accesses, presence) find them,
 * while payments and credit history use fixed 2025 dates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriraRix.AcessoDados;
using PriraRix.Aplicacao;
using PriraRix.Negocios;
using Xunit;

namespace PriraRix.Tests
{
    public class RelatoriosTestes
    {
        /// <summary>
        /// Today as yyMMdd, the prefix of the 12-digit yyMMddHHmmss stamps in Marcacoes; on 5
        /// January 2025 it is "250105", so Hoje + "080000" is 8:00 that day. It is read once, when
        /// the class loads.
        /// </summary>
        private static readonly string Hoje = DateTime.Now.ToString("yyMMdd");

        // Base do script entregue com empresa, quatro pessoas no horário Livre, pagamentos, marcações e créditos.
        private static void CriarBase()
        {
            BaseTeste.CriarBaseDoArquivo(Path.Combine(BaseTeste.PastaSaida, "Script Banco", "ScriptPriraRixSQlite.sql"));
            // These company fields feed RazaoEmpresa in the payment report, the receipt phone and
            // the viewer header checked below.
            BaseTeste.Executar("UPDATE Empresas SET RazaoSocial = @p0, Endereco = @p1, Bairro = @p2, Cidade = @p3, Uf = @p4, Telefone = @p5, Email = @p6",
                "Academia Teste", "Rua A, 10", "Centro", "Campinas", "SP", "1932345678", "contato@teste.com");
            // Permission codes 3, 2 and 1 give Ana, Bruno and Carla the Liberado, Crédito (5
            // credits) and Período cases expected in the last test. Only Ana has a CPF, which the
            // receipt test uses.
            BaseTeste.Inserir("Pessoas", "Codigo, Nome, Cartao, Matricula, CodigoPermissaoAcesso, CodigoPerfil, CodigoEmpresa, CPF, QtdCredito, DataInicio, DataFim",
                new object[] { 1, "Ana", "101", "M1", 3, 3, 1, "12345678901", 0, null, null }, new object[] { 2, "Bruno", "102", "M2", 2, 3, 1, null, 5, null, null },
                new object[] { 3, "Carla", "103", "M3", 1, 3, 1, null, 0, "20250101000000", "20251231000000" }, new object[] { 4, "Biometria 4", "104", null, 4, 3, 1, null, 0, null, null });
            BaseTeste.Inserir("HorariosPessoasInners", "CodigoHorario, CodigoPessoa, CodigoInner", new object[] { 1, 1, 1 }, new object[] { 1, 2, 1 }, new object[] { 1, 3, 1 }, new object[] { 1, 4, 1 });
            // Payment dates are yyyyMMdd: Ana and Bruno pay inside January 2025, Carla only on 31
            // December 2024, and Biometria 4 never, which splits the paid and unpaid lists.
            BaseTeste.Inserir("PagamentosPessoas", "CodigoPessoa, Valor, DataHora, Observacao",
                new object[] { 1, 21.50m, "20250105", "Mensalidade" }, new object[] { 2, 1000m, "20250110", null }, new object[] { 3, 50m, "20241231", null });
            // Complemento 0 and 1 come out as Entrada and Saída, and 66 as Entrada. Carla's last
            // mark is on Inners 2, which the access test reads as Catraca. The final row is dated
            // 5 January 2025, so the day-based reports leave it out.
            BaseTeste.Inserir("Marcacoes", "CodigoPessoa, Inners, Origem, Complemento, Cartao, DataHora",
                new object[] { 1, 1, 1, 0, "101", Hoje + "080000" }, new object[] { 2, 1, 1, 0, "102", Hoje + "081000" }, new object[] { 2, 1, 1, 1, "102", Hoje + "090000" },
                new object[] { 3, 1, 1, 0, "103", Hoje + "070000" }, new object[] { 3, 1, 1, 1, "103", Hoje + "073000" }, new object[] { 3, 2, 1, 66, "103", Hoje + "100000" },
                new object[] { 1, 1, 1, 0, "101", "250105080000" });
            BaseTeste.Inserir("HistoricoCredito", "CodigoPessoa, CodigoOperador, Cartao, Quantidade, TipoEntrada, Data",
                new object[] { 2, 1, "102", 10, "Manual", "20250101120000" }, new object[] { 2, 1, "102", 1, "Giro", "20250102080500" });
            BaseTeste.Inserir("Horarios", "Codigo, Descricao", new object[] { 2, "Manhã" });
            // Horário 2 gets one day (DiaSemana 1) with two real bands; bands 3 and 4 hold the
            // text "null", which the horários report is expected to show as empty.
            BaseTeste.Inserir("Faixas", "CodHorario, DiaSemana, Faixa, Horario",
                new object[] { 2, 1, 1, "0600" }, new object[] { 2, 1, 2, "1200" }, new object[] { 2, 1, 3, "null" }, new object[] { 2, 1, 4, "null" });
        }

        [Fact]
        public void Pagamentos_ListaOsPagosNoPeriodoOuOsQueNaoPagaram_EOVisualizadorMostraComOCabecalho()
        {
            CriarBase();
            List<int> permissoes = new List<int> { 1, 2, 3, 4 };
            List<int> perfis = new List<int> { 3 };
            clsRelatorioPagamentos relatorio = new clsRelatorioPagamentos();

            var pagos = from a in relatorio.ListarPagamentos(new DateTime(2025, 1, 1), new DateTime(2025, 1, 31), permissoes, perfis, false) select a;
            // Carla's payment falls before the period, so only two rows come back, Ana then Bruno.
            Assert.Equal(new[] { "Ana 05/01/2025", "Bruno 10/01/2025" }, pagos.Select(p => p.Nome + " " + p.DataHora));
            Assert.Equal(new[] { 21.50m, 1000m }, pagos.Select(p => p.Valor));
            Assert.All(pagos, p => Assert.Equal("Academia Teste", p.RazaoEmpresa));

            // With the last argument true, the report lists the people without a payment in the
            // period, sorted by name. Each row's DataHora is the period start.
            List<RelatorioPagamentos> aPagar = relatorio.ListarPagamentos(new DateTime(2025, 1, 1), new DateTime(2025, 1, 31), permissoes, perfis, true);
            Assert.Equal(new[] { "Biometria 4", "Carla" }, aPagar.Select(p => p.Nome));
            Assert.All(aPagar, p => Assert.Equal("01/01/2025", p.DataHora));

            // Pelo filtro, como o menu o abre: começa em <Todos> com as listas habilitadas e "A Pagar" à vista;
            // Exibir com só Crédito marcado mostra só o Bruno, no visualizador aberto na janela principal.
            using (Form principal = new Form { IsMdiContainer = true })
            {
                principal.Show();
                // The filter takes the main window, and the viewer opened by Exibir is then looked
                // up among that window's MdiChildren.
                frmRelFiltroPagamentosPessoas filtro = new frmRelFiltroPagamentosPessoas(principal);
                // Private controls are reached by name through BaseTeste.Campo, so renaming a
                // designer field breaks these lookups.
                CheckedListBox permissoesFiltro = BaseTeste.Campo<CheckedListBox>(filtro, "chklPermissaoAcesso");
                Assert.True(permissoesFiltro.Enabled && BaseTeste.Campo<CheckedListBox>(filtro, "chklPerfilAcesso").Enabled);
                Assert.True(BaseTeste.Campo<CheckBox>(filtro, "chkAPagar").Visible);
                BaseTeste.Campo<DevComponents.Editors.DateTimeAdv.DateTimeInput>(filtro, "dtInicio").Value = new DateTime(2025, 1, 1);
                BaseTeste.Campo<DevComponents.Editors.DateTimeAdv.DateTimeInput>(filtro, "dtFim").Value = new DateTime(2025, 1, 31);
                // Bruno is the only person with CodigoPermissaoAcesso 2, which is why a single
                // grid row is expected.
                permissoesFiltro.SetItemChecked(3, false);
                permissoesFiltro.SetItemChecked(2, true);
                // The click handler is invoked directly, with a null sender.
                BaseTeste.Chamar(filtro, "btoExibir_Click", null, EventArgs.Empty);
                frmVisualizarRelatorio visualizador = principal.MdiChildren.OfType<frmVisualizarRelatorio>().Single();
                DataGridView grid = (DataGridView)visualizador.Controls.Find("grid", true)[0];
                Assert.True(visualizador.Visible);
                // The header texts equal the property names, in this order.
                Assert.Equal(new[] { "Codigo", "Valor", "DataHora", "Nome" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal(new object[] { "Bruno" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Nome"].Value));
                // The header stacks RazaoSocial, then "Endereco - Bairro", then "Cidade/Uf", one
                // per line. StartsWith leaves the rest of the label unchecked.
                Assert.StartsWith("Academia Teste" + Environment.NewLine + "Rua A, 10 - Centro" + Environment.NewLine + "Campinas/SP", visualizador.Controls.Find("lblEmpresa", true)[0].Text);
                visualizador.Close();
                filtro.Close();
            }
        }

        [Fact]
        public void Recibo_TrazOPagamentoComCpfTelefoneEValorPorExtenso()
        {
            CriarBase();
            // Argument 1 is expected to pick Ana's payment, the first row inserted into
            // PagamentosPessoas, and exactly one receipt must come back.
            RelatorioRecibo recibo = new clsRelatorioPagamentos().Recibo(1).Single();
            Assert.Equal("ANA", recibo.Nome);
            // The receipt formats raw values: CPF 12345678901 becomes 123.456.789-01 and phone
            // 1932345678 becomes (19) 3234-5678. Name and observation are upper-cased.
            Assert.Equal("123.456.789-01", recibo.CPFPessoa);
            Assert.Equal("(19) 3234-5678", recibo.TelefoneEmpresa);
            Assert.Equal("05/01/2025", recibo.DataHora);
            Assert.Equal("MENSALIDADE", recibo.Observacao);
            Assert.Equal("vinte e um reais e cinquenta centavos", recibo.ValorExtenso);
        }

        [Fact]
        public void Acessos_ListaAsMarcacoesDoPeriodo()
        {
            CriarBase();
            // The range covers all of today in yyMMddHHmmss, so the six marks stamped with Hoje
            // match and the January 2025 one does not. Ordenacao -1 is passed as is, and the
            // expected order below is by person, then by time.
            List<RelatorioAcessos> acessos = new clsRelatorioAcessos { DataInicio = Hoje + "000000", DataFim = Hoje + "235959", Ordenacao = -1 }.ListarAcessos();
            string data = DateTime.Now.ToString("dd/MM/yyyy");
            Assert.Equal(new[] { "Ana " + data + " 08:00:00 Entrada", "Bruno " + data + " 08:10:00 Entrada", "Bruno " + data + " 09:00:00 Saída",
                "Carla " + data + " 07:00:00 Entrada", "Carla " + data + " 07:30:00 Saída", "Carla " + data + " 10:00:00 Entrada" },
                acessos.Select(a => a.NomePessoa + " " + a.DataHora + " " + a.EntradaSaida));
            // Catraca comes from the Inners column, which is 2 for Carla's last mark.
            Assert.Equal("2", acessos.Last().Catraca);
            // The range from "0" to 991231235959 takes in all seven inserted marks.
            Assert.Equal(7, new clsRelatorioAcessos { DataInicio = "0", DataFim = "991231235959" }.ListarAcessos().Count);
        }

        [Fact]
        public void HistoricoCredito_ListaOsLancamentosPorPessoaOuTodos()
        {
            CriarBase();
            // Zeros for both arguments are expected to return every entry, here Bruno's two lines
            // ordered by date. Data comes out as dd/MM/yy HH:mm, so 20250101120000 becomes
            // 01/01/25 12:00.
            List<RelatorioHorarioPessoasCredito> todos = new clsRelatorioCredito().ListarRelatorioHistoricoCredito(0, 0);
            Assert.Equal(new[] { "Bruno 10 Manual 01/01/25 12:00", "Bruno 1 Giro 02/01/25 08:05" },
                todos.Select(c => c.NomePessoa + " " + c.QtdeCredito + " " + c.TipoEnttrada + " " + c.Data));
            // Filtering by person code 2 must give the same rows, since Bruno owns all the credit
            // history.
            Assert.Equal(todos.Select(c => c.Data), new clsRelatorioCredito().ListarRelatorioHistoricoCredito(new[] { 2 }).Select(c => c.Data));
        }

        [Fact]
        public void Presenca_ListaQuemEntrouHojeESemSaidaPosterior()
        {
            CriarBase();
            // Bruno drops out because his 08:10 entry has a later 09:00 exit. Carla left at 07:30
            // but entered again at 10:00, so her last entry is shown. Ana's January mark is not
            // from today.
            Assert.Equal(new[] { "Ana 08:00:00", "Carla 10:00:00" },
                new clsRelatorioPessoasHorario().ListarPresenca().Select(p => p.NomePessoa + " " + p.DataHoraMarcacao));
        }

        [Fact]
        public void Horarios_ListaOsDiasComAsFaixas_EPessoasHorariosAsPessoasComAPermissao()
        {
            CriarBase();
            // All horário codes are passed, so both Livre from the script and Manhã from CriarBase
            // are listed.
            List<RelatorioHorario> horarios = new clsRelatorioHorario().ListarRelatorio(new clsHorario().listaHorarios().ConvertAll(h => h.Codigo).ToArray());
            // Eight rows means one per day: Livre's seven days plus Manhã's single Segunda.
            Assert.Equal(8, horarios.Count);
            Assert.Equal("Livre Domingo 0000 2359", horarios[0].descHorario + " " + horarios[0].diaSemana + " " + horarios[0].horarioFaixa1 + " " + horarios[0].horarioFaixa2);
            // Bands 3 and 4, stored as the text "null", must come back empty, hence the two
            // trailing spaces.
            Assert.Equal("Manhã Segunda 0600 1200  ", horarios[7].descHorario + " " + horarios[7].diaSemana + " " + horarios[7].horarioFaixa1 + " " + horarios[7].horarioFaixa2 + " " + horarios[7].horarioFaixa3 + " " + horarios[7].horarioFaixa4);

            // With (0, 0), the people linked to a horário are listed, yet Biometria 4, with
            // permission code 4, is not expected among them.
            List<RelatorioHorariosPessoas> pessoas = new clsRelatorioPessoasHorario().ListarHorariosPessoas(0, 0);
            // PermissaoAcesso is Liberado for code 3, "Crédito:" for code 2 with QtdCredito 5, and
            // "Período:" for code 1 with DtInicio kept as the raw stamp.
            Assert.Equal(new[] { "Ana Livre Liberado", "Bruno Livre Crédito: 5", "Carla Livre Período: 20250101000000" },
                pessoas.Select(p => p.NomePessoa + " " + p.DescricaoHorario + " " + p.PermissaoAcesso + (p.PermissaoAcesso == "Crédito:" ? " " + p.QtdCredito : p.PermissaoAcesso == "Período:" ? " " + p.DtInicio : "")));
        }
    }
}

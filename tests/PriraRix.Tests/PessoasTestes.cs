/*
 * Covers the Pessoas business class on a SQLite base from the creation script. It tests the full
 * record life cycle, uniqueness checks for card and registration, CPF check digits, and buscar,
 * which turns a card and an inner into an access status. NovaPessoa saves a person with profile 3
 * and academy 1, and Ligar links a person to an inner under a schedule through
 * HorariosPessoasInners. buscar's answers depend on those links, the Faixas of the schedule and
 * the recorded accesses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PriraRix.Negocios;
using Xunit;
using Status = EasyInnerSDK.Entity.Enumeradores.StatusPessoasPemissaoAcesso;

namespace PriraRix.Tests
{
    public class PessoasTestes
    {
        private static void CriarBase()
        {
            BaseTeste.CriarBaseDoArquivo(Path.Combine(BaseTeste.PastaSaida, "Script Banco", "ScriptPriraRixSQlite.sql"));
        }

        private static Pessoas NovaPessoa(string cartao, int permissao)
        {
            Pessoas p = new Pessoas { Nome = "Pessoa " + cartao, NomeDysplay = "P" + cartao, Cartao = cartao, Matricula = "M" + cartao, PermissoesAcesso = permissao };
            p.Perfil.Codigo = 3;
            p.Academia.Codigo = 1;
            Assert.True(new Pessoas().Adicionar(p));
            return p;
        }

        /// <summary>
        /// Reads the named public properties by reflection, for rows whose type the test does not
        /// name.
        /// </summary>
        private static object[] Valores(object item, params string[] propriedades)
        {
            return propriedades.Select(n => item.GetType().GetProperty(n).GetValue(item, null)).ToArray();
        }

        private static void Ligar(int horario, Pessoas p, int inner)
        {
            BaseTeste.Inserir("HorariosPessoasInners", "CodigoHorario, CodigoPessoa, CodigoInner", new object[] { horario, p.Codigo, inner });
        }

        [Fact]
        public void Cadastro_IncluiConsultaAlteraEExcluiComBilhetesEDados()
        {
            CriarBase();
            Pessoas p = NovaPessoa("1001", 2);
            p.QtdCredito = 5;
            p.DataInicio = new DateTime(2024, 1, 10);
            p.DataFim = new DateTime(2024, 2, 20);
            p.PessoaSemBio = true;
            Assert.True(p.Atualizar(p));
            Assert.True(p.Codigo > 0);
            // DataFim is stored as text in yyyyMMddHHmmss form, so 20 Feb 2024 becomes
            // 20240220000000.
            Assert.True(BaseTeste.Existe("SELECT * FROM Pessoas WHERE DataFim = @p0 AND QtdCredito = @p1", "20240220000000", 5));

            Pessoas lida = new Pessoas().consultar(p.Codigo);
            // Profile 3 is described as Aluno in the seeded data.
            Assert.Equal(new object[] { "Pessoa 1001", "P1001", "1001", "M1001", 3, "Aluno", 1, new DateTime(2024, 2, 20) },
                         new object[] { lida.Nome, lida.NomeDysplay, lida.Cartao, lida.Matricula, lida.Perfil.Codigo, lida.Perfil.Descricao, lida.Academia.Codigo, lida.DataFim });

            object linha = ((System.Collections.IList)new Pessoas().consultar("1001", OrdemPessoa.Nome))[0];
            // Permission 2 is shown as Crédito in the query rows.
            Assert.Equal(new object[] { p.Codigo, "Pessoa 1001", "1001", "M1001", "Aluno", "Crédito" }, Valores(linha, "Codigo", "Nome", "Cartao", "Matricula", "Perfil", "Permissao"));
            Assert.Equal("", new Pessoas().ListarPessoas("1001")[0].Email);
            Assert.Equal(new object[] { 0, "<Todos>" }, Valores(((System.Collections.IList)new Pessoas().Listar())[0], "Codigo", "Nome"));
            // PessoaSemBio, set above, puts the card in this list.
            Assert.Equal(new[] { "1001" }, new Pessoas().ListarCartoesSemBio());

            Assert.True(p.AtualizaCreditos(p.Codigo));
            // AtualizaCreditos takes one credit: 5 becomes 4.
            Assert.Equal(4, new Pessoas().consultar(p.Codigo).QtdCredito);

            // With no access record and no schedule link, both checks report nothing to remove.
            Assert.False(p.VerificaBilhetesExclusao(p.Codigo));
            Assert.False(p.VerificaDadosExclusao(p.Codigo));
            new clsAcessos().Adicionar(new clsAcessos { CodigoPessoa = p.Codigo, Inners = 1, Cartao = "1001", Datahora = "240101080000" });
            Ligar(1, p, 1);
            Assert.True(p.VerificaBilhetesExclusao(p.Codigo));
            Assert.True(p.VerificaDadosExclusao(p.Codigo));

            p.ExcluirBilhetes(p.Codigo);
            // ExcluirBilhetes clears the access records, so only the bilhetes check turns false
            // again.
            Assert.False(p.VerificaBilhetesExclusao(p.Codigo));
            Assert.True(p.Excluir(p.Codigo));
            // Excluir also removes the person's schedule links.
            Assert.False(BaseTeste.Existe("SELECT * FROM HorariosPessoasInners WHERE CodigoPessoa = @p0", p.Codigo));
            // A missing code yields an object with Codigo 0, not null.
            Assert.Equal(0, new Pessoas().consultar(p.Codigo).Codigo);
        }

        [Fact]
        public void CartaoEMatricula_LivresSoQuandoNenhumaOutraPessoaUsa()
        {
            CriarBase();
            Pessoas p = NovaPessoa("2001", 3);
            Pessoas nova = new Pessoas();
            // For a person not yet saved, a taken card or registration is reported as not free, an
            // unused one as free, and an empty registration as free.
            Assert.False(nova.VerificaCartao("2001"));
            Assert.False(nova.VerificaMatricula("M2001"));
            Assert.True(nova.VerificaCartao("2002"));
            Assert.True(nova.VerificaMatricula("M2002"));
            Assert.True(nova.VerificaMatricula(""));
            // The owner of the card and registration may keep them.
            Assert.True(p.VerificaCartao("2001"));
            Assert.True(p.VerificaMatricula("M2001"));
        }

        [Fact]
        public void ValidaCPF_DigitosVerificadoresConferidosComOuSemMascara()
        {
            // Masked and unmasked forms of the same digits both pass; a wrong last digit, repeated
            // digits and a ten-digit string fail.
            Assert.True(Utils.ValidaCPF("529.982.247-25"));
            Assert.True(Utils.ValidaCPF("52998224725"));
            Assert.False(Utils.ValidaCPF("529.982.247-24"));
            Assert.False(Utils.ValidaCPF("111.111.111-11"));
            Assert.False(Utils.ValidaCPF("5299822472"));
        }

        [Fact]
        public void Buscar_DecideOAcessoDeCadaPessoaNoInner()
        {
            CriarBase();
            // Inner 1 controls entries and inner 2 does not; people are linked only to inner 1.
            BaseTeste.Inserir("Inners", "Numero, Descricao, ControlaEntradas", new object[] { 1, "Catraca 1", 1 }, new object[] { 2, "Catraca 2", 0 });
            // This is a band on today's weekday that the current hour lies outside: at 14:00 it is
            // 00:00 to 01:00, and before 02:00 it is 22:00 to 23:00.
            string[] fora = DateTime.Now.Hour >= 2 ? new[] { "0000", "0100" } : new[] { "2200", "2300" };
            int dia = (int)DateTime.Now.DayOfWeek;
            BaseTeste.Inserir("Horarios", "Codigo, Descricao", new object[] { 2, "Fora" });
            BaseTeste.Inserir("Faixas", "CodHorario, DiaSemana, Faixa, Horario", new object[] { 2, dia, 1, fora[0] }, new object[] { 2, dia, 2, fora[1] });

            Pessoas liberado = NovaPessoa("3001", 3);
            Pessoas bloqueado = NovaPessoa("3002", 4);
            Pessoas semCredito = NovaPessoa("3003", 2);
            // Permission 1 depends on the period: vencido ended yesterday and is refused, while
            // emDia ends today and passes, so the end date counts as inside.
            Pessoas vencido = NovaPessoa("3004", 1);
            vencido.DataInicio = DateTime.Today.AddDays(-30);
            vencido.DataFim = DateTime.Today.AddDays(-1);
            vencido.Atualizar(vencido);
            Pessoas emDia = NovaPessoa("3005", 1);
            emDia.DataInicio = DateTime.Today.AddDays(-30);
            emDia.DataFim = DateTime.Today;
            emDia.Atualizar(emDia);
            Pessoas foraHorario = NovaPessoa("3006", 3);
            Pessoas limite = NovaPessoa("3007", 3);
            limite.ControlaEntradaDia = true;
            // One entry a day: allowed until an access dated now is recorded below.
            limite.QtdEntradaDia = 1;
            limite.Atualizar(limite);
            foreach (Pessoas p in new[] { liberado, bloqueado, semCredito, vencido, emDia, limite })
                Ligar(1, p, 1);
            // Schedule 2 holds only the band outside the current hour, so 3006 gets
            // BloqueadoPorHorario.
            Ligar(2, foraHorario, 1);

            Func<string, int, Status> status = (cartao, inner) => new Pessoas().buscar(cartao, inner).StatusPermissao;
            Assert.Equal(Status.Liberado, status("3001", 1));
            // The same card on inner 2, to which it has no link, gets BloqueadoPorInner.
            Assert.Equal(Status.BloqueadoPorInner, status("3001", 2));
            Assert.Equal(Status.Bloqueado, status("3002", 1));
            Assert.Equal(Status.BloqueadoPorCredito, status("3003", 1));
            Assert.Equal(Status.BloqueadoPorPeriodo, status("3004", 1));
            Assert.Equal(Status.Liberado, status("3005", 1));
            Assert.Equal(Status.BloqueadoPorHorario, status("3006", 1));
            Assert.Equal(Status.Liberado, status("3007", 1));
            // Datahora is written as yyMMddHHmmss text.
            new clsAcessos().Adicionar(new clsAcessos { CodigoPessoa = limite.Codigo, Inners = 1, Cartao = "3007", Complemento = 0, Datahora = DateTime.Now.ToString("yyMMddHHmmss") });
            Assert.Equal(Status.BloqueadoPorAcessosDia, status("3007", 1));

            // Cartão desconhecido: o próprio objeto é preenchido e devolvido sem cartão (OnlineController lê dos dois jeitos).
            Pessoas reusada = new Pessoas().buscar("3001", 1);
            Pessoas desconhecida = reusada.buscar("9999", 1);
            Assert.Same(reusada, desconhecida);
            Assert.Null(reusada.Cartao);
            Assert.Equal(0, reusada.Codigo);
            Assert.Equal("", reusada.Nome);
            // Nome is reset to an empty string while Cartao is null, and the status is plain
            // Bloqueado.
            Assert.Equal(Status.Bloqueado, reusada.StatusPermissao);

            // Every person linked to inner 1 is listed in card order, with 3006 included under its
            // schedule 2.
            Assert.Equal(new[] { "3001", "3002", "3003", "3004", "3005", "3006", "3007" }, new Pessoas().listarHorariosPessoas(1).Select(h => h.cartao));
            Assert.Equal(2, new Pessoas().listarHorariosPessoas(1).Single(h => h.cartao == "3006").horario);
        }
    }
}

/*
 * Checks the persistence of turnstile records (Inners) on a SQLite base built from the creation
 * script. It covers adding, updating, listing only active records and converting to the SDK Inner,
 * plus the number and description lookups that detect values already in use.
 */
using System.Collections.Generic;
using System.IO;
using EasyInnerSDK.Entity;
using PriraRix.Negocios;
using Xunit;

namespace PriraRix.Tests
{
    public class InnersTestes
    {
        private static void CriarBase()
        {
            BaseTeste.CriarBaseDoArquivo(Path.Combine(BaseTeste.PastaSaida, "Script Banco", "ScriptPriraRixSQlite.sql"));
        }

        /// <summary>
        /// Fixed field values; only number, description and active flag vary, so the read-back
        /// assertions know what to expect.
        /// </summary>
        private static Inners NovaCatraca(int numero, string descricao, bool ativo)
        {
            return new Inners
            {
                Numero = numero, Descricao = descricao, Qtddigcartao = 14, Leitor1 = TipoLeitor.TOPPROX_ABATRACK_II,
                Acionamento1 = Acionamento.CATRACA_ENTRADA_SAIDA, Tempoacionamento = 5, Apresentacaolinha1 = "BEM VINDO",
                LiberadoLinha1 = "LIBERADO", BloqueadoLinha1 = "BLOQUEADO", Ativo = ativo, TipoBiometria = 1
            };
        }

        [Fact]
        public void AdicionarEAtualizar_CatracaAtivaLidaDeVolta()
        {
            CriarBase();
            Inners catraca = NovaCatraca(1, "Entrada", true);
            Assert.True(catraca.Adicionar(catraca));
            // An inactive second record lets the test confirm that ListarAtivos leaves it out.
            Assert.True(catraca.Adicionar(NovaCatraca(2, "Desativada", false)));

            catraca.Descricao = "Portaria";
            catraca.Sentido = 1;
            catraca.Biometrico = true;
            catraca.TipoBiometria = 3;
            catraca.Cartaomaster = "123";
            Assert.True(catraca.Atualizar(catraca));

            List<Inners> ativas = new Inners().ListarAtivos();
            // Assert.Single fails unless exactly one active record comes back.
            Inners lida = Assert.Single(ativas);
            Inner inner = lida.toInner();
            Assert.Equal(1, inner.Numero);
            Assert.Equal("Portaria", inner.Descricao);
            Assert.Equal(14, inner.Qtddigcartao);
            Assert.Equal(TipoLeitor.TOPPROX_ABATRACK_II, inner.Leitor1);
            Assert.Equal(1, inner.Sentido);
            Assert.True(inner.Biometrico);
            Assert.Equal(3, inner.TipoBiometria);
            Assert.Equal("123", inner.Cartaomaster);
            Assert.Equal("BEM VINDO", inner.Apresentacaolinha1);
        }

        [Fact]
        public void ConsultaNumeroInner_NumeroExistenteRecusado()
        {
            CriarBase();
            // idIdentity supplies a number not yet in use; once this record is saved, that number
            // counts as taken.
            Inners catraca = NovaCatraca(new Inners().idIdentity(), "Saida", true);
            Assert.True(catraca.Adicionar(catraca));

            Assert.True(catraca.ConsultaNumeroInner(catraca.Numero));
            // After the insert idIdentity yields a different, free number, so the lookup reports
            // it absent.
            Assert.False(catraca.ConsultaNumeroInner(catraca.idIdentity()));
            Assert.True(catraca.ConsultaDescricaoInner("Saida"));
        }
    }
}

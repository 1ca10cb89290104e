/*
 * Runs the business-layer classes against a database and checks logins, per-company numbering of
 * customers and sales orders, company filtering of lookups, and stock reservation by order items.
 * xUnit builds a new instance for each test, so the constructor's rows are every test's starting
 * state, and tests add their own rows with Inserir. Each BLL call takes parameters built by P from
 * name/value pairs plus a ConfiguracaoDTO, whose Erro carries failures. Results are read back
 * through the BLL or with direct SQL through Ler, and AoMesmoTempo repeats a call concurrently to
 * test simultaneous writes.
 */
using System.Linq;
using Xunit;
using ZenmeNix.BLL;
using ZenmeNix.DTO;

namespace BackEnd.Tests
{
    public class ZenmeNixTeste : BancoTeste
    {
        /// <summary>
        /// Seeds employee 1 (Ana), user 10 "ana" linked to her with access days 2 and 4, operation
        /// 5 (S, VENDA) and operation 6 (E, COMPRA) in company 1, product 7, and its stock row with
        /// 10.0 available and 2.0 reserved.
        /// </summary>
        public ZenmeNixTeste()
        {
            Inserir("Funcionario", 1, "Ana", null);
            Inserir("Usuario", 10, "ana", "segredo", 1);
            Inserir("AcessoSistema", 10, 2);
            Inserir("AcessoSistema", 10, 4);
            Inserir("Operacao", 5, 1, "S", "VENDA");
            Inserir("Operacao", 6, 1, "E", "COMPRA");
            Inserir("Produto", 7, 1, "Parafuso", null);
            Inserir("Estoque", 1, 7, 10.0, 2.0);
        }

        [Fact]
        public void ValidarLoginTrazFuncionarioEDiasDeAcesso()
        {
            LoginDTO login = new LoginBLL().ValidarLogin(P("@Login", "ana", "@Senha", "segredo"), conf);

            Assert.Equal(10, login.CodUsuario);
            Assert.Equal("Ana", login.NomeFunc);
            // The days come back in insertion order, 2 then 4.
            Assert.Equal(new[] { 2, 4 }, login.DiasAcesso.Select(d => d.DiaSemana));
        }

        [Fact]
        public void ValidarLoginComSenhaErradaNaoTrazUsuario()
        {
            // A wrong password still returns a DTO rather than null, with CodUsuario 0, no name
            // and an empty day list.
            LoginDTO login = new LoginBLL().ValidarLogin(P("@Login", "ana", "@Senha", "errada"), conf);

            Assert.Equal(0, login.CodUsuario);
            Assert.Null(login.NomeFunc);
            Assert.Empty(login.DiasAcesso);
        }

        [Fact]
        public void ValidarLoginPorImeiAchaOImeiAlterado()
        {
            // The IMEI is stored on employee 1, and the IMEI lookup reaches user 10 through that
            // employee; an unknown IMEI gives CodUsuario 0.
            Assert.True(new FuncionarioBLL().AlterarImeiFuncionario(P("@Imei", "3579", "@CodFunc", 1), conf));

            LoginDTO login = new LoginBLL().ValidarLoginPorImei(P("@Imei", "3579"), conf);

            Assert.Equal(10, login.CodUsuario);
            Assert.Equal(2, login.DiasAcesso.Count);
            Assert.Equal(0, new LoginBLL().ValidarLoginPorImei(P("@Imei", "0000"), conf).CodUsuario);
        }

        [Fact]
        public void InserirClienteNumeraDepoisDoUltimoDaEmpresa()
        {
            // Company 1's highest NumCli is 41, while company 2 has 99, so the next company 1
            // number must be 42 and not 100.
            Inserir("Cliente", 1, 1, 41, "Loja A", "111", 1);
            Inserir("Cliente", 2, 2, 99, "Loja B", "222", null);
            ClienteBLL bll = new ClienteBLL();

            // CNPJ "222" exists only in company 2, so the duplicate check is per company and lets
            // this insert through.
            Assert.True(bll.InserirCliente(P("@CodEmpr", 1, "@NomeCli", "Loja C", "@CGCCPFCli", "222", "@CodFunc", 1), conf), conf.Erro);

            Assert.Equal("Loja C", bll.RetornarCliente(P("@CodEmpr", 1, "@NumCli", 42), conf).NomeCli);
            Assert.Equal(2, bll.RetornarTodosClientes(P("@CodEmpr", 1), conf).Count);
            Assert.Null(bll.RetornarCliente(P("@CodEmpr", 1, "@NumCli", 43), conf));

            // Customers saved at the same time each get their own number.
            AoMesmoTempo(() => new ClienteBLL().InserirCliente(P("@CodEmpr", 1, "@NomeCli", "Loja", "@CGCCPFCli", System.Guid.NewGuid().ToString(), "@CodFunc", null), new ConfiguracaoDTO()));
            // Each concurrent call gets a GUID document so none is refused as a repeat, and its
            // own ConfiguracaoDTO so no two calls share the Erro field; 20 distinct numbers above
            // 42 show that no two inserts took the same number.
            Assert.Equal(20L, Ler("SELECT COUNT(DISTINCT NumCli) FROM Cliente WHERE CodEmpr = @CodEmpr AND NumCli > @NumCli", "@CodEmpr", 1, "@NumCli", 42));
        }

        [Theory]
        [InlineData(1, "Já existe o cliente com o CNPJ 111 cadastrado para o vendedor Ana")]
        [InlineData(null, "Já existe o cliente com o CNPJ 111. O cliente não possui vendedor.")]
        public void InserirClienteRecusaCnpjRepetidoNaEmpresa(object vendedor, string erro)
        {
            // The seeded customer's seller is either employee 1 or null, which selects which of
            // the two messages is expected.
            Inserir("Cliente", 1, 1, 1, "Loja A", "111", vendedor);

            Assert.False(new ClienteBLL().InserirCliente(P("@CodEmpr", 1, "@NomeCli", "Outra", "@CGCCPFCli", "111", "@CodFunc", null), conf));

            Assert.Equal(erro, conf.Erro);
            // The refused insert leaves the table with only the seeded customer.
            Assert.Equal(1L, Ler("SELECT COUNT(*) FROM Cliente"));
        }

        [Fact]
        public void EditarClienteMantemONumero()
        {
            Inserir("Cliente", 1, 1, 41, "Loja A", "111", null);

            // The customer is found by company and CNPJ; NumCli 41 must stay unchanged.
            Assert.True(new ClienteBLL().EditarCliente(P("@CodEmpr", 1, "@CGCCPFCli", "111", "@NomeCli", "Loja Nova", "@CodFunc", 1), conf));

            Assert.Equal("Loja Nova", Ler("SELECT NomeCli FROM Cliente WHERE NumCli = @NumCli", "@NumCli", 41));
        }

        [Fact]
        public void ConsultasFiltramPelosParametros()
        {
            Inserir("CondicaoPagamento", 1, 1, "30 dias");
            Inserir("Almoxarifado", 1, 1, "Central");
            Inserir("CategoriaProduto", 1, 1, "Ferragens");
            Inserir("Transportadora", 1, 1, "Rápida");
            Inserir("TabelaPreco", 1, 1, 7, 2.5);
            // A second row in company 2 for every lookup table makes each Single call fail unless
            // the query filters on CodEmpr.
            foreach (string tabela in new[] { "CondicaoPagamento", "Almoxarifado", "CategoriaProduto", "Transportadora" })
                Inserir(tabela, 2, 2, "De outra empresa");
            Inserir("Produto", 8, 2, "Porca", null);

            Assert.Equal("30 dias", new CondicaoPagamentoBLL().RetornarCondicoesPagamento(P("@CodEmpr", 1), conf).Single().DescrCondPgto);
            Assert.Equal("Central", new AlmoxarifadoBLL().RetornarAlmoxarifados(P("@CodEmpr", 1), conf).Single().DescrAlmox);
            Assert.Equal("Ferragens", new CategoriaProdutoBLL().RetornarCategoriaProdutos(P("@CodEmpr", 1), conf).Single().DescrCatProd);
            Assert.Equal("Rápida", new TransportadoraBLL().RetornarTransportadora(P("@CodEmpr", 1), conf).Single().NomeTransp);
            Assert.Equal(2.5, new TabelaPrecoBLL().RetornarListaPreco(P("@CodEmpr", 1, "@CodTabPreco", 1), conf).Single().Preco);
            Assert.Equal("Parafuso", new ProdutoBLL().RetornarProdutos(P("@CodEmpr", 1), conf).Single().DescrProd);
            // Product 8 belongs to company 2 yet is found by CodProd alone, while the absent code
            // 9 gives null.
            Assert.Equal("Porca", new ProdutoBLL().RetornarProduto(P("@CodProd", 8), conf).DescrProd);
            Assert.Null(new ProdutoBLL().RetornarProduto(P("@CodProd", 9), conf));
        }

        [Fact]
        public void EstoqueLidoEAtualizado()
        {
            EstoqueBLL bll = new EstoqueBLL();

            // The new balances replace the seeded 10.0 and 2.0 instead of being added to them.
            bll.AtualizarDadosEstoque(P("@SaldoDisp", 4.0, "@SaldoReserv", 1.5, "@CodProd", 7), conf);

            EstoqueDTO estoque = bll.RetornarDadosEstoqueProduto(P("@CodEmpr", 1, "@CodProd", 7), conf).Single();
            Assert.Equal(4.0, estoque.SaldoDisponivel);
            Assert.Equal(1.5, estoque.SaldoReservado);
        }

        [Fact]
        public void RetornarTesAchaAOperacaoOuZero()
        {
            // Operation 6 matches company 1, type E and COMPRA; company 2 has no such operation,
            // so 0 is returned.
            Assert.Equal(6, new OperacaoBLL().RetornarTes(P("@CodEmpr", 1, "@TipoTes", "E", "@DescrFinTes", "COMPRA"), conf));
            Assert.Equal(0, new OperacaoBLL().RetornarTes(P("@CodEmpr", 2, "@TipoTes", "E", "@DescrFinTes", "COMPRA"), conf));
        }

        [Fact]
        public void InserirPedidoVendaNumeraELevaAOperacaoDeVenda()
        {
            Inserir("PedidoVenda", 1, 118, 1, null, 5);
            Inserir("PedidoVenda", 2, 500, 1, null, 5);
            PedidoVendaBLL bll = new PedidoVendaBLL();

            // Company 1's last order is 118 and company 2's is 500, so the new number is 119.
            Assert.Equal(119, bll.InserirPedidoVenda(P("@CodEmpr", 1, "@CodCli", 3, "@CodCondPgto", 1), conf));

            PedidoVendaDTO pedido = bll.ListarPedidoVenda(P("@CodEmpr", 1, "@NumPed", 119), conf).Single();
            // CodTes 5 is company 1's S/VENDA operation, attached automatically to the order.
            Assert.Equal(5, pedido.CodTes);
            Assert.Equal(3, pedido.CodCli);

            // Orders saved at the same time each get their own number.
            int[] numeros = AoMesmoTempo(() => new PedidoVendaBLL().InserirPedidoVenda(P("@CodEmpr", 1, "@CodCli", 3, "@CodCondPgto", 1), new ConfiguracaoDTO { CodEmpr = 1 }));
            // 20 concurrent inserts must produce exactly 120 to 139, with no gaps or repeats.
            Assert.Equal(Enumerable.Range(120, 20), numeros.OrderBy(n => n));
        }

        [Fact]
        public void InserirPedidoVendaItemPassaAQuantidadeParaOReservado()
        {
            Inserir("PedidoVenda", 1, 1, 3, null, 5);
            // The item is also set on conf, alongside the same values passed as parameters.
            conf.PedidoVendaItem = new PedidoVendaItemDTO { CodProd = 7, Qtditem = 3 };

            Assert.True(new PedidoVendaItemBLL().InserirPedidoVendaItem(P("@CodEmpr", 1, "@NumPed", 1, "@CodProd", 7, "@Qtditem", 3.0), conf));

            Assert.Equal(5L, Ler("SELECT CodTes FROM PedidoVendaItem WHERE NumPed = @NumPed AND CodProd = @CodProd", "@NumPed", 1, "@CodProd", 7));
            // Reserving 3 moves stock from 10.0/2.0 to 7.0/5.0; Ler returns doubles for these
            // columns and a long for CodTes.
            Assert.Equal(7.0, Ler("SELECT SaldoDisp FROM Estoque"));
            Assert.Equal(5.0, Ler("SELECT SaldoReserv FROM Estoque"));

            // Items inserted at the same time each reserve their quantity.
            AoMesmoTempo(() => new PedidoVendaItemBLL().InserirPedidoVendaItem(P("@CodEmpr", 1, "@NumPed", 1, "@CodProd", 7, "@Qtditem", 1.0), new ConfiguracaoDTO { CodEmpr = 1, PedidoVendaItem = new PedidoVendaItemDTO { CodProd = 7, Qtditem = 1 } }));
            // 20 reservations of 1 each take 7 − 20 = −13 available and 5 + 20 = 25 reserved, so
            // every concurrent update is counted.
            Assert.Equal(-13.0, Ler("SELECT SaldoDisp FROM Estoque"));
            Assert.Equal(25.0, Ler("SELECT SaldoReserv FROM Estoque"));
        }

        [Fact]
        public void ErroDoBancoNoItemChegaAConfiguracaoSemMexerNoEstoque()
        {
            conf.PedidoVendaItem = new PedidoVendaItemDTO { CodProd = 7, Qtditem = 3 };

            // A null quantity makes the item insert fail with the database's NOT NULL error. That
            // error is copied into conf.Erro, and SaldoDisp stays at the seeded 10.0.
            Assert.False(new PedidoVendaItemBLL().InserirPedidoVendaItem(P("@CodEmpr", 1, "@NumPed", 1, "@CodProd", 7, "@Qtditem", null), conf));

            Assert.Contains("NOT NULL constraint failed: PedidoVendaItem.Qtditem", conf.Erro);
            Assert.Equal(10.0, Ler("SELECT SaldoDisp FROM Estoque"));
        }
    }
}

/*
 * Builds a fresh SQLite database at the path given on the command line and runs the library
 * through one sequence of calls. It sets AcessoDados.StringConexao, runs Schema.sql, and seeds one
 * employee, user, operation, product and stock row. It then logs in, inserts the same customer
 * twice, creates an order with one item, reads the product's stock, and writes and reads back a
 * location. One ConfiguracaoDTO is passed to every call; it carries company 1 and collects the
 * last database error in Erro.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ZenmeNix.BLL;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace Exemplo
{
    /// <summary>
    /// Makes a new database at the path given, adds the rows its calls need and calls the BLLs.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // Exactly one argument is required, and an existing file is refused so that the schema
            // script always runs on an empty database.
            if (args.Length != 1 || File.Exists(args[0]))
            {
                Console.WriteLine("Uso: Exemplo <caminho de um novo arquivo de banco>");
                return;
            }
            ConfiguracaoDTO conf = new ConfiguracaoDTO { CodEmpr = 1 };
            // Must be set before any AcessoDados call, since every call opens its connection from
            // this static string.
            AcessoDados.StringConexao = "Data Source=" + args[0];
            // Schema.sql is read from the folder beside the executable and run as one batch with
            // an empty parameter list.
            AcessoDados.Executar(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql")), new List<ParamDTO>(), conf);
            // One batch of five inserts sharing a single parameter list; @CodEmpr serves three of
            // them, and stock for product 7 starts at 10 available and 0 reserved.
            AcessoDados.Executar("INSERT INTO Funcionario (CodFunc, NomeFunc) VALUES (@CodFunc, @NomeFunc);"
                + " INSERT INTO Usuario (CodUsu, Login, Senha, CodFunc) VALUES (@CodUsu, @Login, @Senha, @CodFunc);"
                + " INSERT INTO Operacao (CodTes, CodEmpr, TipoTes, DescrFinTes) VALUES (@CodTes, @CodEmpr, @TipoTes, @DescrFinTes);"
                + " INSERT INTO Produto (CodProd, CodEmpr, DescrProd) VALUES (@CodProd, @CodEmpr, @DescrProd);"
                + " INSERT INTO Estoque (CodEmpr, CodProd, SaldoDisp, SaldoReserv) VALUES (@CodEmpr, @CodProd, @SaldoDisp, @SaldoReserv)",
                Parametros("@CodFunc", 1, "@NomeFunc", "Ana", "@CodUsu", 1, "@Login", "ana", "@Senha", "segredo", "@CodTes", 5, "@CodEmpr", 1,
                    "@TipoTes", "S", "@DescrFinTes", "VENDA", "@CodProd", 7, "@DescrProd", "Parafuso", "@SaldoDisp", 10.0, "@SaldoReserv", 0.0), conf);

            LoginDTO login = new LoginBLL().ValidarLogin(Parametros("@Login", "ana", "@Senha", "segredo"), conf);
            Console.WriteLine("Usuário " + login.CodUsuario + ": " + login.NomeFunc);

            // The identical customer is inserted twice on purpose; the next statement prints
            // whatever error text the second call left in conf.Erro.
            for (int i = 0; i < 2; i++)
                new ClienteBLL().InserirCliente(Parametros("@CodEmpr", 1, "@NomeCli", "Loja A", "@CGCCPFCli", "12345678000190", "@CodFunc", 1), conf);
            Console.WriteLine("Segundo cliente: " + conf.Erro);
            // Cleared so that an error left by the duplicate insert is not mistaken for one from
            // the calls below.
            conf.Erro = null;

            // @CodCondPgto is passed as null, which the data layer binds as SQL NULL.
            int numPed = new PedidoVendaBLL().InserirPedidoVenda(Parametros("@CodEmpr", 1, "@CodCli", 1, "@CodCondPgto", null), conf);
            Console.WriteLine("Pedido " + numPed);
            // Set before the item insert, which receives conf; product 7 and quantity 3 match the
            // parameters passed alongside.
            conf.PedidoVendaItem = new PedidoVendaItemDTO { CodProd = 7, Qtditem = 3 };
            new PedidoVendaItemBLL().InserirPedidoVendaItem(Parametros("@CodEmpr", 1, "@NumPed", numPed, "@CodProd", 7, "@Qtditem", 3.0), conf);
            // Indexes [0] directly, so an empty result, either no stock row or a database error,
            // throws here.
            EstoqueDTO estoque = new EstoqueBLL().RetornarDadosEstoqueProduto(Parametros("@CodEmpr", 1, "@CodProd", 7), conf)[0];
            Console.WriteLine("Estoque do produto 7: disponível " + estoque.SaldoDisponivel + ", reservado " + estoque.SaldoReservado);

            BLL.SIGEE.HistoricoLocalizacaoBLL historicoBLL = new BLL.SIGEE.HistoricoLocalizacaoBLL();
            // Latitude and longitude go in as doubles with DateTime.Now as the timestamp; the
            // history is then read back for employee 1.
            historicoBLL.InserirHistoricoLocalizacao(Parametros("@CodFunc", 1, "@Latitude", -23.55, "@Longitude", -46.63, "@DataHora", DateTime.Now), conf);
            foreach (DTO.SIGEE.HistoricoLocalizacaoDTO historico in historicoBLL.RetornarHistoricoLocalizacao(Parametros("@CodFunc", 1), conf))
                Console.WriteLine("Localização: " + historico.Latitude + ", " + historico.Longitude + " em " + historico.DataHora);
        }

        private static List<ParamDTO> Parametros(params object[] nomesValores)
        {
            List<ParamDTO> lista = new List<ParamDTO>();
            for (int i = 0; i < nomesValores.Length; i += 2)
                lista.Add(new ParamDTO { NomeParametro = (string)nomesValores[i], ValorParametro = nomesValores[i + 1] });
            return lista;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Xunit;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    /// <summary>
    /// Gives each test a new database file made from the schema, for company 1.
    /// </summary>
    public abstract class BancoTeste : IDisposable
    {
        private readonly string arquivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        protected readonly ConfiguracaoDTO conf = new ConfiguracaoDTO { CodEmpr = 1 };

        protected BancoTeste()
        {
            AcessoDados.StringConexao = "Data Source=" + arquivo;
            AcessoDados.Executar(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql")), new List<ParamDTO>(), conf);
        }

        /// <summary>
        /// P("@CodEmpr", 1, "@CodProd", 7) is the list of those two parameters.
        /// </summary>
        protected static List<ParamDTO> P(params object[] nomesValores)
        {
            List<ParamDTO> lista = new List<ParamDTO>();
            for (int i = 0; i < nomesValores.Length; i += 2)
                lista.Add(new ParamDTO { NomeParametro = (string)nomesValores[i], ValorParametro = nomesValores[i + 1] });
            return lista;
        }

        /// <summary>
        /// Adds a row with the values in the schema's column order.
        /// </summary>
        protected void Inserir(string tabela, params object[] valores)
        {
            string nomes = string.Join(", ", valores.Select((valor, i) => "@p" + i));
            Assert.True(AcessoDados.Executar("INSERT INTO " + tabela + " VALUES (" + nomes + ")", valores.SelectMany((valor, i) => P("@p" + i, valor)).ToList(), conf), conf.Erro);
        }

        protected object Ler(string sql, params object[] nomesValores)
        {
            return AcessoDados.Escalar(sql, P(nomesValores), conf);
        }

        /// <summary>
        /// Runs the call twenty times at once, each on its own thread, and returns the results.
        /// </summary>
        protected static R[] AoMesmoTempo<R>(Func<R> chamada)
        {
            return Task.WhenAll(Enumerable.Range(0, 20).Select(i => Task.Factory.StartNew(chamada, TaskCreationOptions.LongRunning))).Result;
        }

        public void Dispose()
        {
            SqliteConnection.ClearAllPools();
            File.Delete(arquivo);
        }
    }
}

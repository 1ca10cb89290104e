/*
 * Runs the SIGEE BLLs against a fresh database for each test, seeded with employee 1 and task 3.
 * Each test calls a BLL and then checks the stored rows, either through Ler or through the BLL's
 * own read. BLL methods that return strings are compared with "true" and "false".
 */
using System;
using System.Linq;
using BLL.SIGEE;
using DTO.SIGEE;
using Xunit;

namespace BackEnd.Tests
{
    public class SIGEETeste : BancoTeste
    {
        public SIGEETeste()
        {
            // Employee 1 and task 3 are the keys that every test below refers to.
            Inserir("Funcionario", 1, "Ana", null);
            Inserir("Tarefa", 3, 1, "Visitar loja", "ABERTA", null);
        }

        [Fact]
        public void InserirAnexoGuardaOArquivo()
        {
            Assert.True(new AnexoTarefaBLL().Inserir(P("@CodTarefa", 3, "@NomeArquivo", "foto.jpg", "@Arquivo", new byte[] { 1, 2, 3 }), conf));

            // Reads the blob back and compares it with the three bytes written.
            Assert.Equal(new byte[] { 1, 2, 3 }, Ler("SELECT Arquivo FROM AnexoTarefa WHERE CodTarefa = @CodTarefa AND NomeArquivo = @NomeArquivo", "@CodTarefa", 3, "@NomeArquivo", "foto.jpg"));
        }

        [Fact]
        public void ClienteInseridoEditadoERetornado()
        {
            ClienteBLL bll = new ClienteBLL();
            // A customer already in the table before the BLL inserts one; the Single below expects
            // the read filtered by @CodFunc 1 to return only the BLL's customer.
            Inserir("Cliente", 4, 1, null, "Loja A", "111", 2);

            Assert.Equal("true", bll.InserirCliente(P("@CodEmpr", 1, "@NomeCli", "Loja B", "@CGCCPFCli", "222", "@CodFunc", 1), conf));
            // The code comes back as a string and is parsed for the edit.
            string codCli = bll.RetornarUltimoClienteInseriridoFuncionarioa(P("@CodFunc", 1), conf);
            Assert.Equal("true", bll.EditarCliente(P("@CodCli", int.Parse(codCli), "@NomeCli", "Loja C", "@CGCCPFCli", "333"), conf));

            ClienteDTO cliente = bll.RetornarClientes(P("@CodFunc", 1), conf).Single();
            Assert.Equal(codCli, cliente.CodCli.ToString());
            Assert.Equal("Loja C", cliente.NomeCli);
            // No customer has code 99, so the test expects "false".
            Assert.Equal("false", bll.EditarCliente(P("@CodCli", 99, "@NomeCli", "X", "@CGCCPFCli", "9"), conf));
        }

        [Fact]
        public void HistoricoLocalizacaoGravadoELidoPorFuncionario()
        {
            HistoricoLocalizacaoBLL bll = new HistoricoLocalizacaoBLL();
            DateTime quando = new DateTime(2026, 12, 13, 9, 30, 0);

            Assert.True(bll.InserirHistoricoLocalizacao(P("@CodFunc", 1, "@Latitude", -23.5, "@Longitude", -46.6, "@DataHora", quando), conf));
            // A second position a day earlier at 08:00; the Single below expects the read filtered
            // by @DataHora to leave it out.
            Inserir("HistoricoLocalizacao", 9, 1, 0.0, 0.0, "2026-12-12 08:00:00");

            HistoricoLocalizacaoDTO historico = bll.RetornarHistoricoLocalizacao(P("@CodFunc", 1, "@DataHora", quando), conf).Single();
            Assert.Equal(-23.5, historico.Latitude);
            Assert.Equal(-46.6, historico.Longitude);
            // The time written as a DateTime is expected to read back equal, to the second.
            Assert.Equal(quando, historico.DataHora);
        }

        [Fact]
        public void DespesaKmContadaPorFuncionarioEDia()
        {
            // Three rows: a KM expense on the 13th, another type on the 13th and a KM expense on
            // the 14th. For the 13th, the count is therefore 1 and the code is 20.
            Inserir("ReembolsoDespesa", 20, 1, "2026-12-13", "KM", 35.0);
            Inserir("ReembolsoDespesa", 21, 1, "2026-12-13", "ALIMENTACAO", 40.0);
            Inserir("ReembolsoDespesa", 22, 1, "2026-12-14", "KM", 12.0);
            ReembolsoDespesaBLL bll = new ReembolsoDespesaBLL();
            ReembolsoDespesaDTO dia = new ReembolsoDespesaDTO { CodFunc = 1, DataDespesa = new DateTime(2026, 12, 13) };

            Assert.Equal(1, bll.RetornarQtdDespesaKmPorDia(dia));
            Assert.Equal(20, bll.RetornarDespesaKmFuncionarioDia(dia));
            // The 15th has no KM row, and the test expects 0.
            Assert.Equal(0, bll.RetornarDespesaKmFuncionarioDia(new ReembolsoDespesaDTO { CodFunc = 1, DataDespesa = new DateTime(2026, 12, 15) }));
        }

        [Fact]
        public void TarefaAtualizadaPeloCodigo()
        {
            Assert.Equal("true", new TarefaBLL().AtualizarDadosTarefa(P("@CodTarefa", 3, "@Situacao", "CONCLUIDA", "@Observacao", "Entregue"), conf));

            // Task 3 is the only task row, so the query needs no WHERE clause.
            Assert.Equal("CONCLUIDA", Ler("SELECT Situacao FROM Tarefa"));
            // Task 4 doesn't exist, so the test expects "false".
            Assert.Equal("false", new TarefaBLL().AtualizarDadosTarefa(P("@CodTarefa", 4, "@Situacao", "X", "@Observacao", "Y"), conf));
        }

        [Fact]
        public void TrajetoGuardadoNaTarefa()
        {
            Assert.Equal("true", new TarefaTrajetoBLL().InserirTrajeto(P("@CodTarefa", 3, "@Latitude", -23.5, "@Longitude", -46.6, "@DataHora", DateTime.Now), conf));

            // Longitude is expected to read back as the double written.
            Assert.Equal(-46.6, Ler("SELECT Longitude FROM TrajetoTarefa WHERE CodTarefa = @CodTarefa", "@CodTarefa", 3));
        }
    }
}

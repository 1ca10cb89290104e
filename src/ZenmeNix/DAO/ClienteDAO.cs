/*
 * Reads and writes the main module's customers, which are numbered per company in NumCli. Reads go
 * through Filtrar or Consultar into ClienteDTO. RetornarUltimoNum gives the highest number in use,
 * and InserirCliente computes the number inside its own INSERT statement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace ZenmeNix.DAO
{
    public class ClienteDAO
    {
        public List<ClienteDTO> RetornarTodosClientes(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return AcessoDados.Filtrar<ClienteDTO>("SELECT * FROM Cliente", listParams, confDTO);
        }

        public ClienteDTO RetornarCliente(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            // Gives the first match, or null when no row matches or the query failed.
            return RetornarTodosClientes(listParams, confDTO).FirstOrDefault();
        }

        public int RetornarUltimoNum(int codEmpr, ConfiguracaoDTO confDTO)
        {
            List<ParamDTO> listParams = new List<ParamDTO> { new ParamDTO { NomeParametro = "@CodEmpr", ValorParametro = codEmpr } };
            // MAX over no rows is NULL, which Escalar returns as null and Convert.ToInt32 turns
            // into 0, so a company with no customers gives 0.
            return Convert.ToInt32(AcessoDados.Escalar("SELECT MAX(NumCli) FROM Cliente WHERE CodEmpr = @CodEmpr", listParams, confDTO));
        }

        /// <summary>
        /// Inserts the customer under @NumCli, or under the company's next number when another
        /// customer took @NumCli meanwhile.
        /// </summary>
        public bool InserirCliente(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            // The two-argument scalar MAX picks the larger of the company's next number and
            // @NumCli. With numbers 1 to 5 in use and @NumCli 4, the row gets 6; with @NumCli 9 it
            // gets 9. For a company with no customers, IFNULL makes the next number 1.
            return AcessoDados.Executar("INSERT INTO Cliente (CodEmpr, NumCli, NomeCli, CGCCPFCli, CodFunc) VALUES (@CodEmpr, (SELECT MAX(IFNULL(MAX(NumCli), 0) + 1, @NumCli) FROM Cliente WHERE CodEmpr = @CodEmpr), @NomeCli, @CGCCPFCli, @CodFunc)", listParams, confDTO);
        }

        public bool EditarCliente(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            // Finds the row by company and tax number, not by code, and changes only its name and
            // seller; with no match it returns false.
            return AcessoDados.Executar("UPDATE Cliente SET NomeCli = @NomeCli, CodFunc = @CodFunc WHERE CodEmpr = @CodEmpr AND CGCCPFCli = @CGCCPFCli", listParams, confDTO);
        }

        /// <summary>
        /// The company's customers with the tax number, each with its seller's name in NomeFunc,
        /// "" when it has no seller.
        /// </summary>
        public List<ClienteDTO> RetornarQtdCnpj(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            // The LEFT JOIN keeps customers that have no seller, and the alias NomeFunc fills the
            // DTO property of that name.
            return AcessoDados.Consultar<ClienteDTO>("SELECT c.*, IFNULL(f.NomeFunc, '') AS NomeFunc FROM Cliente c LEFT JOIN Funcionario f ON f.CodFunc = c.CodFunc WHERE c.CGCCPFCli = @CgcCpfCli AND c.CodEmpr = @CodEmpr", listParams, confDTO);
        }
    }
}

/*
 * Inserts, edits and lists SIGEE customers, and finds the newest one an employee added. Each
 * method passes the caller's parameters straight to AcessoDados.
 */
using System.Collections.Generic;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace SIGEE.DAO
{
    public class ClienteDAO
    {
        public bool InserirCliente(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return AcessoDados.Executar("INSERT INTO Cliente (CodEmpr, NomeCli, CGCCPFCli, CodFunc) VALUES (@CodEmpr, @NomeCli, @CGCCPFCli, @CodFunc)", listParams, confDTO);
        }

        public bool EditarCliente(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            // Matches on CodCli only, so it returns false when no customer has that code.
            return AcessoDados.Executar("UPDATE Cliente SET NomeCli = @NomeCli, CGCCPFCli = @CGCCPFCli WHERE CodCli = @CodCli", listParams, confDTO);
        }

        public List<DTO.SIGEE.ClienteDTO> RetornarClientes(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            // Filtrar adds one equality per parameter, so P("@CodFunc", 1) lists only that
            // employee's customers and an empty list lists them all.
            return AcessoDados.Filtrar<DTO.SIGEE.ClienteDTO>("SELECT * FROM Cliente", listParams, confDTO);
        }

        /// <summary>
        /// The code of the last customer that @CodFunc inserted, null when none.
        /// </summary>
        public object SelecionarUltimoClienteInserido(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return AcessoDados.Escalar("SELECT MAX(CodCli) FROM Cliente WHERE CodFunc = @CodFunc", listParams, confDTO);
        }
    }
}

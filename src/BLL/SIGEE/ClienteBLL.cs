/*
 * Wraps ClienteDAO for customer insert, edit and listing, creating a new DAO in each call and
 * keeping it in the shared field. Insert and edit turn the DAO's Boolean into the text "true" or
 * "false", and the last-customer lookup returns the DAO result's ToString text.
 */
using System;
using System.Collections.Generic;

namespace BLL.SIGEE
{
    public class ClienteBLL
    {
        /// <summary>
        /// Holds the DAO from the latest call only, since each method replaces it, so no state
        /// carries between calls.
        /// </summary>
        private global::SIGEE.DAO.ClienteDAO clienteDAO;

        /// <summary>
        /// Runs no duplicate tax-number check, unlike ZenmeNix.BLL.ClienteBLL.
        /// </summary>
        public String InserirCliente(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            clienteDAO = new global::SIGEE.DAO.ClienteDAO();
            return clienteDAO.InserirCliente(listParams, confDTO) == true ? "true" : "false";
        }

        public String EditarCliente(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            clienteDAO = new global::SIGEE.DAO.ClienteDAO();
            return clienteDAO.EditarCliente(listParams, confDTO) == true ? "true" : "false";
        }

        public List<DTO.SIGEE.ClienteDTO> RetornarClientes(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            clienteDAO = new global::SIGEE.DAO.ClienteDAO();
            return clienteDAO.RetornarClientes(listParams, confDTO);
        }

        public String RetornarUltimoClienteInseriridoFuncionarioa(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            clienteDAO = new global::SIGEE.DAO.ClienteDAO();
            return clienteDAO.SelecionarUltimoClienteInserido(listParams, confDTO).ToString();
        }
    }
}

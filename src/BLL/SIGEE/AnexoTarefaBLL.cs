/*
 * Hands the parameter list and configuration to a new AnexoTarefaDAO and returns its Boolean
 * insert result unchanged, adding no checks of its own.
 */
using System;
using System.Collections.Generic;

namespace BLL.SIGEE
{
    public class AnexoTarefaBLL
    {
        public Boolean Inserir(List<ZenmeNix.DataBase.DTO.ParamDTO> listParamDTO, ZenmeNix.DTO.ConfiguracaoDTO configuracaoDTO)
        {
            global::SIGEE.DAO.AnexoTarefaDAO anexoDAO = new global::SIGEE.DAO.AnexoTarefaDAO();

            return anexoDAO.Inserir(listParamDTO, configuracaoDTO);
        }
    }
}

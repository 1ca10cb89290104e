/*
 * Forwards a task update to a new TarefaDAO per call and reports the DAO's Boolean outcome as the
 * text "true" or "false".
 */
using System;
using System.Collections.Generic;

namespace BLL.SIGEE
{
    public class TarefaBLL
    {
        private DAO.SIGEE.TarefaDAO tarefaDAO;

        public String AtualizarDadosTarefa(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            tarefaDAO = new DAO.SIGEE.TarefaDAO();
            return tarefaDAO.AtualizarDadosTarefa(listParams, confDTO) == true ? "true" : "false";
        }

    }
}

/*
 * Forwards a route insert to a new TrajetoTarefaDAO per call, kept in the field, and turns the
 * DAO's Boolean into the text "true" or "false".
 */
using System;
using System.Collections.Generic;

namespace BLL.SIGEE
{
    public class TarefaTrajetoBLL
    {
        private DAO.SIGEE.TrajetoTarefaDAO trajetoTarefaDAO;

        public String InserirTrajeto(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO configuracaoDTO)
        {
            trajetoTarefaDAO = new DAO.SIGEE.TrajetoTarefaDAO();
            return trajetoTarefaDAO.InserirTrajeto(listParams, configuracaoDTO) == true ? "true" : "false";
        }
    }
}

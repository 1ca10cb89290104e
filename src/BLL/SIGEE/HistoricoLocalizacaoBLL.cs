/*
 * Forwards location-history inserts and listings to a HistoricoLocalizacaoDAO, creating a new one
 * per call and storing it in the field, and returns the DAO's Boolean or list unchanged.
 */
using System;
using System.Collections.Generic;

namespace BLL.SIGEE
{
    public class HistoricoLocalizacaoBLL
    {

        private global::SIGEE.DAO.HistoricoLocalizacaoDAO historicoLocalizacaoDAO;

        public Boolean InserirHistoricoLocalizacao(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            historicoLocalizacaoDAO = new global::SIGEE.DAO.HistoricoLocalizacaoDAO();

            return historicoLocalizacaoDAO.InserirHistoricoLocalizacao(listParams, confDTO);
        }

        public List<DTO.SIGEE.HistoricoLocalizacaoDTO> RetornarHistoricoLocalizacao(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            historicoLocalizacaoDAO = new global::SIGEE.DAO.HistoricoLocalizacaoDAO();

            // The listing goes to the DAO's ListarHistoricoLocalizacao, and this class adds no
            // filtering or sorting.
            return historicoLocalizacaoDAO.ListarHistoricoLocalizacao(listParams, confDTO);

        }

    }
}

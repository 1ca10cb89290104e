/*
 * Returns the TransportadoraDTO list by passing the caller's parameters and configuration to a new
 * TransportadoraDAO's RetornarTransportadoras, adding no logic.
 */
using System.Collections.Generic;

namespace ZenmeNix.BLL
{
    public class TransportadoraBLL
    {
        private ZenmeNix.DAO.TransportadoraDAO transportadoraDAO;


        public List<ZenmeNix.DTO.TransportadoraDTO> RetornarTransportadora(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            transportadoraDAO = new ZenmeNix.DAO.TransportadoraDAO();
            return transportadoraDAO.RetornarTransportadoras(listParams, confDTO);
        }
    }
}

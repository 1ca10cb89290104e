/*
 * Returns the AlmoxarifadoDTO list from a new AlmoxarifadoDAO created in each call, passing the
 * caller's parameters and configuration through untouched.
 */
using System.Collections.Generic;

namespace ZenmeNix.BLL
{
    public class AlmoxarifadoBLL
    {
        private ZenmeNix.DAO.AlmoxarifadoDAO almoxarifadoDAO;

        public List<ZenmeNix.DTO.AlmoxarifadoDTO> RetornarAlmoxarifados(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            almoxarifadoDAO = new ZenmeNix.DAO.AlmoxarifadoDAO();
            return almoxarifadoDAO.RetornarAlmoxarifados(listParams, confDTO);
        }
    }

}

/*
 * Returns the access-day list by passing the parameters to a new AcessoSistemaDAO. LoginBLL calls
 * it with a list holding only @CodUsu.
 */
using System.Collections.Generic;

namespace ZenmeNix.BLL
{
    public class AcessoSistemaBLL
    {
        private ZenmeNix.DAO.AcessoSistemaDAO acessoSistemaDAO;

        public List<ZenmeNix.DTO.AcessoSistemaDTO> RetornarDiasAcessoUsuario(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            acessoSistemaDAO = new ZenmeNix.DAO.AcessoSistemaDAO();
            return acessoSistemaDAO.RetornarDiasAcesso(listParams, confDTO);
        }
    }
}

/*
 * Returns the CategoriaProdutoDTO list by passing the caller's parameters and configuration to a
 * new CategoriaProdutoDAO's RetornarCategoriaProduto, adding no logic of its own.
 */
using System.Collections.Generic;

namespace ZenmeNix.BLL
{
    public class CategoriaProdutoBLL
    {
        private ZenmeNix.DAO.CategoriaProdutoDAO categoriaProdutoDAO;

        public List<ZenmeNix.DTO.CategoriaProdutoDTO> RetornarCategoriaProdutos(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            categoriaProdutoDAO = new ZenmeNix.DAO.CategoriaProdutoDAO();
            return categoriaProdutoDAO.RetornarCategoriaProduto(listParams, confDTO);
        }
    }
}

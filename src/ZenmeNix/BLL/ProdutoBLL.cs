/*
 * Returns one product or a product list by handing the caller's parameters and configuration to a
 * new ProdutoDAO per call, kept in the field. It adds no checks or shaping.
 */
using System.Collections.Generic;

namespace ZenmeNix.BLL
{
    public class ProdutoBLL
    {

        private ZenmeNix.DAO.ProdutoDAO produtoDAO;

        public List<ZenmeNix.DTO.ProdutoDTO> RetornarProdutos(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            produtoDAO = new ZenmeNix.DAO.ProdutoDAO();
            return produtoDAO.RetornarProdutos(listParams, confDTO);
        }



        public ZenmeNix.DTO.ProdutoDTO RetornarProduto(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            produtoDAO = new ZenmeNix.DAO.ProdutoDAO();
            return produtoDAO.RetornarProduto(listParams, confDTO);
        }

    }
}

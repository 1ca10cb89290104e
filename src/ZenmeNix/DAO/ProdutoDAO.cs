/*
 * Lists products filtered by one equality per parameter; for a single product it gives the first
 * match, or null.
 */
using System.Collections.Generic;
using System.Linq;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace ZenmeNix.DAO
{
    public class ProdutoDAO
    {
        public List<ProdutoDTO> RetornarProdutos(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return AcessoDados.Filtrar<ProdutoDTO>("SELECT * FROM Produto", listParams, confDTO);
        }

        public ProdutoDTO RetornarProduto(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return RetornarProdutos(listParams, confDTO).FirstOrDefault();
        }
    }
}

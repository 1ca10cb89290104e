/*
 * Returns the TabelaPrecoDTO list from TabelaPrecoDAO.ListarTabelaPreco, creating a new DAO in
 * each call and passing the parameters and configuration through untouched.
 */
using System.Collections.Generic;

using ZenmeNix.DAO;
using ZenmeNix.DTO;


namespace ZenmeNix.BLL
{
    public class TabelaPrecoBLL
    {
        private TabelaPrecoDAO tabelaPrecoDAO;

        public List<TabelaPrecoDTO> RetornarListaPreco(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO configuracaoDTO)
        {
            this.tabelaPrecoDAO = new TabelaPrecoDAO();
            return tabelaPrecoDAO.ListarTabelaPreco(listParams, configuracaoDTO);
        }
    }
}

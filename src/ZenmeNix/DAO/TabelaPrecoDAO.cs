/*
 * Lists price table rows, narrowed by one column equality for each parameter given, or all of them
 * for an empty list.
 */
using System.Collections.Generic;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace ZenmeNix.DAO
{
    public class TabelaPrecoDAO
    {
        public List<TabelaPrecoDTO> ListarTabelaPreco(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return AcessoDados.Filtrar<TabelaPrecoDTO>("SELECT * FROM TabelaPreco", listParams, confDTO);
        }
    }
}

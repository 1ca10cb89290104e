/*
 * Lists warehouses, narrowed by one column equality for each parameter given, or all of them for
 * an empty list.
 */
using System.Collections.Generic;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace ZenmeNix.DAO
{
    public class AlmoxarifadoDAO
    {
        public List<AlmoxarifadoDTO> RetornarAlmoxarifados(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return AcessoDados.Filtrar<AlmoxarifadoDTO>("SELECT * FROM Almoxarifado", listParams, confDTO);
        }
    }
}

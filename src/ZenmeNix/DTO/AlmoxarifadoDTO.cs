/*
 * Warehouse code and description, filled by column name from Almoxarifado.
 */
namespace ZenmeNix.DTO
{
    public class AlmoxarifadoDTO
    {
        public int CodAlmox { get; set; }
        public string DescrAlmox { get; set; }
    }
}

/*
 * Sales order header keyed by company and order number, filled by column name by
 * ListarPedidosDeVendas.
 */
namespace ZenmeNix.DTO
{
    public class PedidoVendaDTO
    {
        public int CodEmpr { get; set; }
        public int NumPed { get; set; }
        public int CodCli { get; set; }
        public int CodCondPgto { get; set; }
        public int CodTes { get; set; }
    }
}

/*
 * Carrier code and name, filled by column name from Transportadora.
 */
namespace ZenmeNix.DTO
{
    public class TransportadoraDTO
    {
        public int CodTransp { get; set; }
        public string NomeTransp { get; set; }
    }
}

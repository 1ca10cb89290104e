/*
 * One weekday on which a user is allowed access, as read by AcessoSistemaDAO.
 */
namespace ZenmeNix.DTO
{
    public class AcessoSistemaDTO
    {
        public int CodUsu { get; set; }
        public int DiaSemana { get; set; }
    }
}

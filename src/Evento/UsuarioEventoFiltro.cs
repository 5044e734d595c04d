/*
 * Filter type for event participants; it has no properties.
 */
namespace Data.Entities.Evento
{
    public class UsuarioEventoFiltro
    {
    }
}

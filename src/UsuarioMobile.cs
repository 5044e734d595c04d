/*
 * Mobile settings of a user: calendar permission, a NotificacaoAula value, a device token and an
 * optional operating system. New instances allow the calendar, set NotificacaoAula to 10 and leave
 * the system null.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities
{
    public class UsuarioMobile
    {
        [Key]
        public int Id { get; set; }

        public bool PermitirCalendario { get; set; }

        public int? NotificacaoAula { get; set; }

        public string DeviceToken { get; set; }

        public DeviceOperatingSystem? SistemaOperacional { get; set; }

        public UsuarioMobile()
        {
            PermitirCalendario = true;
            NotificacaoAula = 10;
            SistemaOperacional = null;
        }
    }
}

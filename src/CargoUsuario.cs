using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities
{
    /// <summary>
    /// A position held by a user, listed in Usuario.Cargos.
    /// </summary>
    public class CargoUsuario
    {
        [Key]
        public int Id { get; set; }

        public int CargoId { get; set; }
        [ForeignKey("CargoId")]
        public virtual Cargo Cargo { get; set; }
    }
}

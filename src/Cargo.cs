using System.ComponentModel.DataAnnotations;

namespace Data.Entities
{
    public class Cargo
    {
        [Key]
        public int Id { get; set; }
        public string Descricao { get; set; }
        /// <summary>
        /// Display sequence of the position.
        /// </summary>
        public int Ordem { get; set; }
    }
}

using System.ComponentModel.DataAnnotations;

namespace Data.Entities
{
    public class Estado
    {
        [Key]
        public int Id { get; set; }
        /// <summary>
        /// Two-letter state code, e.g. "SP".
        /// </summary>
        public string UF { get; set; }
        public string Descricao { get; set; }
    }
}

/*
 * Key-only entity; the Anuidades test finds it through XmlAnuidadeGerada.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.Anuidade
{
    public class RepasseMelromexXml
    {
        [Key]
        public int Id { get; set; }
    }
}

/*
 * Key-only entity, listed under an ArquivoManualEletronico's WorkflowManualEletronico.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.ManualEletronico
{
    public class WorkflowManualEletronico
    {
        [Key]
        public int Id { get; set; }
    }
}

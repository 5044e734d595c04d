/*
 * Holds the workflow status enum for the electronic manual.
 */
using Data.Entities.Financeiro;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.ManualEletronico
{
    public class EnumManualEletronico
    {
        /// <summary>
        /// No member has the value 0, so default(StatusWorkflow) is an unnamed 0.
        /// </summary>
        public enum StatusWorkflow { Aprovado = 1, Reprovado = 2 };

    }
}

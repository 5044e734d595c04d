/*
 * Records a CNAB file, with its name, raw bytes, processing status, creation and modification
 * times, and text details of errors and successes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Financeiro
{
    public class Cnab
    {
        public int Id { get; set; }
        public string Arquivo { get; set; }
        public byte[] Stream { get; set; }
        public CnabStatus Status { get; set; }
        public DateTime DataCadastro { get; set; }
        public DateTime DataModificado { get; set; }
        public virtual string DetalhesErros { get; set; }
        public virtual string DetalhesSucessos { get; set; }

        /// <summary>
        /// Stamps both dates with local time on construction; the two DateTime.Now calls can differ
        /// by a tick, and values loaded from the database replace them.
        /// </summary>
        public Cnab()
        {
            DataCadastro = DateTime.Now;
            DataModificado = DateTime.Now;
        }

    }
}

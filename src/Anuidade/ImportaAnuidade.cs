/*
 * Record of one uploaded annuity file, holding its name, raw bytes and processing status, plus
 * error and success detail text.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.Anuidade
{
    public class ImportaAnuidade
    {
        public int Id { get; set; }
        public string Arquivo { get; set; }
        public byte[] Stream { get; set; }
        public ImportaAnuidadeStatus Status { get; set; }
        public DateTime DataCadastro { get; set; }
        public DateTime DataModificado { get; set; }
        public virtual String DetalhesErros { get; set; }
        public virtual String DetalhesSucessos { get; set; }

        /// <summary>
        /// Both timestamps get the local time at construction. This class never changes
        /// DataModificado itself.
        /// </summary>
        public ImportaAnuidade()
        {
            DataCadastro = DateTime.Now;
            DataModificado = DateTime.Now;
        }
    }
}

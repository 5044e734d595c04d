/*
 * Entity that ties an Aplicacao to a service and method name pair. The AplicacaoId column backs
 * the Aplicacao navigation, and JSON output leaves that navigation out.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;


namespace Data.Entities
{
    public class AplicacaoServico
    {
        public int Id { get; set; }

        public string Servico { get; set; }
         public string Metodo { get; set; }
        
        public int AplicacaoId { get; set; }
        [ForeignKey("AplicacaoId")]
        [JsonIgnoreAttribute]
        public virtual Aplicacao Aplicacao { get; set; }

        public AplicacaoServico()
        {

        }

        /// <summary>
        /// Sets only the three scalar columns, so AplicacaoId alone defines the link and the
        /// navigation stays null until it is loaded or attached.
        /// </summary>
        public AplicacaoServico(string pServico, string pMetodo,int pAplicacaoId)
        {
            this.Servico = pServico;
            this.Metodo = pMetodo;
            this.AplicacaoId = pAplicacaoId;
        }

    }
}

using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Data.Entities
{
    public class Endereco
    {
        [Key]
        public int Id { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Cep { get; set; }
        /// <summary>
        /// City name as text; GetRegional matches it against CidadeRegional.Cidade.
        /// </summary>
        public string Cidade { get; set; }
        /// <summary>
        /// Kind of address, e.g. "Residencial".
        /// </summary>
        public string Tipo { get; set; }
        /// <summary>
        /// Whether this is the billing address.
        /// </summary>
        public bool DeCobranca { get; set; }

        /// <summary>
        /// JsonIgnore breaks the cycle back to Usuario, which lists its Enderecos.
        /// </summary>
        [JsonIgnoreAttribute]
        public virtual Usuario Usuario { get; set; }
    }
}

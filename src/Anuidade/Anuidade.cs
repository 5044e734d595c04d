using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Data.Entities.Anuidade
{
    /// <summary>
    /// Yearly membership fee definition, with its price tiers, payment beneficiaries and generated
    /// charges.
    /// </summary>
    public class Anuidade
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public string Descricao { get; set; }
        /// <summary>
        /// FormaAssociado: 2014-2014
        /// </summary>
        public int AnoAnuidade { get; set; }
        public virtual IList<BeneficiariosBoletoAnuidade> BeneficiariosBoletoAnuidade { get; set; }
        public virtual IList<BeneficiariosCartaoAnuidade> BeneficiariosCartaoAnuidade { get; set; }
        public virtual IList<AnuidadeCategoriaPrazo> AnuidadeCategoriaPrazos { get; set; }
        /// <summary>
        /// Generated charges are excluded from JSON so a serialized fee definition stays small.
        /// </summary>
        [JsonIgnore]
        public virtual IList<AnuidadeGerada> AnuidadeGerada { get; set; }
        /// <summary>
        /// Informar categorias que estão em processo de geração de anuidades para esse ano, para impedir que o admin aplique mais de uma vez.
        /// Coloque em formato de json, com separação de virgula = [0], [2, 4, 5]
        /// </summary>
        public string AplicacoesEmProcesso { get; set; }

        public Anuidade()
        {
        }

        /// <summary>
        /// Sets only the description. AnoAnuidade stays 0 until assigned.
        /// </summary>
        public Anuidade(string descricao)
        {
            Descricao = descricao;
        }
    }
}

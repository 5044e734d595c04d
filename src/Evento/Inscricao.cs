using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Data.Entities.Financeiro;
using Newtonsoft.Json;

namespace Data.Entities.Evento
{
    /// <summary>
    /// A participant's registration in an event, with the pricing snapshot and badge and
    /// certificate state.
    /// </summary>
    public class Inscricao
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        /// <summary>
        /// Informações do participante do evento, que será relacionado com o id do usuario ou criado em caso dele não existir na tabela de Usuario
        /// </summary>
        public int UsuarioEventoId { get; set; }
        [ForeignKey("UsuarioEventoId")]
        public virtual UsuarioEvento UsuarioEvento { get; set; }

        public int EventoId { get; set; }
        [ForeignKey("EventoId")]
        public virtual Evento Evento { get; set; }
        /// <summary>
        /// Stores the coupon code as text, not a key to Cupom, so the registration keeps the code
        /// even without a matching coupon row.
        /// </summary>
        public string CodigoIdentificadorCupom { get; set; }
        /// <summary>
        /// Monetary values stored on the registration. They are not recomputed from Cupom or
        /// EventoCategoriaPrazo.
        /// </summary>
        public decimal ValorLiquido { get; set; }
        public decimal ValorDescontoCupom { get; set; }
        public decimal ValorCredito { get; set; }
        /// <summary>
        /// Kept next to ValorDescontoCupom so both coupon discount kinds can be recorded.
        /// </summary>
        public decimal PorcentagemDescontoCupom { get; set; }
        public OpcaoPagamento FormaPagamento { get; set; }

        /// <summary>
        /// Valor bruto, ou seja, antes de qualquer desconto
        /// </summary>
        public decimal ValorBruto { get; set; }

        /// <summary>
        /// Caso a forma de pagamento seja boleto, isso será preenchido para saber qual tipo de boleto será e pode variar de acordo com o dia que será feito a inscrição
        /// </summary>
        public int? BeneficiariosBoletoEventoId { get; set; }
        /// <summary>
        /// Only one of the boleto or card links is expected, depending on FormaPagamento. Both are
        /// nullable and ignored in JSON.
        /// </summary>
        [ForeignKey("BeneficiariosBoletoEventoId")]
        [JsonIgnore]
        public virtual BeneficiariosBoletoEvento BeneficiariosBoletoEvento { get; set; }

        /// <summary>
        /// Caso a forma de pagamento seja cartão, isso será preenchido para saber qual tipo de boleto será e pode variar de acordo com o dia que será feito a inscrição
        /// </summary>
        public int? BeneficiariosCartaoEventoId { get; set; }
        [ForeignKey("BeneficiariosCartaoEventoId")]
        [JsonIgnore]
        public virtual BeneficiariosCartaoEvento BeneficiariosCartaoEvento { get; set; }

        /// <summary>
        /// Data que o registro no banco de dados foi criado na tabela de Inscricao
        /// </summary>
        public DateTime DataCadastro { get; set; }

        /// <summary>
        /// Autorização apenas na funcao de responsaveis
        /// </summary>
        [MaxLength(255)]
        public string TokenCobranca { get; set; }

        /// <summary>
        /// Vincula se houve a presença do usuário ao evento
        /// </summary>
        public bool PresencaEvento { get; set; }

        /// <summary>
        /// Indica que o usuario nao esta com o credenciamento valido como participante do evento
        /// Caso o SGE seja validado tudo certo, caso ela tenha sido mandada diretamente do sistema do evento (Framework), será mandado por padrao FALSE (Para ele estar valido)
        /// </summary>
        public bool IsInvalid { get; set; }

        /// <summary>
        /// Se a inscrição é valida ou não, fazendo com que o participante do evento perca o direito
        /// </summary>
        public bool Inativa { get; set; }

        /// <summary>
        /// Inscrição em que o usuario se relacionou no SGE
        /// </summary>
        public int InscricaoSGEId { get; set; }

        /// <summary>
        /// Caso a inscrição seja manual, se a pessoa quer receber o crachá em casa
        /// </summary>
        public bool? ReceberCrachaEmCasa { get; set; }
        
        /// <summary>
        /// Caso a pessoa recebou em casa, será comprovado o recebimento do crachá
        /// </summary>
        public bool StatusImpressaoCertificado { get; set; }

        /// <summary>
        /// Kept next to StatusImpressaoCertificado, matching
        /// ModeloCertificado.PathImagemCertificadoCna.
        /// </summary>
        public bool StatusImpressaoCertificadoCna { get; set; }

        /// <summary>
        /// Data mínima será necessário averiguar
        /// Se tiver data nula é porque o status de impressão do certificado nunca foi liberado
        /// Caso tenha registro dessa propriedade é porque o Status de Impressão do certificado é ou foi verdadeiro em algum momento
        /// </summary>
        public DateTime? PrimeiraImpressaoCertificado { get; set; }
        /// <summary>
        /// Category and association type are copied onto the registration, so they may differ from
        /// the current UsuarioEvento values.
        /// </summary>
        public int CategoriaAssociado { get; set; }
        public TipoAssociacaoE TipoAssociacao { get; set; }
        /// <summary>
        /// Property name kept as spelled, because it maps to the column name.
        /// </summary>
        public int CaegoriaResidente { get; set; }
        public string Atendente { get; set; }
        public string Observacao { get; set; }
        public string NecessidadeEspecial { get; set; }

        /// <summary>
        /// Momento em que foi entregue o crachá para o participante do evento
        /// </summary>
        public DateTime? EntregaCrachaSge { get; set; }
        /// <summary>
        /// A count, not a flag, so repeated badge pickups add up.
        /// </summary>
        public int CredenciaisRetiradas { get; set; }
        [JsonIgnore]
        public virtual List<BeneficiarioBoletoInscricaoStatus> BeneficiariosBoletoInscricaoStatus { get; set; }
        [JsonIgnore]
        public virtual List<Acompanhante> Acompanhantes { get; set; }

        /// <summary>
        /// Null unless the event uses multiple venues.
        /// </summary>
        public int? LocalEventoMultiploId { get; set; }
        [ForeignKey("LocalEventoMultiploId")]
        public virtual LocalEventoMultiplo LocalEventoMultiplo { get; set; }
    }
}

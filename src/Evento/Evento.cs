using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Data.Entities.Global;
using Newtonsoft.Json;

namespace Data.Entities.Evento
{
    /// <summary>
    /// Root of the event model, with pricing, payment beneficiaries, registrations and badge
    /// settings.
    /// </summary>
    public class Evento
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// Nome do evento
        /// </summary>
        public string Descricao { get; set; }

        /// <summary>
        /// Sigla do evento
        /// </summary>
        public string Initials { get; set; }

        /// <summary>
        /// Data de inicio do evento, mais precisamente no dia da inscrição manual
        /// </summary>
        public DateTime DataInicial { get; set; }

        /// <summary>
        /// Data de fim do evento, mais precisamente do dia que eles recebem crachá em casa (caso recebam)
        /// </summary>
        public DateTime DataFinal { get; set; }

        /// <summary>
        /// Local do evento que esta separado na tabela EnderecoEvento e será criado ao fazer uma inscrição com um local novo informado que ao cadastrar no Modal, ele cria um endereço único em EnderecoEvento 
        /// ou relacionar esse evento a algum endereço já existente na tabela EnderecoEvento
        /// </summary>
        public int LocalEventoId { get; set; }
        /// <summary>
        /// Required main venue, used even when MultiplosEnderecos adds more.
        /// </summary>
        [ForeignKey("LocalEventoId")]
        public virtual LocalEvento LocalEvento { get; set; }

        /// <summary>
        /// Data que determina o valor dos eventos para todos os usuários, tendo como exceção para os profissionais liberados
        /// </summary>
        public virtual IList<EventoCategoriaPrazo> CategoriaPrazoEvento { get; set; }

        /// <summary>
        /// Boleto and card beneficiaries are linked per event through join rows that carry their
        /// own active flag.
        /// </summary>
        public virtual IList<BeneficiariosBoletoEvento> BeneficiariosBoletoEvento { get; set; }

        public virtual IList<BeneficiariosCartaoEvento> BeneficiariosCartaoEvento { get; set; }

        /// <summary>
        /// Registrations for this event.
        /// </summary>
        public virtual IList<Inscricao> Inscricoes { get; set; }

        public virtual IList<UsuarioLiberadoEvento> UsuariosLiberados { get; set; }

        public virtual IList<Cupom> Cupons { get; set; }

        public virtual IList<ModeloCertificado> ModelosCertificado { get; set; }

        public DateTime DataAtualizacao { get; set; }

        /// <summary>
        /// Soft delete flag, kept separate from IsHidden.
        /// </summary>
        public bool IsDeleted { get; set; }

        public DateTime DataCadastro { get; set; }

        /// <summary>
        /// Se não tiver valor nenhum, é porque não tem o período de manuais, ou seja, só tem web
        /// </summary>
        public DateTime? DataLimiteManualEletronico { get; set; }

        /// <summary>
        /// The web registration window. Both ends are required, unlike DataLimiteManualEletronico.
        /// </summary>
        public DateTime DataInicialInscricoesInternet { get; set; }
        public DateTime DataFinalInscricoesInternet { get; set; }

        /// <summary>
        /// Número de vagas que o evento tem disponível
        /// </summary>
        public int NumeroVagas { get; set; }

        /// <summary>
        /// Se as inscrições podem ser feitas diretamente no evento
        /// </summary>
        public bool InscricaoNoLocal { get; set; }

        /// <summary>
        /// Se a entrega do crachá será feita em casa ou apenas retiradas no local do evento
        /// </summary>
        public bool EntregaCrachaEmCasa { get; set; }

        /// <summary>
        /// Valor para segunda via do crachá pós prazo estipulado
        /// ATENÇÃO: Para usar esse valor, tem que habilitar no modal, caso contrário esse valor não será salvo no banco de dados
        /// </summary>
        public decimal ValorSegundaViaCracha { get; set; }

        /// <summary>
        /// Data limite para entregar o crachá em caso de ter em casa, ou limite para segunda via do crachá impresso na hora da inscrição manual
        /// </summary>
        public DateTime? DataLimiteEntregaCracha { get; set; }

        /// <summary>
        /// Pontuação do Cpam_n
        /// </summary>
        public int PontuacaoCna { get; set; }

        /// <summary>
        /// Caminho da imagem passada na administração se o usuario tem direito ao certificado
        /// </summary>
        public string PathImagemCertificado { get; set; }

        /// <summary>
        /// Oculta o evento atráves da tabela e que pode retorná-lo onde deve estar o evento
        /// </summary>
        public bool IsHidden { get; set; }

        /// <summary>
        /// Poder adicionar acompanhantes e remover no evento
        /// </summary>
        public bool HasAcompanhantes { get; set; }

        /// <summary>
        /// Possivel valor pago a mais no acompanhante
        /// </summary>
        public decimal ValorAcompanhante { get; set; }

        /// <summary>
        /// Número de acompanhantes permitidos por inscrição
        /// </summary>
        public int NumeroAcompanhantes { get; set; }

        /// <summary>
        /// Propriedade que habilita a função de cadastro de vários endereços para o Evento
        /// </summary>
        public bool MultiplosEnderecos { get; set; }

        /// <summary>
        /// Navegação para o CRUD de múltiplos endereços para o Evento, somente preenchido quando o usuário da administração incluir ou editar um ou mais endereços
        /// </summary>
        public virtual ICollection<LocalEventoMultiplo> EnderecosMultiplos { get; set; }

        /// <summary>
        /// Relação com os materiais do evento (Anotações, diapositivos, artigos, fotografias)
        /// </summary>
        public virtual ICollection<MaterialEvento> Materiais { get; set; }

        /// <summary>
        /// Relação dos trabalhos da obstetrícia relacionados ao evento
        /// </summary>
        public virtual ICollection<Trabalho> Trabalhos { get; set; }

        /// <summary>
        /// Optional link to an Apc.
        /// </summary>
        public int? ApcId { get; set; }
        [ForeignKey("ApcId")]
        public virtual Apc Apc { get; set; }

        /// <summary>
        /// Stored as a plain string next to ApcId.
        /// </summary>
        public string ApcPathUrl { get; set; }

        public bool AssistirAulas { get; set; }

        /// <summary>
        /// Self-reference that makes this event require a registration in another event. Null means
        /// no prerequisite.
        /// </summary>
        public int? RequerInscricaoEventoId { get; set; }
        [ForeignKey("RequerInscricaoEventoId")]
        public virtual Evento RequerInscricaoEvento { get; set; }

        /// <summary>
        /// Observação sobre o evento, que será mostrado ao usuario
        /// </summary>
        public string Observacao { get; set; }
    }
}

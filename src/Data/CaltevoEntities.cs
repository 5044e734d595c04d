/*
 * Defines the Entity Framework 6 code-first context through which the program reaches its tables:
 * each DbSet property exposes one entity set, grouped by area (users and members, billing, events,
 * regions, electronic manual, annual fees, donations). The constructor registers a
 * migrate-to-latest initializer and silences SQL logging, so the schema is brought up to date from
 * the Configuration migrations when the context is first used. OnModelCreating then shapes the
 * model once: singular table names, no cascading deletes on one-to-many links, a separate table
 * for each payment class, and two optional one-to-one links among Cobranca, Pagamento and
 * Recebivel.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using Data.Entities;
using Data.Entities.Anuidade;
using Data.Entities.AcaoSocial;
using Data.Entities.Caderno;
using Data.Entities.Evento;
using Data.Entities.Financeiro;
using Data.Entities.Global;
using Data.Entities.ManualEletronico;
using Data.Migrations;

namespace Data
{
    /// <summary>
    /// Each instance is one unit of work; the model built from the sets below and from
    /// OnModelCreating is shared by every instance of this type.
    /// </summary>
    public class CaltevoEntities : DbContext
    {
        public DbSet<Aplicacao> Aplicacao { get; set; }

        public DbSet<ApcAtividadesInscricao> ApcAtividadesInscricao { get; set; }

        public DbSet<AplicacaoServico> AplicacaoServico { get; set; }

        public DbSet<Associado> Associado { get; set; }

        public DbSet<Cidade> Cidade { get; set; }

        public DbSet<Estado> Estado { get; set; }

        public DbSet<Email> Email { get; set; }

        public DbSet<Endereco> Endereco { get; set; }

        public DbSet<Formacao> Formacao { get; set; }

        public DbSet<NaoAssociado> NaoAssociado { get; set; }

        /// <summary>
        /// The property name is plural but the entity type is not; with pluralization removed, the
        /// table takes the type name by convention, so renaming this property does not rename the
        /// table. The same holds for Logs, Empresa, Protocolo, LocalEventoMultiplos, Cnabs and the
        /// other sets whose names differ from their types.
        /// </summary>
        public DbSet<RelUsuarioAssociado> RelUsuariosAssociado { get; set; }

        public DbSet<RelUsuarioNaoAssociado> RelUsuarioNaoAssociado { get; set; }

        public DbSet<Telefone> Telefone { get; set; }

        public DbSet<Usuario> Usuario { get; set; }

        public DbSet<UsuarioAno> UsuarioAno { get; set; }

        public DbSet<Log> Logs { get; set; }

        public DbSet<PerfilNavegacao> PerfilNavegacao { get; set; }

        public DbSet<RecuperaSenha> RecuperaSenha { get; set; }

        // Financeiro

        public DbSet<Cobranca> Cobranca { get; set; }

        public DbSet<UsuarioCobranca> UsuarioCobranca { get; set; }

        public DbSet<EnderecoCobranca> EnderecoCobranca { get; set; }

        public DbSet<Pagamento> Pagamento { get; set; }

        public DbSet<Boleto> Boleto { get; set; }

        public DbSet<Cartao> Cartao { get; set; }

        public DbSet<CedenteBoleto> CedenteBoleto { get; set; }

        public DbSet<CedenteCartao> CedenteCartao { get; set; }

        public DbSet<BeneficiarioBoleto> BeneficiarioBoleto { get; set; }

        public DbSet<BeneficiarioCartao> BeneficiarioCartao { get; set; }

        public DbSet<Recebivel> Recebivel { get; set; }

        public DbSet<EmpresaCaderno> Empresa { get; set; }

        public DbSet<ProtocoloCaderno> Protocolo { get; set; }

        public DbSet<DetalheRemessaItau> DetalheRemessaItau { get; set; }

        public DbSet<LogTransacao> LogTransacao { get; set; }

        // Evento
        public DbSet<BeneficiariosBoletoEvento> BeneficiariosBoletoEvento { get; set; }
        public DbSet<BeneficiariosCartaoEvento> BeneficiariosCartaoEvento { get; set; }

        public DbSet<Cupom> Cupom { get; set; }

        public DbSet<DestinatarioCupom> DestinatarioCupom { get; set; }

        public DbSet<EnderecoEvento> EnderecoEvento { get; set; }

        public DbSet<Evento> Evento { get; set; }

        public DbSet<EventoCategoriaPrazo> EventoCategoriaPrazo { get; set; }

        public DbSet<Inscricao> Inscricao { get; set; }

        public DbSet<LocalEvento> LocalEvento { get; set; }

        public DbSet<LocalEventoMultiplo> LocalEventoMultiplos { get; set; }

        public DbSet<MaterialEvento> MaterialEvento { get; set; }

        public DbSet<Trabalho> Trabalho { get; set; }

        public DbSet<UsuarioEvento> UsuarioEvento { get; set; }

        public DbSet<Notificacao> Notificacao { get; set; }

        // Regional

        public DbSet<Regional> Regional { get; set; }

        public DbSet<CidadeRegional> CidadeRegional { get; set; }

        // Manual eletrônico

        public DbSet<Expositor> Expositor { get; set; }

        public DbSet<Montadora> Montadora { get; set; }

        public DbSet<Credenciado> Credenciado { get; set; }

        public DbSet<TipoCredencial> TipoCredencial { get; set; }

        public DbSet<Pedido> Pedido { get; set; }

        public DbSet<DetalhePedido> DetalhePedido { get; set; }

        public DbSet<Produto> Produto { get; set; }

        public DbSet<ArquivoManualEletronico> ArquivoManualEletronico { get; set; }

        public DbSet<WorkflowManualEletronico> WorkflowManualEletronico { get; set; }

        // Anuidade

        public DbSet<AnuidadeCategoriaPrazo> AnuidadeCategoriaPrazo { get; set; }

        public DbSet<Anuidade> Anuidade { get; set; }

        public DbSet<AnuidadeGerada> AnuidadeGerada { get; set; }

        /// <summary>
        /// The property name differs from the entity type. The table is still named
        /// RepasseMelromexXml.
        /// </summary>
        public DbSet<RepasseMelromexXml> XmlAnuidadeGerada { get; set; }

        public DbSet<BeneficiariosBoletoAnuidade> BeneficiariosBoletoAnuidade { get; set; }

        public DbSet<BeneficiariosCartaoAnuidade> BeneficiariosCartaoAnuidade { get; set; }

        public DbSet<BeneficiarioCartaoAnuidadeGeradaStatus> BeneficiarioCartaoAnuidadeGeradaStatus { get; set; }

        public DbSet<BeneficiarioBoletoAnuidadeGeradaStatus> BeneficiarioBoletoAnuidadeGeradaStatus { get; set; }

        public DbSet<BeneficiarioCartaoInscricaoStatus> BeneficiarioCartaoInscricaoStatus { get; set; }

        public DbSet<BeneficiarioBoletoInscricaoStatus> BeneficiarioBoletoInscricaoStatus { get; set; }

        public DbSet<ImportaAnuidade> ImportaAnuidade { get; set; }

        // Faculdades
        public DbSet<Faculdade> Faculdades { get; set; }

        public DbSet<Cnab> Cnabs { get; set; }

        public DbSet<UsuarioLiberadoEvento> UsuarioLiberadoEvento { get; set; }

        // Ação social

        public DbSet<Doacao> Doacao { get; set; }

        public DbSet<DoacaoLaboratorio> DoacaoLaboratorio { get; set; }

        public DbSet<EnderecoRetirada> EnderecoRetirada { get; set; }

        public DbSet<CargoUsuario> CargoUsuario { get; set; }

        public DbSet<Cargo> Cargo { get; set; }

        public DbSet<UsuarioMobile> UsuarioMobile { get; set; }

        public DbSet<Livro> Livro { get; set; }

        public DbSet<Brinde> Brinde { get; set; }

        public DbSet<ProdutoBrinde> ProdutoBrinde { get; set; }

        public DbSet<UsuarioObservacao> UsuarioObservacao { get; set; }

        public DbSet<ObservacaoLida> ObservacoesLidas { get; set; }

        public DbSet<UsuarioCredito> UsuarioCreditos { get; set; }

        public DbSet<UsuarioCreditoUtilizado> UsuarioCreditoUtilizados { get; set; }

        /// <summary>
        /// Runs on every construction; SetInitializer is a static registration keyed by context
        /// type, so repeating it only replaces it with an equivalent one, and the migration itself
        /// runs when the model is first initialized in the application domain.
        /// </summary>
        public CaltevoEntities()
        {
            Database.SetInitializer(new MigrateDatabaseToLatestVersion<CaltevoEntities, Configuration>());
            // EF passes generated SQL and timing text to this delegate; the empty lambda discards
            // it, so assign a writer here to see the SQL.
            Database.Log = x => { };
        }



        /// <summary>
        /// EF calls this once while building the model and then caches the result; any change here
        /// alters the model that migrations compare against, so it needs a matching migration.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Table names are the entity class names unchanged, e.g. Usuario maps to table Usuario
            // rather than Usuarios.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            // Required one-to-many foreign keys are created without ON DELETE CASCADE, so deleting
            // a principal that still has dependents fails at the database; delete or reassign the
            // dependents first, in the same SaveChanges or before it.
            modelBuilder.Conventions.Remove<OneToManyCascadeDeleteConvention>();

            // Financeiro
            modelBuilder.Entity<Boleto>().ToTable("Boleto");
            // Boleto, Cartao and Pagamento are each mapped to their own table by name. Boleto and
            // Cartao derive from Pagamento, so this gives table-per-type, with one table per
            // class joined on the key.
            modelBuilder.Entity<Cartao>().ToTable("Cartao");
            modelBuilder.Entity<Pagamento>().ToTable("Pagamento");

            // A Cobranca may exist without a Pagamento, and a Pagamento may exist without a
            // Cobranca. Because Cobranca is the principal, the foreign key column lives in the
            // Pagamento table. Pagamento.Cobranca (CobrancaId) is a relationship of its own, so
            // the Boleto and Cartao constructors set both sides.
            modelBuilder.Entity<Cobranca>().HasOptional(x => x.Pagamento).WithOptionalPrincipal();
            // The same optional one-to-one pattern applies here. Pagamento is the principal, so
            // the Recebivel table holds the foreign key to Pagamento, apart from
            // Recebivel.PagamentoId; the Recebivel constructor sets both sides.
            modelBuilder.Entity<Pagamento>().HasOptional(x => x.Recebivel).WithOptionalPrincipal();
        }
    }
}

/*
 * Configures Entity Framework code-first migrations for CaltevoEntities and fills the database
 * with reference data, a first administrator, and the SQL Server functions and procedure that
 * other queries call. Seed writes in two ways. Entity changes made with AddOrUpdate are tracked by
 * the context and saved by the SaveChanges call at the end. Raw T-SQL sent through
 * Database.ExecuteSqlCommand runs at once. Seed can run again on later migration updates, so each
 * block is guarded: tables are filled only when empty, cities are matched by Id, and each SQL
 * object is created only when sys.objects lacks it. Order matters: states must exist before the
 * city lookups, the user before the rows that point at it, and the helper functions before
 * GetAdimplencia, which calls them.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Linq;
using System.Text;
using Data.Entities;

namespace Data.Migrations
{
    /// <summary>
    /// Migration settings and seed data for CaltevoEntities.
    /// </summary>
    internal sealed class Configuration : DbMigrationsConfiguration<CaltevoEntities>
    {
        /// <summary>
        /// Sets the migration policy once, when the migrator builds this configuration, before any
        /// migration or Seed runs.
        /// </summary>
        public Configuration()
        {
            // With automatic migrations on, Update-Database can bring the schema in line with the
            // current model without an explicit migration class for each change.
            AutomaticMigrationsEnabled = true;
            // Lets an automatic migration go ahead even when the model change drops columns or
            // tables, so data in removed parts of the schema is deleted instead of the update
            // stopping with an error.
            AutomaticMigrationDataLossAllowed = true;
        }

        /// <summary>
        /// Runs after migrations have brought the schema up to date. Every block below either
        /// checks for existing rows, matches on a key, or wraps its SQL in IF NOT EXISTS, so a
        /// second run leaves seeded data in place and does not duplicate it.
        /// </summary>
        protected override void Seed(CaltevoEntities context)
        {
            // Calls the base implementation first, before this class adds its own rows.
            base.Seed(context);

            //Popular com os serviços de integracao
            if (context.Aplicacao.FirstOrDefault() == null)
            {
                // Inserts the single application record together with its whole Servicos graph,
                // since the child AplicacaoServico objects are attached through the navigation
                // list. This is guarded by the empty-table check, so a Metodo added to this list
                // later reaches only a database with no Aplicacao row yet. Existing databases need
                // that service row added some other way.
                context.Aplicacao.AddOrUpdate(x => x.Id, new[]
                {
                    new Aplicacao
		            {
			            // Id is the match key given to AddOrUpdate, so this value decides whether
			            // the call updates an existing row or inserts a new one.
			            Id = 1,
			            Nome = "Sistema CalteVo",
                        Url = "https://portal.example",
			            Token = Guid.Parse("00000000-0000-0000-0000-000000000001"),
			            SecretToken = Guid.Parse("00000000-0000-0000-0000-000000000002"),
			            TestUrl = "http://localhost:14403",
			            TestToken = Guid.Parse("00000000-0000-0000-0000-000000000003"),
			            TestSecretToken = Guid.Parse("00000000-0000-0000-0000-000000000004"),
                        Servicos = new List<AplicacaoServico>
			            {
                            new AplicacaoServico{Metodo = "Login", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "ChangePassword", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetUserLogged", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllUsers", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllAplicacoes", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAplicacaoById", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetUserById", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetUserByCpf", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "SaveUser", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "FormacaoAdd", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "FormacaoRemove", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "TelefoneAdd", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "TelefoneRemove", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "EmailAdd", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllAssociados", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllNaoAssociados", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAssociadosByUsuario", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetNaoAssociadosByUsuario", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "SaveAplicacao", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllServicos", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "EnderecoAdd", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "EnderecoRemove", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetServicos", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "EmailRemove", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "SaveAplicacaoServico", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "RemoveAplicacaoServico", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateAssociado", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateNaoAssociado", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdatePerfilNavegacao", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetPerfilNavegacao", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateUser", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "SendEmailChangePassword", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "ChangePasswordWithCode", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListUserByFilter", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "SaveRegional", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetRegionalById", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllRegional", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "SaveCidadeRegional", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "CidadeRegionalRemove", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListCobrancaByFilter", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListLogTransacaoByFilter", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "SaveCobranca", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateCobranca", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "RemoveCobranca", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "HasCobrancaByToken", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetCobrancaByTokenCobranca", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "ProcessPagamento", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetBuscaAvancadaCobranca", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllCobranca", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllCobrancaByFilter", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "ProcessArquivoDeRetorno", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "AddRecebivel", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateRecebivel", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetUserByAutocomplete", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetUserByAutocompleteWithEmail", Servico = "CaltevoService"},

                            new AplicacaoServico{Metodo = "AddEvento", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateEvento", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetEventoByFilter", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "AddLocalEvento", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "RemoveLocalEvento", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "AddCupom", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "AddEventoCategoriaPrazo", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "RemoveEventoCategoriaPrazo", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "AddBeneficiarioBoletoEvento", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "RemoveBeneficiarioBoletoEvento", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "AddBeneficiarioCartaoEvento", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "RemoveBeneficiarioCartaoEvento", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "AddInscricao", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateInscricao", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetInscricaoById", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListInscricaoByEventoId", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListInscricaoByCodigoCupom", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetInscricaoByFilter", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GenerateSegundaViaBoleto", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListRegional", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListAplicacoes", Servico = "CaltevoService"},

                            new AplicacaoServico{Metodo = "AddAnuidade", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateAnuidade", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "AddAnuidadeCategoriaPrazo", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateAnuidadeCategoriaPrazo", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "RemoveAnuidadeCategoriaPrazo", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "AddAnuidadeGerada", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "AddTokenCobranca", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetInscricaoByTokenCobranca", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetCobranca", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GeraAnuidadesEmLote", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GenerateAnuidadeUnica", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateDadosCobranca", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateUsuarioCobranca", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateEnderecoCobranca", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GenerateSegundaViaBoletoById", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAnuidadeById", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetBeneficiarioBoletoById", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetBeneficiarioCartaoById", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllBeneficiarioBoleto", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllBeneficiarioCartao", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetBeneficiarioCartaoEventoByEventoId", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListBeneficiariosCartaoByAnuidadeId", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetBeneficiarioCartaoByNumeroAfiliacao", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetBeneficiariosBoletoByAnuidadeId", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateBeneficiarioBoleto", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateBeneficiarioCartao", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "AddBeneficiarioCartaoAnuidade", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "AddBeneficiarioBoletoAnuidade", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListAnuidadeCategoriaPrazo", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAnuidadeCategoriaPrazoById", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAnuidadeGeradaById", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListAnuidadeGeradaByUsuarioId", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListAnuidadeGeradaByAnuidadeId", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListAnuidadeGeradaComPendenciaRepasseFebrasgo", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetBeneficiariosAnuidade", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllBeneficiarioBoletoAnuidade", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllBeneficiarioCartaoAnuidade", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GenerateArquivoFebrasgoXml", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateStatusPresenca", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "ProcessRecebimentoBoleto", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListEventoCategoriaPrazoByEventoId", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetBeneficiariosEvento", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllAnuidade", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetEventoById", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllAnuidadeCategoriaPrazoByFilter", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAnuidadeGeradaFiltroViewModel", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllAnuidadeGeradaByFilter", Servico = "CaltevoService"},

                            new AplicacaoServico{Metodo = "GravaDocumentoResidente", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetEstatisticas", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "DocumentoAprovado", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "ResidenteEnviouDocumento", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "ValidaArquivoResidente", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllEvento", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetUsuariosComPendencia", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListAnuidade", Servico = "CaltevoService"},

                            new AplicacaoServico{Metodo = "SaveImagemPerfil", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetImagemPerfil", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "ConvertXmlToHtmlTableByPath", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "ConvertXmlToHtmlTableByAnuidadeGeradaId", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateBeneficiariosEvento", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateStatusImpressaoCertificado", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListEventosParaEmissaoCertificado", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListCertificadosByListEvento", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GenerateListInscritosEmEventoComPontuacaoCna", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListCertificadosByEventoId", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetInscritosEmEventoComPontuacaoCna", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetEventosComPontuacaoCna", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "AddBeneficiarioBoleto", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "AddBeneficiarioCartao", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllEventoCategoriaPrazoByFilter", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateEventoCategoriaPrazo", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateLocalEvento", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListUsuariosComPendencia", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetCobrancaUpdate", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetEnderecoDeCobrancaByUsuarioId", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "SaveNewCobrancaComEndereco", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetUserFilter", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetUsersByListId", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetRelMalaDireta", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAgregadosComPendencia", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListAgregadosComPendencia", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetPagamentoByCobrancaId", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "SaveFaculdade", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllFaculdades", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "SaveInscricaoWithCupom", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllInscricao", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllCupom", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "SaveCupom", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateCupom", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "DeleteCupom", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetUsuariosCupom", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListAllEventos", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetPatrocinadorByAutocomplete", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetEventosPagosByUsuarioId", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetCredencialPreInscrito", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GenerateRecibo", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetCertificado", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UploadInscritos", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetListEventos", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "SetAtualizado", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "DeleteCobrancaWithPagamento", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "DeleteListAnuidadeGeradaWithPagamento", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "DeleteInscricaoWithPagamento", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "DeleteUsuario", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetRelInscritos", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetUsuarioByInscricaoId", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdatePresencas", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateCobrancaManualEletronico", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "LoginPEC", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "LoginPECWithCupom", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "AddUserPEC", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UploadCategoriaPEC", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetRelRepasseFebrasgo", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateModeloCertificado", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateCargoUsuario", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetCargos", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetUsuariosCargo", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetPaises", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "ChangeLoginEmail", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GenerateRecibos", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "ChangeCategoryEmail", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetRelControleInscricoes", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetRelProblemasCadastrais", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateAsoociacaoAgregados", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "AddGroupEventoCategoriaPrazo", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetUsuarioForApcById", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetRelFechamentoCaixa", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "AddAcompanhantes", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetRelAcompanhantes", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "RemoveArquivo", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "DuplicateEvent", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "UpdateTrabalhosCientificos", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetAllTrabalhos", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "CreatePagSeguroSession", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = "GetpagSeguroNotification", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = " GenerateSegundaViaBoletoPagSeguro", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = " GenerateNovaViaBoletoPagseguroById", Servico = "CaltevoService"},
                            new AplicacaoServico{Metodo = " GenerateNovaViaBoletoPagseguroByToken", Servico = "CaltevoService"}


			            }
                    }

                });
            }

            // Associate categories are written only when the table has no rows. Editing a Tipo
            // here changes only new databases.
            if (context.Associado.FirstOrDefault() == null)
            {
                // AddOrUpdate matches each object by Id. The Ids matter beyond this table, because
                // GetCategoriaId returns them and GetAdimplencia branches on the values 1, 6 and 7
                // seeded here.
                context.Associado.AddOrUpdate(x => x.Id, new[]
                {
                    new Associado
                    {
                        // Id 1 is the category GetAdimplencia judges by payment alone. Ids 6 and 7
                        // are the ones it reports as "-". Renumbering these rows changes that
                        // logic.
                        Id = 1,
                        Tipo = "Médico"
                    },
                    new Associado
                    {
                        Id = 2,
                        Tipo = "Residente 1"
                    },
                    new Associado
                    {
                        Id = 3,
                        Tipo = "Residente 2"
                    },
                    new Associado
                    {
                        Id = 4,
                        Tipo = "Residente 3"
                    },
                    new Associado
                    {
                        Id = 5,
                        Tipo = "Residente 4"
                    },
                    new Associado
                    {
                        Id = 6,
                        Tipo = "Falecido"
                    },
                    new Associado
                    {
                        Id = 7,
                        Tipo = "Isento"
                    },
                    new Associado
                    {
                        Id = 8,
                        Tipo = "Médicos Agregados"
                    },
                    new Associado
                    {
                        Id = 9,
                        Tipo = "Residentes Agregados"
                    }
                });
            }

            // Non-associate categories use the same pattern: inserted once when empty, and matched
            // by Id.
            if (context.NaoAssociado.FirstOrDefault() == null)
            {
                context.NaoAssociado.AddOrUpdate(x => x.Id, new[]
                {
                    new NaoAssociado
                    {
                        // Their Ids start at 1 again, so they overlap the Associado Ids. The
                        // relation seeded for the first user below points at Id 4, the "Outro"
                        // row.
                        Id = 1,
                        Tipo = "Estudante"
                    },
                    new NaoAssociado
                    {
                        Id = 2,
                        Tipo = "Médico de outra federada da Febrasgo"
                    },
                    new NaoAssociado
                    {
                        Id = 3,
                        Tipo = "Residente de outra federada da Febrasgo"
                    },
                    new NaoAssociado
                    {
                        Id = 4,
                        Tipo = "Outro"
                    }
                });
            }

            // States are inserted only when the table is empty. This must come before the city
            // lookups just below, which depend on these rows.
            if (context.Estado.FirstOrDefault() == null)
            {
                // The states are written as plain INSERT statements into the estado table rather
                // than through the context. The Id column is left to the database, and the cities
                // below find their state by UF code, not by Id.
                const string insertEstadoSql = @" INSERT INTO estado(uf,descricao)VALUES('AC','Acre');
                                                  INSERT INTO estado(uf,descricao)VALUES('AL','Alagoas');
                                                  INSERT INTO estado(uf,descricao)VALUES('AM','Amazonas');
                                                  INSERT INTO estado(uf,descricao)VALUES('AP','Amapá');
                                                  INSERT INTO estado(uf,descricao)VALUES('BA','Bahia');
                                                  INSERT INTO estado(uf,descricao)VALUES('CE','Ceará');
                                                  INSERT INTO estado(uf,descricao)VALUES('DF','Distrito Federal');
                                                  INSERT INTO estado(uf,descricao)VALUES('ES','Espírito Santo');
                                                  INSERT INTO estado(uf,descricao)VALUES('GO','Goiás');
                                                  INSERT INTO estado(uf,descricao)VALUES('MA','Maranhão');
                                                  INSERT INTO estado(uf,descricao)VALUES('MG','Minas Gerais');
                                                  INSERT INTO estado(uf,descricao)VALUES('MS','Mato Grosso do Sul');
                                                  INSERT INTO estado(uf,descricao)VALUES('MT','Mato Grosso');
                                                  INSERT INTO estado(uf,descricao)VALUES('PA','Pará');
                                                  INSERT INTO estado(uf,descricao)VALUES('PB','Paraíba');
                                                  INSERT INTO estado(uf,descricao)VALUES('PE','Pernambuco');
                                                  INSERT INTO estado(uf,descricao)VALUES('PI','Piauí');
                                                  INSERT INTO estado(uf,descricao)VALUES('PR','Paraná');
                                                  INSERT INTO estado(uf,descricao)VALUES('RJ','Rio de Janeiro');
                                                  INSERT INTO estado(uf,descricao)VALUES('RN','Rio Grande do Norte');
                                                  INSERT INTO estado(uf,descricao)VALUES('RR','Roraima');
                                                  INSERT INTO estado(uf,descricao)VALUES('RO','Rondônia');
                                                  INSERT INTO estado(uf,descricao)VALUES('RS','Rio Grande do Sul');
                                                  INSERT INTO estado(uf,descricao)VALUES('SC','Santa Catarina');
                                                  INSERT INTO estado(uf,descricao)VALUES('SE','Sergipe');
                                                  INSERT INTO estado(uf,descricao)VALUES('SP','São Paulo');
                                                  INSERT INTO estado(uf,descricao)VALUES('TO','Tocantins');";
                // ExecuteSqlCommand sends the batch to the database right away instead of waiting
                // for SaveChanges. That is why the queries on the next lines can already see the
                // new rows on the first run.
                context.Database.ExecuteSqlCommand(insertEstadoSql);
            }

            // Each lookup returns the first state with that UF, or null if none exists. A null
            // here leaves the matching cities without a state reference.
            var estadoSp = context.Estado.FirstOrDefault(p => p.UF == "SP");
            var estadoRj = context.Estado.FirstOrDefault(p => p.UF == "RJ");
            var estadoSc = context.Estado.FirstOrDefault(p => p.UF == "SC");

            // The six sample cities carry fixed Ids and are linked to the states looked up above.
            // Two cities point at each of the three states.
            var cidadeSp = new Cidade
            {
                Id = 1,
                Descricao = "São Paulo",
                Estado = estadoSp
            };

            var cidadeFrancodaRocha = new Cidade
            {
                Id = 2,
                Descricao = "Franco da Rocha",
                Estado = estadoSp
            };

            var cidadeRj = new Cidade
            {
                Id = 3,
                Descricao = "Rio de Janeiro",
                Estado = estadoRj
            };

            var cidadeNit = new Cidade
            {
                Id = 4,
                Descricao = "Niteroi",
                Estado = estadoRj
            };

            var cidadeBlu = new Cidade
            {
                Id = 5,
                Descricao = "Blumenau",
                Estado = estadoSc
            };

            var cidadeFpl = new Cidade
            {
                Id = 6,
                Descricao = "Florianopolis",
                Estado = estadoSc
            };

            // These calls are not guarded by an empty-table check. On every run each city is
            // matched by Id, then inserted if missing or overwritten with the description and
            // state given here.
            context.Cidade.AddOrUpdate(x => x.Id, cidadeSp);
            context.Cidade.AddOrUpdate(x => x.Id, cidadeFrancodaRocha);
            context.Cidade.AddOrUpdate(x => x.Id, cidadeRj);
            context.Cidade.AddOrUpdate(x => x.Id, cidadeNit);
            context.Cidade.AddOrUpdate(x => x.Id, cidadeBlu);
            context.Cidade.AddOrUpdate(x => x.Id, cidadeFpl);

            // Takes whatever user comes first in the table, not a particular one. On a database
            // that already has users, that user becomes userSuper and owns any address, phone or
            // email rows seeded below when those tables are empty.
            var userSuper = context.Usuario.FirstOrDefault();
            if (userSuper == null)
            {
                // The administrator is built only when the Usuario table is empty.
                // Convert.ToDateTime parses the date strings with the current culture, so the day
                // and month order follows the machine's culture settings.
                userSuper = new Usuario
                {
                    Id = 1,
                    DataAlteracao = Convert.ToDateTime("01/07/2013"),
                    DataInclusao = Convert.ToDateTime("01/06/2013"),
                    DataNascimento = Convert.ToDateTime("09/06/1991"),
                    Login = "admin",
                    NewsLetter = true,
                    Crm = "",
                    Nome = "Administrador",
                    Rg = "11.111.111-1",
                    // The first password comes from the SenhaAdmin app setting, or else is random,
                    // so no password known from this file is ever stored.
                    Senha = ConfigurationManager.AppSettings["SenhaAdmin"] ?? Guid.NewGuid().ToString("N"),
                    Sexo = "M",
                    IsAdmin = true,
                    Guid = Guid.Parse("E0516E65-92A7-476A-8D6F-94CEA52AA7B8")
                };

                // The match key is the pair Id and Guid, so a stored row counts as the same user
                // only when both values are equal.
                context.Usuario.AddOrUpdate(x => new { x.Id, x.Guid }, userSuper);

                // Relation
                var rel = new RelUsuarioNaoAssociado
                {
                    DataIni = Convert.ToDateTime("01/01/2013"),
                    UsuarioId = userSuper.Id,
                    NaoAssociadoId = 4
                };

                // Links the new administrator to non-associate category 4, with an open-ended
                // relation since DataFim is not set. The SQL functions below count only relations
                // whose DataFim is null, so this user will read as a non-associate. UsuarioId is
                // taken from the Id assigned in code, because the user has not been saved yet.
                context.RelUsuarioNaoAssociado.AddOrUpdate(x => x.UsuarioId, rel);
            }

            // Positions are inserted only into an empty table, with Ordem running from 1 to 11 in
            // the order they are listed.
            if (context.Cargo.FirstOrDefault() == null)
            {
                // This overload of AddOrUpdate has no identifier expression, so matching falls to
                // the entity key, which these objects leave at its default. The empty-table guard
                // above is what keeps the positions from being added twice.
                context.Cargo.AddOrUpdate(new Cargo()
                {
                    Descricao = "Presidente",
                    Ordem = 1
                });
                context.Cargo.AddOrUpdate(new Cargo
                {
                    Descricao = "Vice-Presidente",
                    Ordem = 2
                });
                context.Cargo.AddOrUpdate(new Cargo
                {
                    Descricao = "Diretoria Executiva",
                    Ordem = 3
                });
                context.Cargo.AddOrUpdate(new Cargo
                {
                    Descricao = "Diretoria Geral",
                    Ordem = 4
                });
                context.Cargo.AddOrUpdate(new Cargo
                {
                    Descricao = "Diretoria Regional",
                    Ordem = 5
                });
                context.Cargo.AddOrUpdate(new Cargo
                {
                    Descricao = "Representante Credenciado",
                    Ordem = 6
                });
                context.Cargo.AddOrUpdate(new Cargo
                {
                    Descricao = "Palestrante",
                    Ordem = 7
                });
                context.Cargo.AddOrUpdate(new Cargo
                {
                    Descricao = "Relator",
                    Ordem = 8
                });
                context.Cargo.AddOrUpdate(new Cargo
                {
                    Descricao = "Revisor",
                    Ordem = 9
                });
                context.Cargo.AddOrUpdate(new Cargo
                {
                    Descricao = "Secretário",
                    Ordem = 10
                });
                context.Cargo.AddOrUpdate(new Cargo()
                {
                    Descricao = "Outros cargos",
                    Ordem = 11
                });
            }

            // The sample address goes in only when the table is empty and is attached to userSuper
            // through the navigation property. The foreign key is filled from that object when the
            // changes are saved.
            if (context.Endereco.FirstOrDefault() == null)
            {
                context.Endereco.AddOrUpdate(x => x.Id, new[]
                {
                    new Endereco
                    {
                        // Its Tipo value is "Residencia". GetRegional below matches addresses on a
                        // Tipo of its own, so it resolves a region only for addresses whose Tipo
                        // equals the string in that function.
                        Id = 1,
                        Bairro = "Centro",
                        Cep = "00000000",
                        Complemento = "ap 1",
                        DeCobranca = false,
                        Logradouro = "Rua Exemplo",
                        Numero = "100",
                        Tipo = "Residencia",
                        Usuario = userSuper
                    }
                });
            }

            // Two sample phone numbers for userSuper are added when the table is empty, matched by
            // Id, and differ only in their Tipo code.
            if (context.Telefone.FirstOrDefault() == null)
            {
                context.Telefone.AddOrUpdate(x => x.Id, new[]
                {
                    new Telefone
                    {
                        // Tipo is stored as the plain integers given here; the two phones use
                        // different values.
                        Id = 1,
                        Tipo = 1,
                        Numero = "(11) 90000-0000",
                        Usuario = userSuper
                    },
                        new Telefone
                    {
                        Id = 2,
                        Tipo = 0,
                        Numero = "(11) 3000-0000",
                        Usuario = userSuper
                    }
                });
            }

            // Two sample email addresses for userSuper are added only when the Email table is
            // empty.
            if (context.Email.FirstOrDefault() == null)
            {
                context.Email.AddOrUpdate(x => x.Id, new[]
                {
                    new Email
                    {
                        // Both addresses belong to the same user and are told apart only by their
                        // fixed Ids.
                        Id = 1,
                        Descricao = "admin@portal.example",
                        Usuario = userSuper
                    },
                        new Email
                    {
                        Id = 2,
                        Descricao = "admin.alt@portal.example",
                        Usuario = userSuper
                    }
                });
            }

            //SET GETCATEGORIA
            var sb = new StringBuilder();
            // Each SQL object follows the same pattern. The IF NOT EXISTS test against sys.objects
            // covers all the function types, so an object already in the database is never
            // replaced. Changing a function body in this file therefore affects only databases
            // where that function does not exist yet.
            sb.AppendLine("IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[GetCategoria]') AND type in (N'FN', N'IF', N'TF', N'FS', N'FT'))");
            sb.AppendLine("BEGIN");
            // CREATE FUNCTION must be the only statement in its batch, so it is wrapped as a
            // string passed to EXEC, which lets it sit inside the IF. Inside that string each
            // doubled single quote in the C# text becomes one quote in the created function.
            sb.AppendLine("EXEC('");
            sb.AppendLine("CREATE FUNCTION [dbo].[GetCategoria](@usuarioId int)");
            sb.AppendLine("RETURNS VARCHAR(MAX)");
            sb.AppendLine("BEGIN");
            sb.AppendLine("DECLARE @qtdAssociado int");
            sb.AppendLine("DECLARE @qtdNaoAssociado int");
            sb.AppendLine("DECLARE @categoria varchar(100)");
            // Only open relations count, meaning rows whose DataFim is null. Closed history rows
            // do not affect the category.
            sb.AppendLine("SET @qtdAssociado = (Select COUNT(*) from RelUsuarioAssociado r where r.UsuarioId = @usuarioId and r.DataFim is null)");
            sb.AppendLine("SET @qtdNaoAssociado = (Select COUNT(*) from RelUsuarioNaoAssociado rn where rn.UsuarioId = @usuarioId and rn.DataFim is null)");
            sb.AppendLine("IF(@qtdAssociado > 0)");
            sb.AppendLine("BEGIN");
            // An associate relation takes priority over a non-associate one. The subquery is used
            // with "=", so it must return one row; a user with two open associate relations makes
            // SQL Server raise a subquery error when the function runs.
            sb.AppendLine("SET @categoria = (Select Tipo from  Associado a Where a.Id = (Select AssociadoId From RelUsuarioAssociado r where r.UsuarioId = @usuarioId and r.DataFim is null ))");
            sb.AppendLine("END");
            sb.AppendLine("ELSE IF(@qtdNaoAssociado > 0)");
            sb.AppendLine("BEGIN");
            sb.AppendLine("SET @categoria = (Select Tipo from  NaoAssociado a Where a.Id = (Select NaoAssociadoId From RelUsuarioNaoAssociado r where r.UsuarioId = @usuarioId and r.DataFim is null ))");
            sb.AppendLine("END");
            sb.AppendLine("ELSE");
            sb.AppendLine("BEGIN");
            // A user with no open relation of either kind gets the text "Não informada".
            sb.AppendLine("SET @categoria = ''Não informada''");
            sb.AppendLine("END");
            sb.AppendLine("return @categoria");
            sb.AppendLine("END");
            sb.AppendLine("')");
            sb.AppendLine("END");
            // Creates GetCategoria right away, through the same immediate execution used for the
            // states.
            context.Database.ExecuteSqlCommand(sb.ToString());

            //SET GETASSOCIACAO
            sb.Clear();
            // GetAssociacao uses the same open-relation counts as GetCategoria but returns only a
            // yes, no or not-informed answer. GetAdimplencia relies on its exact "Sim" value.
            sb.AppendLine("IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[GetAssociacao]') AND type in (N'FN', N'IF', N'TF', N'FS', N'FT'))");
            sb.AppendLine("BEGIN");
            sb.AppendLine("EXEC('");
            sb.AppendLine("CREATE FUNCTION [dbo].[GetAssociacao](@usuarioId int)");
            sb.AppendLine("RETURNS VARCHAR(MAX)");
            sb.AppendLine("BEGIN");
            sb.AppendLine("DECLARE @qtdAssociado int");
            sb.AppendLine("DECLARE @qtdNaoAssociado int");
            sb.AppendLine("DECLARE @isAssociado varchar(100)");
            sb.AppendLine("SET @qtdAssociado = (Select COUNT(*) from RelUsuarioAssociado r where r.UsuarioId = @usuarioId and r.DataFim is null)");
            sb.AppendLine("SET @qtdNaoAssociado = (Select COUNT(*) from RelUsuarioNaoAssociado rn where rn.UsuarioId = @usuarioId and rn.DataFim is null)");
            sb.AppendLine("IF(@qtdAssociado > 0)");
            sb.AppendLine("BEGIN");
            // "Sim" wins whenever at least one open associate relation exists, even if the user
            // also has an open non-associate relation.
            sb.AppendLine("SET @isAssociado = ''Sim''");
            sb.AppendLine("END");
            sb.AppendLine("ELSE IF(@qtdNaoAssociado > 0)");
            sb.AppendLine("BEGIN");
            sb.AppendLine("SET @isAssociado = ''Não''");
            sb.AppendLine("END");
            sb.AppendLine("ELSE");
            sb.AppendLine("BEGIN");
            sb.AppendLine("SET @isAssociado = ''Não informada''");
            sb.AppendLine("END");
            sb.AppendLine("return @isAssociado");
            sb.AppendLine("END");
            sb.AppendLine("')");
            sb.AppendLine("END");
            context.Database.ExecuteSqlCommand(sb.ToString());

            //SET GETREGIAO
            sb.Clear();
            // GetRegional resolves a user's region in three TOP 1 steps: the city of a residential
            // address, then the region linked to that city in CidadeRegional, then that region's
            // Descricao.
            sb.AppendLine("IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[GetRegional]') AND type in (N'FN', N'IF', N'TF', N'FS', N'FT'))");
            sb.AppendLine("BEGIN");
            sb.AppendLine("EXEC('");
            sb.AppendLine("CREATE FUNCTION [dbo].[GetRegional](@usuarioId int)");
            sb.AppendLine("RETURNS VARCHAR(MAX)");
            sb.AppendLine("BEGIN");
            sb.AppendLine("DECLARE @descricao varchar(max)");
            // None of the TOP 1 lookups has an ORDER BY. When a user has several matching
            // addresses, or a city sits in several regions, SQL Server decides which row is used.
            sb.AppendLine("SET @descricao = (SELECT top 1  Descricao from Regional r where r.Id = ");
            sb.AppendLine("(SELECT top 1 RegionalId from CidadeRegional c where c.Cidade =");
            sb.AppendLine("(SELECT top 1 Cidade FROM Endereco e Where e.Usuario_Id = @usuarioId AND e.Tipo = ''Residencial'')))");
            sb.AppendLine("if(@descricao is null)");
            sb.AppendLine("BEGIN");
            // Any break in the chain — no residential address, a city with no region, or a missing
            // region row — leaves @descricao null, and the function then returns this fixed region
            // name.
            sb.AppendLine("set @descricao = ''Grande São Paulo''");
            sb.AppendLine("END");
            sb.AppendLine("return @descricao");
            sb.AppendLine("END");
            sb.AppendLine("')");
            sb.AppendLine("END");
            context.Database.ExecuteSqlCommand(sb.ToString());

            /*GET DATA PAGAMENTO BY USUARIO ID*/
            sb.Clear();
            // GetDataPagamento follows the user's billing data down to a receipt date. The
            // @usuarioId parameter is compared with Cobranca.UsuarioCobrancaId, so callers pass a
            // UsuarioCobranca id.
            sb.AppendLine("IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[GetDataPagamento]') AND type in (N'FN', N'IF', N'TF', N'FS', N'FT'))");
            sb.AppendLine("BEGIN");
            sb.AppendLine("EXEC('");
            sb.AppendLine("CREATE FUNCTION [dbo].[GetDataPagamento](@usuarioId int)");
            sb.AppendLine("RETURNS datetime");
            sb.AppendLine("BEGIN");
            sb.AppendLine("DECLARE @data datetime");
            // The chain runs from a charge to one of its payments and then to one of that
            // payment's receivables. Each step is TOP 1 without ordering, so for users with
            // several charges the date may come from any of them.
            sb.AppendLine("SET @data = (SELECT TOP 1 DataPagamento FROM Recebivel r WHERE r.PagamentoId = ");
            sb.AppendLine("(SELECT top 1  Id FROM Pagamento p WHERE p.CobrancaId =");
            sb.AppendLine("(SELECT top 1 Id FROM Cobranca c WHERE c.UsuarioCobrancaId = @usuarioId)))");
            sb.AppendLine("IF(@data is null)");
            sb.AppendLine("BEGIN");
            // When no receivable is found, the function returns a fixed early sentinel date
            // instead of null, so callers can compare or sort without a null check.
            sb.AppendLine("SET @data = ''01/01/1900''");
            sb.AppendLine("END");
            sb.AppendLine("return @data");
            sb.AppendLine("END");
            sb.AppendLine("')");
            sb.AppendLine("END");
            context.Database.ExecuteSqlCommand(sb.ToString());

            /*GET DOCUMENTACAO OK*/
            sb.Clear();
            // GetDocumentacaoOk is created only if missing and returns an integer that
            // GetAdimplencia compares against 1.
            sb.AppendLine("IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[GetDocumentacaoOk]') AND type in (N'FN', N'IF', N'TF', N'FS', N'FT'))");
            sb.AppendLine("BEGIN");
            // sp_executesql with an N'' string plays the same role as EXEC in the functions above.
            // The statement text runs until the lone quote appended near the end of this block.
            sb.AppendLine("execute dbo.sp_executesql @statement = N'");
            sb.AppendLine("CREATE FUNCTION [dbo].[GetDocumentacaoOk](@usuarioId int)");
            sb.AppendLine("RETURNS INT");
            sb.AppendLine("BEGIN");
            sb.AppendLine("DECLARE @qtdAssociado int");
            sb.AppendLine("DECLARE @categoria int");
            sb.AppendLine("SET @qtdAssociado = (Select COUNT(*) from RelUsuarioAssociado r where r.UsuarioId = @usuarioId and r.DataFim is null)");
            sb.AppendLine("IF(@qtdAssociado > 0)");
            sb.AppendLine("BEGIN");
            // Returns the open relation's ValidacaoGarnezo. Users with no open associate relation
            // get 0, which GetAdimplencia treats as not validated.
            sb.AppendLine("SET @categoria = (Select ValidacaoGarnezo From RelUsuarioAssociado r where r.UsuarioId = @usuarioId and r.DataFim is null)");
            sb.AppendLine("END");
            sb.AppendLine("ELSE");
            sb.AppendLine("BEGIN");
            // The 0 default also covers users who have only a non-associate relation.
            sb.AppendLine("SET @categoria = 0");
            sb.AppendLine("END");
            sb.AppendLine("return @categoria");
            sb.AppendLine("END");
            // This single quote closes the statement string that was opened after @statement.
            sb.AppendLine("'");
            sb.AppendLine("END");
            context.Database.ExecuteSqlCommand(sb.ToString());

            /*GET CATEGORIA ID USUARIO LOGGED*/
            sb.Clear();
            // GetCategoriaId returns the numeric Id of the user's open category, using the same
            // priority as GetCategoria: associate first, then non-associate, else 0.
            sb.AppendLine("IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[GetCategoriaId]') AND type in (N'FN', N'IF', N'TF', N'FS', N'FT'))");
            sb.AppendLine("BEGIN");
            sb.AppendLine("execute dbo.sp_executesql @statement = N'");
            sb.AppendLine("CREATE FUNCTION [dbo].[GetCategoriaId](@usuarioId int)");
            sb.AppendLine("RETURNS INT");
            sb.AppendLine("BEGIN");
            sb.AppendLine("DECLARE @qtdAssociado int");
            sb.AppendLine("DECLARE @qtdNaoAssociado int");
            sb.AppendLine("DECLARE @categoria int");
            sb.AppendLine("SET @qtdAssociado = (Select COUNT(*) from RelUsuarioAssociado r where r.UsuarioId = @usuarioId and r.DataFim is null)");
            sb.AppendLine("SET @qtdNaoAssociado = (Select COUNT(*) from RelUsuarioNaoAssociado rn where rn.UsuarioId = @usuarioId and rn.DataFim is null)");
            sb.AppendLine("IF(@qtdAssociado > 0)");
            sb.AppendLine("BEGIN");
            // Associado and NaoAssociado Ids overlap, both starting at 1, so the number alone does
            // not say which table it came from. GetAdimplencia calls this only after GetAssociacao
            // returned "Sim", so there the value is always an Associado Id.
            sb.AppendLine("SET @categoria = (Select Id from  Associado a Where a.Id = (Select AssociadoId From RelUsuarioAssociado r where r.UsuarioId = @usuarioId and r.DataFim is null ))");
            sb.AppendLine("END");
            sb.AppendLine("ELSE IF(@qtdNaoAssociado > 0)");
            sb.AppendLine("BEGIN");
            sb.AppendLine("SET @categoria = (Select Id from  NaoAssociado a Where a.Id = (Select NaoAssociadoId From RelUsuarioNaoAssociado r where r.UsuarioId = @usuarioId and r.DataFim is null ))");
            sb.AppendLine("END");
            sb.AppendLine("ELSE");
            sb.AppendLine("BEGIN");
            // A user with no open relation gets 0, which matches no seeded category Id.
            sb.AppendLine("SET @categoria = 0");
            sb.AppendLine("END");
            sb.AppendLine("return @categoria");
            sb.AppendLine("END");
            sb.AppendLine("'");
            sb.AppendLine("END");
            context.Database.ExecuteSqlCommand(sb.ToString());

            /*GET ANUIDADE RECEBIDA*/
            sb.Clear();
            // GetAnuidadeRecebida counts received annual-fee payments for a login. GetAdimplencia
            // treats any count above 0 as paid.
            sb.AppendLine("IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[GetAnuidadeRecebida]') AND type in (N'FN', N'IF', N'TF', N'FS', N'FT'))");
            sb.AppendLine("BEGIN");
            sb.AppendLine("execute dbo.sp_executesql @statement = N'");
            sb.AppendLine("CREATE FUNCTION [dbo].[GetAnuidadeRecebida](@usuarioCPF varchar(max))");
            sb.AppendLine("RETURNS INT");
            sb.AppendLine("BEGIN");
            sb.AppendLine("DECLARE @Recebido int");
            sb.AppendLine("SET @Recebido = (SELECT     COUNT(*) AS Expr1");
            // All the joins are inner joins, so a charge counts only when it has both a payment
            // and a receivable row. A charge that was issued but never received adds nothing.
            sb.AppendLine("FROM         dbo.Cobranca INNER JOIN");
            sb.AppendLine("dbo.UsuarioCobranca ON dbo.Cobranca.UsuarioCobrancaId = dbo.UsuarioCobranca.Id INNER JOIN");
            sb.AppendLine("dbo.Pagamento ON dbo.Cobranca.Id = dbo.Pagamento.CobrancaId INNER JOIN");
            sb.AppendLine("dbo.Recebivel ON dbo.Pagamento.Id = dbo.Recebivel.PagamentoId");
            // The count is the number of annual fee receivables of the login, so the subquery
            // returns one row however many fees were paid.
            // The parameter is compared against UsuarioCobranca.LoginUsuario, so callers pass the
            // login string rather than the user id.
            sb.AppendLine("WHERE       (dbo.UsuarioCobranca.LoginUsuario = @usuarioCPF) AND (dbo.Cobranca.OrigemCobranca = N''Anuidade''))");
            sb.AppendLine("RETURN @Recebido");
            sb.AppendLine("END");
            sb.AppendLine("'");
            sb.AppendLine("END");
            context.Database.ExecuteSqlCommand(sb.ToString());

            /*GET ADMPLENCIA BY USUARIO*/
            sb.Clear();
            // GetAdimplencia combines the helper functions into a status text. It is created after
            // all four functions it calls, so keep this block below them if the order changes.
            sb.AppendLine("IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[GetAdimplencia]') AND type in (N'FN', N'IF', N'TF', N'FS', N'FT'))");
            sb.AppendLine("BEGIN");
            sb.AppendLine("execute dbo.sp_executesql @statement = N'");
            sb.AppendLine("CREATE FUNCTION [dbo].[GetAdimplencia](@usuarioId int, @usuarioLogin varchar(max))");
            sb.AppendLine("RETURNS VARCHAR(MAX)");
            sb.AppendLine("BEGIN");
            sb.AppendLine("DECLARE @Associado varchar(max)");
            sb.AppendLine("DECLARE @Categoria int");
            sb.AppendLine("DECLARE @Adimplente varchar(max)");
            sb.AppendLine("DECLARE @Documentacao int");
            sb.AppendLine("DECLARE @Pagamento int");
            // Users who are not currently associates get "-" at the end of the function, whatever
            // their payments are.
            sb.AppendLine("Set @Associado = dbo.GetAssociacao(@usuarioId)");
            sb.AppendLine("IF(@Associado = ''Sim'')");
            sb.AppendLine("BEGIN");
            sb.AppendLine("Set @Categoria = dbo.GetCategoriaId(@usuarioId)");
            // Categories 1, 7 and 6 match the seeded rows "Médico", "Isento" and "Falecido".
            // Category 1 is judged by payment alone, while 7 and 6 skip the check and get "-". For
            // example, an open associate relation to category 7 returns "-".
            sb.AppendLine("IF (@Categoria = 1 OR @Categoria = 7 OR @Categoria = 6)");
            sb.AppendLine("BEGIN");
            sb.AppendLine("IF (@Categoria = 1)");
            sb.AppendLine("BEGIN");
            // For category 1 the documentation value is never read. One counted annual-fee
            // receivable is enough to return "Adimplente", and zero returns "Inadimplente".
            sb.AppendLine("SET @Pagamento = dbo.GetAnuidadeRecebida(@usuarioLogin)");
            sb.AppendLine("IF (@Pagamento > 0)");
            sb.AppendLine("BEGIN");
            sb.AppendLine("SET @Adimplente = ''Adimplente''");
            sb.AppendLine("END");
            sb.AppendLine("ELSE");
            sb.AppendLine("BEGIN");
            sb.AppendLine("SET @Adimplente = ''Inadimplente''");
            sb.AppendLine("END");
            sb.AppendLine("END");
            sb.AppendLine("ELSE");
            sb.AppendLine("BEGIN");
            // This "-" is for categories 6 and 7 only, reached because the outer IF admitted them
            // and the inner IF excluded them.
            sb.AppendLine("SET @Adimplente = ''-''");
            sb.AppendLine("END");
            sb.AppendLine("END");
            sb.AppendLine("ELSE");
            sb.AppendLine("BEGIN");
            sb.AppendLine("SET @Documentacao = [dbo].GetDocumentacaoOk(@usuarioId)");
            sb.AppendLine("SET @Pagamento = dbo.GetAnuidadeRecebida(@usuarioLogin)");
            // For other associate categories, both conditions must hold: documentation must be
            // greater than 1 and at least one annuity payment must exist. Example:
            // ValidacaoGarnezo 2 with one payment gives "Adimplente"; ValidacaoGarnezo 1 gives
            // "Inadimplente" whatever the payment count.
            sb.AppendLine("IF (@Documentacao > 1 AND @Pagamento > 0)");
            sb.AppendLine("BEGIN");
            sb.AppendLine("SET @Adimplente = ''Adimplente''");
            sb.AppendLine("END");
            sb.AppendLine("ELSE");
            sb.AppendLine("BEGIN");
            sb.AppendLine("SET @Adimplente = ''Inadimplente''");
            sb.AppendLine("END");
            sb.AppendLine("END");
            sb.AppendLine("END");
            sb.AppendLine("ELSE");
            sb.AppendLine("BEGIN");
            // Reached by non-associates and by users with no open relation, since GetAssociacao
            // returned "Não" or "Não informada" for them.
            sb.AppendLine("SET @Adimplente = ''-''");
            sb.AppendLine("END");
            sb.AppendLine("RETURN @Adimplente");
            sb.AppendLine("END");
            sb.AppendLine("'");
            sb.AppendLine("END");
            context.Database.ExecuteSqlCommand(sb.ToString());

            ///*PROCEDURE GENERATE EXCEL CUPOM*/

            sb.Clear();
            // relatorio_cupom is created only if no procedure with that name exists. It exports
            // coupon usage for one event into a copy of a spreadsheet template. Its text has three
            // levels of quoting: each '' in the C# string becomes ' in the created procedure, and
            // each '''' becomes the '' that the procedure's own inner EXEC reads as a single
            // quote.
            sb.AppendLine("IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[relatorio_cupom]') AND type in (N'P', N'PC'))");
            sb.AppendLine("BEGIN");
            // The procedure body is passed as an N'' string to sp_executesql, for the same reason
            // the functions use EXEC: CREATE PROCEDURE must start its own batch.
            sb.AppendLine("EXEC dbo.sp_executesql @statement = N'");
            sb.AppendLine("CREATE PROCEDURE [dbo].[relatorio_cupom]");
            sb.AppendLine("@ano INT,");
            sb.AppendLine("@Arquivo nvarchar(MAX),");
            sb.AppendLine("@eventoId nvarchar(MAX),");
            sb.AppendLine("@categoriaAssociado nvarchar(MAX),");
            sb.AppendLine("@responsavel nvarchar(MAX),");
            sb.AppendLine("@sigla nvarchar(MAX),");
            sb.AppendLine("@path nvarchar(MAX)");
            sb.AppendLine("AS BEGIN");
            sb.AppendLine("DECLARE @Folder nvarchar(400)");
            sb.AppendLine("DECLARE @Data nvarchar(800)");
            sb.AppendLine("DECLARE @DocumentBlank nvarchar(400)");
            sb.AppendLine("DECLARE @DocumentLong nvarchar(400)");
            sb.AppendLine("DECLARE @DocumentAno nvarchar(5)");
            sb.AppendLine("DECLARE @Documentid nvarchar(15)");
            sb.AppendLine("DECLARE @associado varchar(100)");
            sb.AppendLine("DECLARE @inicialData datetime");
            sb.AppendLine("DECLARE @finalData datetime");
            sb.AppendLine("DECLARE @condicaoResponsavel nvarchar(400)");
            sb.AppendLine("DECLARE @condicaoCategoria nvarchar(400)");
            // A @responsavel of "0" means no filter on who is responsible for the coupon. Any
            // other value is cast to INT and added as an AND clause, so a value that is not
            // numeric raises a conversion error when the procedure runs.
            sb.AppendLine("IF @responsavel = ''0''");
            sb.AppendLine("BEGIN");
            sb.AppendLine("SET @condicaoResponsavel = ''''");
            sb.AppendLine("END");
            sb.AppendLine("ELSE");
            // Casting to INT and back to text means only the digits of the value end up in the
            // dynamic WHERE clause.
            sb.AppendLine("SET @condicaoResponsavel = ''AND (dbo.Cupom.ResponsavelCupomId = ''+CAST(CAST(@responsavel AS INT) AS nvarchar(20))+'')''");
            sb.AppendLine("IF @categoriaAssociado = ''0''");
            sb.AppendLine("BEGIN");
            sb.AppendLine("SET @condicaoCategoria = ''''");
            sb.AppendLine("END");
            sb.AppendLine("ELSE");
            sb.AppendLine("SET @condicaoCategoria = ''AND (dbo.Cupom.CategoriaAssociado = ''+CAST(CAST(@categoriaAssociado AS INT) AS nvarchar(20))+'')''");
            sb.AppendLine("SET @Folder = @path");
            // Removes double quote, ampersand, pipe, single quote, less-than and greater-than from
            // the folder and file suffix before they are put into the shell command and the
            // OPENROWSET connection string. For example, a suffix of _a"b becomes _ab.
            sb.AppendLine("SET @Folder = REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(@Folder, CHAR(34), ''''), CHAR(38), ''''), CHAR(124), ''''), CHAR(39), ''''), CHAR(60), ''''), CHAR(62), '''')");
            sb.AppendLine("SET @Arquivo = REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(@Arquivo, CHAR(34), ''''), CHAR(38), ''''), CHAR(124), ''''), CHAR(39), ''''), CHAR(60), ''''), CHAR(62), '''')");
            sb.AppendLine("SET @DocumentBlank = ''Cupom''");
            sb.AppendLine("SET @DocumentLong = ''Cupom_Exportacao''");
            sb.AppendLine("SET @DocumentAno = CAST( @ano as nvarchar(5))");
            sb.AppendLine("DECLARE @CMD NVARCHAR(4000)");
            // The command copies the template Cupom.xlsm in @Folder to a new workbook named
            // Cupom_Exportacao, then the year, then @Arquivo, with the .xlsm extension, in the
            // same folder. @Folder must therefore end with a path separator.
            sb.AppendLine("SET @CMD = ''COPY \"'' + @Folder + @DocumentBlank + ''.xlsm\" \"'' + @Folder + @DocumentLong +  @DocumentAno + @Arquivo + ''.xlsm\"'' ");
            // xp_cmdshell runs the copy on the database server, so the folder refers to the
            // server's file system, not the client's.
            sb.AppendLine("exec master..xp_cmdshell @CMD");
            // Appends rows to the Geral sheet of the copied workbook through an OLE DB provider.
            // The INSERT text is built inside the procedure and passed to EXEC, so the filter
            // conditions prepared above are pasted in as text.
            sb.AppendLine("EXEC(''INSERT INTO OPENROWSET( ''''Microsoft.ACE.OLEDB.12.0'''', ''''Excel 12.0;Database='' + @Folder + @DocumentLong + @DocumentAno+ @Arquivo + ''.xlsm;HDR=YES'''', ''''SELECT * FROM [Geral$]'''') ");
            sb.AppendLine(" SELECT     dbo.Cupom.Id, dbo.Cupom.Descricao AS Descrição, dbo.Evento.Descricao AS Evento, dbo.Usuario.Nome AS [Nome do Responsável], dbo.Cupom.CodigoIdentificador AS Cupom, ");
            sb.AppendLine(" dbo.Cupom.DataEmissao AS [Data Emissão], dbo.Cupom.DataValidade AS [Data Validade], dbo.Cupom.DescontoPorPorcentagem AS Desconto, dbo.UsuarioCobranca.Nome AS Inscrito, ");
            sb.AppendLine(" dbo.UsuarioCobranca.LoginUsuario AS [CPF, CNPJ ou Passaporte], Case(dbo.Cupom.Patrocinado) When 1 Then ''''Sim'''' ELSE ''''Não'''' END");
            sb.AppendLine(" FROM         dbo.UsuarioCobranca INNER JOIN");
            // The RIGHT OUTER JOIN keeps every coupon of the event, even one that no charge has
            // used yet. For such coupons the Inscrito and login columns are null. A charge is
            // linked to a coupon through CodigoIdentificadorCupomDesconto.
            sb.AppendLine(" dbo.Cobranca ON dbo.UsuarioCobranca.Id = dbo.Cobranca.UsuarioCobrancaId RIGHT OUTER JOIN");
            sb.AppendLine(" dbo.Cupom INNER JOIN");
            sb.AppendLine(" dbo.Evento ON dbo.Cupom.EventoId = dbo.Evento.Id INNER JOIN");
            sb.AppendLine(" dbo.Usuario ON dbo.Cupom.ResponsavelCupomId = dbo.Usuario.Id ON dbo.Cobranca.CodigoIdentificadorCupomDesconto = dbo.Cupom.CodigoIdentificador");
            // The coupon code must start with @sigla, because the LIKE pattern adds a % after it.
            // Quotes in @sigla are doubled before it is placed inside the literal, and the event
            // id goes through the same INT cast as the other numeric filters.
            sb.AppendLine(" WHERE     (dbo.Cupom.EventoId = ''+CAST(CAST(@eventoId AS INT) AS nvarchar(20))+'') '' + @condicaoCategoria  +  @condicaoResponsavel + '' AND (dbo.Cupom.CodigoIdentificador like (N''''''+REPLACE(@sigla, CHAR(39), CHAR(39)+CHAR(39))+''%''''))'')");
            sb.AppendLine(" RETURN");
            sb.AppendLine(" END	");
            sb.AppendLine("'");
            sb.AppendLine("END");
            context.Database.ExecuteSqlCommand(sb.ToString());

            // Saves every tracked AddOrUpdate change made above in one call. The raw SQL commands
            // have already run by this point, so the states and SQL objects exist even if this
            // save fails.
            context.SaveChanges();
        }
    }
}

/*
 * xUnit tests that save a graph of Data entities through one CaltevoEntities and check it from a
 * second context, so each assertion reads what reached the database rather than objects the first
 * context still tracks. Shared setup comes from TestDatabase: NovoUsuario and NovaCobranca build
 * new records, and Admin(db) returns a user whose Login the assertions expect to be admin. The
 * tests also rely on seeded rows, such as Aplicacao 1, a Cargo with Ordem 1 described as
 * Presidente, and NaoAssociado 1 of type Estudante. Most read-backs look rows up by ids captured
 * after SaveChanges, because the key is filled in only by the insert.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using Data.Entities;
using Data.Entities.AcaoSocial;
using Data.Entities.Anuidade;
using Data.Entities.Caderno;
using Data.Entities.Evento;
using Data.Entities.Financeiro;
using Data.Entities.Global;
using Data.Entities.ManualEletronico;
using Xunit;

namespace Data.Tests
{
    /// <summary>
    /// Each test saves through a context and reads back in a new one.
    /// </summary>
    public class JobsTests
    {
        [Fact]
        public void Membros()
        {
            int id;
            using (var db = new CaltevoEntities())
            {
                // This test adds no e-mail, phone, address, education or associate link. The
                // read-back asserts all of them, so NovoUsuario("membro") must supply them,
                // including an address in Santos and a Médico association.
                var usuario = TestDatabase.NovoUsuario("membro");
                usuario.RelUsuarioNaoAssociado = new List<RelUsuarioNaoAssociado> { new RelUsuarioNaoAssociado { DataIni = new DateTime(2009, 1, 1), NaoAssociadoId = 1 } };
                // UsuarioAnos and Cargos are appended to, not assigned, so they must already be
                // non-null lists when the user comes back from NovoUsuario.
                usuario.UsuarioAnos.Add(new UsuarioAno { Ano = 2026, Regional = new Regional { Descricao = "Litoral" } });
                // Single throws unless exactly one seeded Cargo has Ordem 1. The read-back expects
                // its Descricao to be Presidente.
                usuario.Cargos.Add(new CargoUsuario { CargoId = db.Cargo.Single(c => c.Ordem == 1).Id });
                usuario.UsuarioMobile = new UsuarioMobile { DeviceToken = "device", SistemaOperacional = DeviceOperatingSystem.Android };
                usuario.InstituicaoResidencia = new InstituicaoResidencia();
                // Admin is read in this same context, and only its id is stored. The read-back
                // follows LastModifiedByUsuario to check that Login is admin.
                usuario.LastModifiedByUsuarioId = TestDatabase.Admin(db).Id;
                db.Usuario.Add(usuario);
                db.SaveChanges();
                id = usuario.Id;
            }
            using (var db = new CaltevoEntities())
            {
                // The Include strings load Formacoes with Faculdade and UsuarioAnos with Regional
                // eagerly. The other navigations asserted below load when first read, which needs
                // this context still open.
                var usuario = db.Usuario.Include("Formacoes.Faculdade").Include("UsuarioAnos.Regional").Single(u => u.Id == id);
                // Guid is never set in this test. The assertion only requires that something gave
                // it a non-empty value by the time the row was saved.
                Assert.NotEqual(Guid.Empty, usuario.Guid);
                Assert.Equal("membro@example.org", usuario.Emails.Single().Descricao);
                Assert.Equal("(13) 99999-0000", usuario.Telefones.Single().Numero);
                Assert.Equal("Santos", usuario.Enderecos.Single().Cidade);
                Assert.NotNull(usuario.Formacoes.Single().Faculdade);
                Assert.Equal("Médico", usuario.RelUsuarioAssociado.Single().Associado.Tipo);
                Assert.Equal("Estudante", usuario.RelUsuarioNaoAssociado.Single().NaoAssociado.Tipo);
                Assert.Equal("Litoral", usuario.UsuarioAnos.Single().Regional.Descricao);
                Assert.Equal("Presidente", usuario.Cargos.Single().Cargo.Descricao);
                Assert.Equal(DeviceOperatingSystem.Android, usuario.UsuarioMobile.SistemaOperacional);
                Assert.NotNull(usuario.InstituicaoResidencia);
                Assert.Equal("admin", usuario.LastModifiedByUsuario.Login);
            }
        }

        [Fact]
        public void CobrancasPagasPorBoletoECartaoEBaixadas()
        {
            int porBoletoId, porCartaoId, usuarioCobrancaId;
            using (var db = new CaltevoEntities())
            {
                // NovaCobranca supplies the charge together with its UsuarioCobranca, which the
                // card-paid charge below reuses.
                var porBoleto = TestDatabase.NovaCobranca("cobranca");
                var boleto = new Boleto(porBoleto) { BeneficiarioBoleto = new BeneficiarioBoleto { CodigoBanco = "341" }, CedenteBoleto = new CedenteBoleto() };
                boleto.DetalheRemessaItau = new List<DetalheRemessaItau> { new DetalheRemessaItau { DetalheRemessa = "remessa" } };
                // The Recebivel object is discarded here. It reaches the database only as part of
                // the boleto's graph.
                new Recebivel(boleto) { ValorPago = 100m, ValorTarifa = 3.5m, TipoBaixa = TipoBaixa.Automatica };
                porBoleto.LogTransacao = new List<LogTransacao> { new LogTransacao { Codigo = 200, OpcaoPagamento = OpcaoPagamento.Boleto } };

                // Sharing porBoleto.UsuarioCobranca makes both charges belong to one billing user.
                // The Cobrancas check near the end expects exactly these two ids.
                var porCartao = new Cobranca { AplicacaoId = 1, UsuarioCobranca = porBoleto.UsuarioCobranca, ValorBruto = 80m };
                new Cartao(porCartao)
                {
                    BeneficiarioCartao = new BeneficiarioCartao { NumeroAfiliacao = 1234 },
                    CedenteCartao = new CedenteCartao { Bandeira = BandeiraCartao.Visa, Parcela = 3 }
                };
                porCartao.NotificacoesPagSeguro = new List<NotificacaoPagSeguro> { new NotificacaoPagSeguro { NotificationCode = "N1", TransactionStatus = StatusPagSeguro.Paid } };

                // The credit comes from porBoleto, and 20 of its 50 is spent on porCartao. Both
                // charges and the credit are inserted by the single SaveChanges below.
                var credito = new UsuarioCredito { Valor = 50m, Cobranca = porBoleto, Usuario = TestDatabase.Admin(db) };
                credito.CreditoUtilizados.Add(new UsuarioCreditoUtilizado { Valor = 20m, Cobranca = porCartao });
                db.Cobranca.Add(porBoleto);
                db.Cobranca.Add(porCartao);
                db.UsuarioCreditos.Add(credito);
                db.SaveChanges();
                porBoletoId = porBoleto.Id;
                porCartaoId = porCartao.Id;
                // UsuarioCobrancaId is read only after the save, because the shared billing user's
                // key is filled in by that insert.
                usuarioCobrancaId = porBoleto.UsuarioCobrancaId;
            }
            using (var db = new CaltevoEntities())
            {
                // One query loads the charge, its payment and the payment's receivable. The
                // boleto's other navigations load on access.
                var porBoleto = db.Cobranca.Include(c => c.Pagamento.Recebivel).Single(c => c.Id == porBoletoId);
                // IsAssignableFrom passes for Boleto or any subtype and returns the payment cast,
                // so the boleto members below can be read.
                var boleto = Assert.IsAssignableFrom<Boleto>(porBoleto.Pagamento);
                // Assert.Same holds because a context keeps one object per row. The payment's
                // Cobranca reference resolves to the charge already loaded.
                Assert.Same(porBoleto, boleto.Cobranca);
                Assert.Equal(100m, boleto.Recebivel.ValorPago);
                Assert.Same(boleto, boleto.Recebivel.Pagamento);
                Assert.Equal("341", boleto.BeneficiarioBoleto.CodigoBanco);
                Assert.NotNull(boleto.CedenteBoleto);
                Assert.Equal("remessa", boleto.DetalheRemessaItau.Single().DetalheRemessa);
                Assert.Equal(200, porBoleto.LogTransacao.Single().Codigo);

                // Find does not use Include, so Pagamento, BeneficiarioCartao and
                // NotificacoesPagSeguro below are loaded on first access.
                var porCartao = db.Cobranca.Find(porCartaoId);
                var cartao = Assert.IsAssignableFrom<Cartao>(porCartao.Pagamento);
                Assert.Same(porCartao, cartao.Cobranca);
                Assert.Equal(1234, cartao.BeneficiarioCartao.NumeroAfiliacao);
                Assert.Equal(BandeiraCartao.Visa, cartao.CedenteCartao.Bandeira);
                Assert.Equal(StatusPagSeguro.Paid, porCartao.NotificacoesPagSeguro.Single().TransactionStatus);

                // OrderBy sorts the actual ids, so the comparison does not depend on query order.
                // The expected array puts porBoletoId first, taking it as the lower id.
                Assert.Equal(new[] { porBoletoId, porCartaoId }, db.UsuarioCobranca.Find(usuarioCobrancaId).Cobrancas.Select(c => c.Id).OrderBy(i => i));
                // The credit is found by the charge it came from. Its single use must point to the
                // card-paid charge.
                var credito = db.UsuarioCreditos.Single(c => c.CobrancaId == porBoletoId);
                Assert.Equal(porCartaoId, credito.CreditoUtilizados.Single().CobrancaId);
            }
        }

        [Fact]
        public void Eventos()
        {
            int eventoId;
            using (var db = new CaltevoEntities())
            {
                // boletoEvento is one object used three times: in the event's list, directly on
                // the inscription, and in the inscription's status row. The read-back checks these
                // links resolve to one row.
                var boletoEvento = new BeneficiariosBoletoEvento { BeneficiarioBoleto = new BeneficiarioBoleto(), StatusAtivo = true };
                var cartaoEvento = new BeneficiariosCartaoEvento { BeneficiarioCartao = new BeneficiarioCartao(), Parcelas = 3 };
                // local is both in the event's EnderecosMultiplos and on the inscription. This is
                // what the Assert.Same on Inscricoes later relies on.
                var local = new LocalEventoMultiplo { Nome = "Sala 2", EnderecoEvento = new EnderecoEvento() };
                var evento = new Evento
                {
                    Descricao = "Congresso",
                    LocalEvento = new LocalEvento(),
                    CategoriaPrazoEvento = new List<EventoCategoriaPrazo> { new EventoCategoriaPrazo { Categoria = 1, Valor = 300m } },
                    BeneficiariosBoletoEvento = new List<BeneficiariosBoletoEvento> { boletoEvento },
                    BeneficiariosCartaoEvento = new List<BeneficiariosCartaoEvento> { cartaoEvento },
                    Cupons = new List<Cupom>
                    {
                        new Cupom
                        {
                            CodigoIdentificador = "CONG10",
                            DestinatarioCupom = new List<DestinatarioCupom> { new DestinatarioCupom() },
                            UsuariosCobranca = new List<UsuarioCobranca> { new UsuarioCobranca { Nome = "Inscrito", EnderecoCobranca = new EnderecoCobranca() } }
                        }
                    },
                    EnderecosMultiplos = new List<LocalEventoMultiplo> { local },
                    Materiais = new List<MaterialEvento> { new MaterialEvento() },
                    Trabalhos = new List<Trabalho> { new Trabalho { Tema = "Pré-natal" } },
                    ModelosCertificado = new List<ModeloCertificado> { new ModeloCertificado { Texto = "Certificamos" } },
                    UsuariosLiberados = new List<UsuarioLiberadoEvento> { new UsuarioLiberadoEvento() },
                    Apc = new Apc
                    {
                        Atividades = new List<ApcAtividades>
                        {
                            new ApcAtividades { Descricao = "Oficina", Inscritos = new List<ApcAtividadesInscricao> { new ApcAtividadesInscricao { UsuarioId = TestDatabase.Admin(db).Id } } }
                        }
                    }
                };
                // Only the inscription and the card status row are added to sets. The event and
                // everything hanging from it are inserted as objects reachable from them.
                var inscricao = new Inscricao
                {
                    Evento = evento,
                    UsuarioEvento = new UsuarioEvento { Nome = "Participante", EnderecoEvento = new EnderecoEvento() },
                    LocalEventoMultiplo = local,
                    BeneficiariosBoletoEvento = boletoEvento,
                    Acompanhantes = new List<Acompanhante> { new Acompanhante(), new Acompanhante() },
                    BeneficiariosBoletoInscricaoStatus = new List<BeneficiarioBoletoInscricaoStatus> { new BeneficiarioBoletoInscricaoStatus { BeneficiariosBoletoEvento = boletoEvento, StatusAtivo = true } }
                };
                db.Inscricao.Add(inscricao);
                // The card status row links the card option to the inscription from the row's own
                // side. The read-back therefore finds it through the set, by
                // BeneficiariosCartaoEventoId.
                db.BeneficiarioCartaoInscricaoStatus.Add(new BeneficiarioCartaoInscricaoStatus { BeneficiariosCartaoEvento = cartaoEvento, Inscricao = inscricao });
                db.SaveChanges();
                eventoId = evento.Id;
            }
            using (var db = new CaltevoEntities())
            {
                // Find loads only the event row. Each collection asserted below is loaded when it
                // is first read.
                var evento = db.Evento.Find(eventoId);
                Assert.NotNull(evento.LocalEvento);
                Assert.Equal(300m, evento.CategoriaPrazoEvento.Single().Valor);
                Assert.Equal(3, evento.BeneficiariosCartaoEvento.Single().Parcelas);
                var cupom = evento.Cupons.Single();
                Assert.Single(cupom.DestinatarioCupom);
                Assert.Equal("Inscrito", cupom.UsuariosCobranca.Single().Nome);
                Assert.Single(evento.Materiais);
                Assert.Equal("Pré-natal", evento.Trabalhos.Single().Tema);
                Assert.Equal("Certificamos", evento.ModelosCertificado.Single().Texto);
                Assert.Single(evento.UsuariosLiberados);
                Assert.Equal("admin", evento.Apc.Atividades.Single().Inscritos.Single().Usuario.Login);

                // The test never added to evento.Inscricoes. The list is filled on load from the
                // inscription's Evento reference.
                var inscricao = evento.Inscricoes.Single();
                Assert.Equal("Participante", inscricao.UsuarioEvento.Nome);
                Assert.NotNull(inscricao.UsuarioEvento.EnderecoEvento);
                Assert.Equal(2, inscricao.Acompanhantes.Count);
                // Same proves that the inscription reached through the event's multiple location
                // is the very one reached through Inscricoes.
                Assert.Same(inscricao, evento.EnderecosMultiplos.Single().Inscricoes.Single());
                Assert.NotNull(inscricao.LocalEventoMultiplo.EnderecoEvento);
                Assert.Same(evento.BeneficiariosBoletoEvento.Single(), inscricao.BeneficiariosBoletoInscricaoStatus.Single().BeneficiariosBoletoEvento);
                // The id is copied to a local so the query below compares against a plain value.
                // Otherwise the query would have to translate the in-memory Single call.
                var cartaoEventoId = evento.BeneficiariosCartaoEvento.Single().Id;
                Assert.Equal(inscricao.Id, db.BeneficiarioCartaoInscricaoStatus.Single(s => s.BeneficiariosCartaoEventoId == cartaoEventoId).InscricaoId);
            }
        }

        [Fact]
        public void Anuidades()
        {
            int geradaId, importaId, cnabId;
            // The bytes include both 0 and 255. The equality checks below therefore show that the
            // binary columns return every value unchanged.
            var arquivo = new byte[] { 0, 1, 2, 254, 255 };
            using (var db = new CaltevoEntities())
            {
                var boletoAnuidade = new BeneficiariosBoletoAnuidade { BeneficiarioBoleto = new BeneficiarioBoleto(), StatusAtivo = true };
                var cartaoAnuidade = new BeneficiariosCartaoAnuidade { BeneficiarioCartao = new BeneficiarioCartao() };
                var anuidade = new Anuidade("Anuidade 2026")
                {
                    AnoAnuidade = 2026,
                    AnuidadeCategoriaPrazos = new List<AnuidadeCategoriaPrazo> { new AnuidadeCategoriaPrazo { CategoriaAssociado = 1, ValorGarnezo = 400m, ValorMelromex = 50m } },
                    BeneficiariosBoletoAnuidade = new List<BeneficiariosBoletoAnuidade> { boletoAnuidade },
                    BeneficiariosCartaoAnuidade = new List<BeneficiariosCartaoAnuidade> { cartaoAnuidade }
                };
                // Only the generated annuity, the import and the CNAB are added. The Anuidade, its
                // price and beneficiary lists, and the charge are inserted through this graph.
                var gerada = new AnuidadeGerada
                {
                    Anuidade = anuidade,
                    Usuario = TestDatabase.Admin(db),
                    Cobranca = TestDatabase.NovaCobranca("anuidade"),
                    CedenteBoleto = new CedenteBoleto(),
                    RepasseMelromexXml = new RepasseMelromexXml(),
                    BeneficiariosBoletoAnuidade = boletoAnuidade,
                    BeneficiariosBoletoAnuidadeGeradaStatus = new List<BeneficiarioBoletoAnuidadeGeradaStatus> { new BeneficiarioBoletoAnuidadeGeradaStatus { BeneficiariosBoletoAnuidade = boletoAnuidade, StatusAtivo = true } },
                    BeneficiariosCartaoAnuidadeGeradaStatus = new List<BeneficiarioCartaoAnuidadeGeradaStatus> { new BeneficiarioCartaoAnuidadeGeradaStatus { BeneficiariosCartaoAnuidade = cartaoAnuidade } }
                };
                var importa = new ImportaAnuidade { Arquivo = "anuidades.csv", Stream = arquivo, Status = ImportaAnuidadeStatus.Aguardando };
                var cnab = new Cnab { Arquivo = "retorno.ret", Stream = arquivo, Status = CnabStatus.Finalizado };
                db.AnuidadeGerada.Add(gerada);
                db.ImportaAnuidade.Add(importa);
                db.Cnabs.Add(cnab);
                db.SaveChanges();
                geradaId = gerada.Id;
                importaId = importa.Id;
                cnabId = cnab.Id;
            }
            using (var db = new CaltevoEntities())
            {
                var gerada = db.AnuidadeGerada.Find(geradaId);
                Assert.Equal(2026, gerada.Anuidade.AnoAnuidade);
                Assert.Equal(400m, gerada.Anuidade.AnuidadeCategoriaPrazos.Single().ValorGarnezo);
                Assert.Single(gerada.Anuidade.BeneficiariosCartaoAnuidade);
                Assert.Contains(gerada, gerada.Usuario.Anuidades);
                Assert.Contains(gerada, gerada.Cobranca.AnuidadeGeradas);
                Assert.NotNull(gerada.CedenteBoleto);
                // The generated row stores RepasseMelromexXmlId. Finding that id through
                // XmlAnuidadeGerada shows that this set holds the RepasseMelromexXml rows.
                Assert.NotNull(db.XmlAnuidadeGerada.Find(gerada.RepasseMelromexXmlId));
                Assert.Same(gerada.BeneficiariosBoletoAnuidade, gerada.BeneficiariosBoletoAnuidadeGeradaStatus.Single().BeneficiariosBoletoAnuidade);
                Assert.Single(gerada.BeneficiariosCartaoAnuidadeGeradaStatus);
                // Assert.Equal compares the arrays element by element, so the same five bytes must
                // come back in order.
                Assert.Equal(arquivo, db.ImportaAnuidade.Find(importaId).Stream);
                Assert.Equal(arquivo, db.Cnabs.Find(cnabId).Stream);
            }
        }

        [Fact]
        public void ManualEletronico()
        {
            int expositorId;
            // The time is a fixed value with whole seconds, and the DataCadastro assertion below
            // needs it to come back exactly equal.
            var cadastro = new DateTime(2026, 3, 4, 5, 6, 7);
            using (var db = new CaltevoEntities())
            {
                // One Expositor object is shared by the three records below, so it is inserted
                // once and each record points to that row.
                var expositor = new Expositor();
                db.Credenciado.Add(new Credenciado { Expositor = expositor, TipoCredencial = new TipoCredencial(), NomeCompletoCredenciado = "Carlos" });
                db.Pedido.Add(new Pedido
                {
                    Expositor = expositor,
                    DetalhesPedido = new List<DetalhePedido> { new DetalhePedido { Produto = new Produto(), PrecoUnitario = 100m, Quantidade = 2.5m, DataCadastro = cadastro } }
                });
                db.ArquivoManualEletronico.Add(new ArquivoManualEletronico
                {
                    Expositor = expositor,
                    NomeArquivo = "planta.pdf",
                    WorkflowManualEletronico = new List<WorkflowManualEletronico> { new WorkflowManualEletronico() }
                });
                db.Montadora.Add(new Montadora());
                db.SaveChanges();
                expositorId = expositor.Id;
            }
            using (var db = new CaltevoEntities())
            {
                Assert.Equal("Carlos", db.Credenciado.Include(c => c.TipoCredencial).Single(c => c.ExpositorId == expositorId).NomeCompletoCredenciado);
                // The order is found by the shared expositor's id. Its DetalhesPedido is then
                // loaded on access.
                var detalhe = db.Pedido.Single(p => p.ExpositorId == expositorId).DetalhesPedido.Single();
                Assert.Equal(cadastro, detalhe.DataCadastro);
                // 2.5 checks that Quantidade keeps its fractional part through the round trip.
                Assert.Equal(2.5m, detalhe.Quantidade);
                Assert.NotNull(detalhe.Produto);
                Assert.Single(db.ArquivoManualEletronico.Single(a => a.ExpositorId == expositorId).WorkflowManualEletronico);
                // The Montadora added has no value to find it by, so the check only requires that
                // some row exists.
                Assert.NotEmpty(db.Montadora);
            }
        }

        [Fact]
        public void AcaoSocial()
        {
            int doacaoId, laboratorioId;
            using (var db = new CaltevoEntities())
            {
                // The new Regional and EnderecoRetirada are inserted with the donation, and both
                // are read back through its navigations.
                var doacao = new Doacao { TipoDoacao = TipoDoacao.Retirada, Nome = "Doador", RegionalEntrega = new Regional { Descricao = "Centro" }, EnderecoRetirada = new EnderecoRetirada() };
                var laboratorio = new DoacaoLaboratorio { Cnpj = "00.000.000/0001-00", ValorDoacao = 500m, Cobranca = TestDatabase.NovaCobranca("laboratorio") };
                db.Doacao.Add(doacao);
                db.DoacaoLaboratorio.Add(laboratorio);
                db.SaveChanges();
                doacaoId = doacao.Id;
                laboratorioId = laboratorio.Id;
            }
            using (var db = new CaltevoEntities())
            {
                var doacao = db.Doacao.Find(doacaoId);
                Assert.Equal("Centro", doacao.RegionalEntrega.Descricao);
                Assert.NotNull(doacao.EnderecoRetirada);
                var laboratorio = db.DoacaoLaboratorio.Find(laboratorioId);
                // The laboratory's Cobranca lists it back in DoacaoLaboratorio. Assert.Same holds
                // because the context resolves that row to the object already loaded.
                Assert.Same(laboratorio, laboratorio.Cobranca.DoacaoLaboratorio.Single());
            }
        }

        [Fact]
        public void DemaisConjuntos()
        {
            int adminId;
            using (var db = new CaltevoEntities())
            {
                // The admin's id is read once and reused as the owner, author and reader for every
                // record below.
                adminId = TestDatabase.Admin(db).Id;
                // The observation is not added to a set. It is inserted through the ObservacaoLida
                // that references it.
                var observacao = new UsuarioObservacao { UsuarioId = adminId, UsuarioCadastroId = adminId, Observacao = "Ligar" };
                db.Logs.Add(new Log { Aplicacao = db.Aplicacao.Find(1), Servico = "CaltevoService", Metodo = "Login" });
                // The entity is built from a PerfilNavegacaoModel. The read-back expects the
                // model's Grupo and Dados to have been stored on it.
                db.PerfilNavegacao.Add(new PerfilNavegacao(new PerfilNavegacaoModel { IdUsuario = adminId, Grupo = "menu", Identificador = "inicio", Dados = "{}" }));
                // Ativo is never set here, yet the read-back expects it to be true. That value
                // must come from the entity or the database.
                db.RecuperaSenha.Add(new RecuperaSenha { UsuarioId = adminId });
                db.Brinde.Add(new Brinde { UsuarioId = adminId, ProdutoBrinde = new ProdutoBrinde { Descricao = "Caneca" } });
                db.Livro.Add(new Livro { UsuarioId = adminId });
                db.ObservacoesLidas.Add(new ObservacaoLida { Observacao = observacao, UsuarioLeuId = adminId, IsObservacaoLida = true });
                db.Regional.Add(new Regional { Descricao = "Vale", Cidades = new List<CidadeRegional> { new CidadeRegional { Cidade = "Taubaté" } } });
                db.Notificacao.Add(new Notificacao());
                db.Protocolo.Add(new ProtocoloCaderno { EmpresaNome = "Laboratório" });
                db.Empresa.Add(new EmpresaCaderno());
                db.SaveChanges();
            }
            using (var db = new CaltevoEntities())
            {
                Assert.Equal(1, db.Logs.Single(l => l.Metodo == "Login").Aplicacao.Id);
                var perfil = db.PerfilNavegacao.Single(p => p.Identificador == "inicio");
                Assert.Equal(new[] { "menu", "{}" }, new[] { perfil.Grupo, perfil.Dados });
                Assert.True(db.RecuperaSenha.Single(r => r.UsuarioId == adminId).Ativo);
                Assert.Equal(adminId, db.ProdutoBrinde.Single(p => p.Descricao == "Caneca").Brindes.Single().Usuario.Id);
                Assert.Single(db.Livro, l => l.UsuarioId == adminId);
                var lida = db.ObservacoesLidas.Single(o => o.UsuarioLeuId == adminId);
                Assert.Equal("Ligar", lida.Observacao.Observacao);
                Assert.Equal("admin", lida.Observacao.UsuarioCadastro.Login);
                Assert.Equal("Taubaté", db.Regional.Single(r => r.Descricao == "Vale").Cidades.Single().Cidade);
                Assert.NotEmpty(db.Notificacao);
                // Single has no filter here, so it expects exactly one ProtocoloCaderno row in the
                // database.
                Assert.Equal("Laboratório", db.Protocolo.Single().EmpresaNome);
                Assert.NotEmpty(db.Empresa);
            }
        }

        /// <summary>
        /// Deleting a charge that still has a payment must fail, and must leave both the charge and
        /// the payment in place.
        /// </summary>
        [Fact]
        public void ExcluirUmaCobrancaComPagamentoFalhaSemCascata()
        {
            int id;
            using (var db = new CaltevoEntities())
            {
                var cobranca = TestDatabase.NovaCobranca("exclusao");
                new Boleto(cobranca) { BeneficiarioBoleto = new BeneficiarioBoleto(), CedenteBoleto = new CedenteBoleto() };
                db.Cobranca.Add(cobranca);
                db.SaveChanges();
                id = cobranca.Id;
            }
            using (var db = new CaltevoEntities())
            {
                // Only the charge is loaded and marked deleted. Its Pagamento is never read, so
                // the payment is not tracked by this context.
                db.Cobranca.Remove(db.Cobranca.Find(id));
                // The database has to refuse the delete, because the boleto still refers to the
                // charge and nothing removes it first. EF reports this as DbUpdateException.
                Assert.Throws<DbUpdateException>(() => db.SaveChanges());
            }
            using (var db = new CaltevoEntities())
            {
                // A third context checks that the failed save removed nothing: the charge still
                // loads with its payment.
                Assert.NotNull(db.Cobranca.Find(id).Pagamento);
            }
        }
    }
}

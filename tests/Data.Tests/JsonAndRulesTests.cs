/*
 * Checks two things: that Json.NET serialization of loaded entity graphs from the shared test
 * database leaves out each child's link back to its parent, and two entity rules that need no
 * database. The serialization test saves a user and an Anuidade in one context. It then reads them
 * back in a second context with only the included navigations, and inspects the parsed JSON as
 * JObject trees.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Data.Entities;
using Data.Entities.Anuidade;
using Data.Entities.Financeiro;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Data.Tests
{
    public class JsonAndRulesTests
    {
        [Fact]
        public void SerializarOmiteAsReferenciasDeVoltaSemLaco()
        {
            // The ids are carried out of the first context so that the second one, with an empty
            // cache, has to read the rows back from the database.
            int usuarioId, anuidadeId;
            using (var db = new CaltevoEntities())
            {
                var usuario = TestDatabase.NovoUsuario("json");
                var anuidade = new Anuidade("Anuidade 2027") { AnuidadeCategoriaPrazos = new List<AnuidadeCategoriaPrazo> { new AnuidadeCategoriaPrazo { ValorGarnezo = 10m } } };
                db.Usuario.Add(usuario);
                db.Anuidade.Add(anuidade);
                db.SaveChanges();
                usuarioId = usuario.Id;
                anuidadeId = anuidade.Id;
            }
            using (var db = new CaltevoEntities())
            {
                // With lazy loading off, serialization sees only the navigations loaded by Include
                // and cannot start further queries while it walks the graph.
                db.Configuration.LazyLoadingEnabled = false;
                var usuario = JObject.Parse(JsonConvert.SerializeObject(db.Usuario
                    .Include(u => u.Emails).Include(u => u.Telefones).Include(u => u.Enderecos).Include(u => u.Formacoes)
                    .Include(u => u.RelUsuarioAssociado.Select(r => r.Associado)).Single(u => u.Id == usuarioId)));
                foreach (var lista in new[] { "Emails", "Telefones", "Enderecos", "Formacoes" })
                {
                    // NovoUsuario puts exactly one entry in each list, so Single also checks that
                    // nothing extra came back.
                    Assert.Null(((JObject)usuario[lista].Single())["Usuario"]);
                }
                var relacao = (JObject)usuario["RelUsuarioAssociado"].Single();
                Assert.Null(relacao["Usuario"]);
                // AssociadoId 1, set by NovoUsuario, is the seeded Médico row.
                Assert.Equal("Médico", (string)relacao["Associado"]["Tipo"]);
                Assert.Null(relacao["Associado"]["RelUsuarioAssociado"]);

                var aplicacao = JObject.Parse(JsonConvert.SerializeObject(db.Aplicacao.Include(a => a.Servicos).Single(a => a.Id == 1)));
                Assert.Equal(214, aplicacao["Servicos"].Count());
                Assert.Null(aplicacao["Servicos"][0]["Aplicacao"]);

                var anuidade = JObject.Parse(JsonConvert.SerializeObject(db.Anuidade.Include(a => a.AnuidadeCategoriaPrazos).Single(a => a.Id == anuidadeId)));
                Assert.Null(anuidade["AnuidadeCategoriaPrazos"].Single()["Anuidade"]);
            }
        }

        [Fact]
        public void CadaCobrancaNovaTemTokenProprioEDatasDeAgora()
        {
            var antes = DateTime.Now;
            var primeira = new Cobranca();
            var segunda = new Cobranca();
            Assert.True(Guid.TryParse(primeira.TokenCobranca, out _));
            Assert.NotEqual(primeira.TokenCobranca, segunda.TokenCobranca);
            // InRange is inclusive at both ends, and antes is taken before either constructor
            // runs.
            Assert.InRange(primeira.DataCadastro, antes, DateTime.Now);
            Assert.InRange(primeira.DataAtualizacao, antes, DateTime.Now);
        }

        [Fact]
        public void AgregadoSaoAsCategorias17a20()
        {
            // Only the second constructor argument varies, over 1 to 25. Assert.Equal keeps the
            // sequence order, so exactly 17, 18, 19 and 20 must report IsAgregado.
            var agregados = Enumerable.Range(1, 25).Where(id => new RelUsuarioAssociado(1, id).IsAgregado);
            Assert.Equal(new[] { 17, 18, 19, 20 }, agregados);
        }
    }
}

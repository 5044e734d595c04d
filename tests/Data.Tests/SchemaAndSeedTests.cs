/*
 * Checks that the first use of an empty SQLite database builds the whole schema and seeds the
 * lookup data and the admin user, and that forcing initialization again adds nothing. The first
 * test reads the admin password from the shared database and switches the configuration to a
 * freshly deleted file. It then checks the new seed against that password, with AssertSeeded
 * holding the checks it runs twice. The second test checks that the SQL Server objects named in
 * the seed are reported by SqlServerObjectInterceptor and are absent from SQLite.
 */
using System.Data.Entity;
using System.Linq;
using Data.Entities;
using SqlServerStandIn;
using Xunit;

namespace Data.Tests
{
    public class SchemaAndSeedTests
    {
        [Fact]
        public void FirstUseOfAnEmptyDatabaseCreatesTheSchemaAndSeedsTheLookupDataOnce()
        {
            string outraSenha;
            using (var db = new CaltevoEntities())
            {
                outraSenha = TestDatabase.Admin(db).Senha;
            }
            // NewFile deletes the file, so the next context starts from an empty database, and its
            // first use creates the schema and runs the seed.
            SqliteConfiguration.Use(TestDatabase.NewFile("data-tests-empty.db"));
            using (var db = new CaltevoEntities())
            {
                // Each database gets its own admin password, none written in the seed.
                Assert.NotEqual(outraSenha, TestDatabase.Admin(db).Senha);
                var tables = db.Database.SqlQuery<string>("SELECT name FROM sqlite_master WHERE type = @p0", "table").ToList();
                // SQLite's internal tables, whose names begin with sqlite_, are not part of the
                // model and are left out of the count.
                Assert.Equal(92, tables.Count(t => !t.StartsWith("sqlite_")));
                Assert.Contains("EmpresaCaderno", tables);
                Assert.Contains("ProtocoloCaderno", tables);
                Assert.Contains("RepasseMelromexXml", tables);
                Assert.Contains("Boleto", tables);
                Assert.Contains("Cartao", tables);
                Assert.Contains("Pagamento", tables);
                AssertSeeded(db);

                // Forcing the initializer again must not duplicate rows; the Single calls and
                // exact counts in AssertSeeded would fail on a second copy.
                db.Database.Initialize(force: true);
                AssertSeeded(db);
            }
        }

        private static void AssertSeeded(CaltevoEntities db)
        {
            var aplicacao = db.Aplicacao.Include(a => a.Servicos).Single();
            Assert.Equal("Sistema CalteVo", aplicacao.Nome);
            Assert.Equal(214, aplicacao.Servicos.Count);
            Assert.Equal(Enumerable.Range(1, 9), db.Associado.OrderBy(a => a.Id).Select(a => a.Id));
            Assert.Equal("Médico", db.Associado.Find(1).Tipo);
            Assert.Equal(Enumerable.Range(1, 4), db.NaoAssociado.OrderBy(a => a.Id).Select(a => a.Id));
            Assert.Equal("Outro", db.NaoAssociado.Find(4).Tipo);
            Assert.Equal(27, db.Estado.Count());
            Assert.Equal("São Paulo", db.Estado.Single(e => e.UF == "SP").Descricao);
            var cidades = db.Cidade.Include(c => c.Estado).OrderBy(c => c.Id).ToList();
            Assert.Equal(new[] { "SP", "SP", "RJ", "RJ", "SC", "SC" }, cidades.Select(c => c.Estado.UF));
            Assert.Equal(Enumerable.Range(1, 11), db.Cargo.OrderBy(c => c.Ordem).Select(c => c.Ordem));

            // Single also proves that the seed adds exactly one user to a new database.
            var admin = db.Usuario.Single();
            Assert.Equal("admin", admin.Login);
            Assert.Equal(4, db.RelUsuarioNaoAssociado.Single(r => r.UsuarioId == admin.Id).NaoAssociadoId);
            // Enderecos, Telefones and Emails are not included in the query, so they load on first
            // access through lazy loading, which this context leaves on.
            Assert.Equal("Rua Exemplo", admin.Enderecos.Single().Logradouro);
            Assert.Equal(2, admin.Telefones.Count);
            // The emails are sorted first because the database promises no row order.
            Assert.Equal(new[] { "admin.alt@portal.example", "admin@portal.example" }, admin.Emails.Select(e => e.Descricao).OrderBy(e => e));
        }

        [Fact]
        public void TheSqlServerObjectsOfTheSeedAreNamedAndLeftOut()
        {
            using (var db = new CaltevoEntities())
            {
                db.Database.Initialize(force: true);
                var expected = new[] { "GetCategoria", "GetAssociacao", "GetRegional", "GetDataPagamento", "GetDocumentacaoOk",
                    "GetCategoriaId", "GetAnuidadeRecebida", "GetAdimplencia", "relatorio_cupom" };
                // Assert.Equal over sequences also compares order, so the names must be skipped in
                // exactly this sequence.
                Assert.Equal(expected, SqlServerObjectInterceptor.Skipped);
                Assert.Empty(db.Database.SqlQuery<string>("SELECT name FROM sqlite_master").ToList().Intersect(expected));
            }
        }
    }
}

/*
 * Shared setup for the data tests. A module initializer points the SQLite configuration at a
 * freshly deleted file before any test runs. Helper methods find the seeded admin and build
 * unsaved Usuario and Cobranca graphs. These graphs use the seeded ids AssociadoId 1 and
 * AplicacaoId 1, so they refer to rows the seed creates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Data;
using Data.Entities;
using Data.Entities.Financeiro;
using SqlServerStandIn;
using Xunit;

// EF takes one configuration a process, so every test shares one database and runs alone.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Data.Tests
{
    internal static class TestDatabase
    {
        /// <summary>
        /// Runs once when the test assembly loads, before any test creates a CaltevoEntities.
        /// </summary>
        [ModuleInitializer]
        internal static void UseStandIn()
        {
            SqliteConfiguration.Use(NewFile("data-tests.db"));
        }

        internal static string NewFile(string name)
        {
            var file = Path.Combine(AppContext.BaseDirectory, name);
            // File.Delete does nothing when the file is absent, so both a first run and a rerun
            // start from an empty database.
            File.Delete(file);
            return file;
        }

        internal static Usuario Admin(CaltevoEntities db)
        {
            // Single throws unless exactly one user has the login admin.
            return db.Usuario.Single(u => u.Login == "admin");
        }

        internal static Usuario NovoUsuario(string login)
        {
            // Each collection holds a single entry, which the JSON test relies on when it calls
            // Single on every list.
            return new Usuario
            {
                Nome = "Ana Lima",
                Login = login,
                DataNascimento = new DateTime(1980, 1, 2),
                DataAlteracao = DateTime.Now,
                DataInclusao = DateTime.Now,
                Emails = new List<Email> { new Email { Descricao = login + "@example.org", IsPublic = true } },
                Telefones = new List<Telefone> { new Telefone { Numero = "(13) 99999-0000", Tipo = 1 } },
                Enderecos = new List<Endereco> { new Endereco { Logradouro = "Rua A", Cidade = "Santos", Tipo = "Residencial", DeCobranca = true } },
                Formacoes = new List<Formacao> { new Formacao { Descricao = "Medicina", Ano = 2004, Faculdade = new Faculdade() } },
                RelUsuarioAssociado = new List<RelUsuarioAssociado> { new RelUsuarioAssociado { DataIni = new DateTime(2010, 1, 1), AssociadoId = 1 } }
            };
        }

        internal static Cobranca NovaCobranca(string login)
        {
            return new Cobranca
            {
                AplicacaoId = 1,
                DescricaoCobranca = "Cobrança de " + login,
                ValorBruto = 100m,
                ValorLiquido = 100m,
                StatusCobranca = StatusCobranca.EmAberto,
                UsuarioCobranca = new UsuarioCobranca { LoginUsuario = login, Nome = "Pagador", EnderecoCobranca = new EnderecoCobranca() }
            };
        }
    }
}

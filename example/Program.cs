// A caller's part: set the SQL Server stand-in on a database file, let the first context migrate
// and seed it, then record one charge paid by bank slip and read it back.
using System;
using System.Data.Entity;
using System.Linq;
using Data;
using Data.Entities.Financeiro;
using Data.Entities.Global;
using SqlServerStandIn;

// Use registers the EF configuration for the whole process, so it has to run before the first
// CaltevoEntities is created. The first argument, if given, names the SQLite file; otherwise
// caltevo.db is used.
SqliteConfiguration.Use(args.Length > 0 ? args[0] : "caltevo.db");

int cobrancaId;
using (var db = new CaltevoEntities())
{
    // Single throws unless the seed created an Aplicacao with Id 1. Include loads Servicos in the
    // same query, so the Count printed below needs no further query.
    var aplicacao = db.Aplicacao.Include(a => a.Servicos).Single(a => a.Id == 1);
    Console.WriteLine($"Aplicacao {aplicacao.Id} \"{aplicacao.Nome}\": {aplicacao.Servicos.Count} services");
    Console.WriteLine($"Associado {db.Associado.Count()}, NaoAssociado {db.NaoAssociado.Count()}, Estado {db.Estado.Count()}, "
        + $"Cidade {db.Cidade.Count()}, Usuario {db.Usuario.Count()}, Cargo {db.Cargo.Count()}");
    // Names of the SQL Server functions and procedures whose creation batches were skipped while
    // this first context built and seeded the database.
    Console.WriteLine("Skipped, SQL Server only: " + string.Join(", ", SqlServerObjectInterceptor.Skipped));

    var cobranca = new Cobranca
    {
        AplicacaoId = aplicacao.Id,
        DescricaoCobranca = "Anuidade 2026",
        OrigemCobranca = "Anuidade",
        ValorBruto = 450m,
        ValorLiquido = 450m,
        StatusCobranca = StatusCobranca.Finalizado,
        UsuarioCobranca = new UsuarioCobranca
        {
            LoginUsuario = "12345678909",
            Nome = "Maria Souza",
            TipoAssociacao = TipoAssociacao.Socio,
            CategoriaAssociado = 1,
            EnderecoCobranca = new EnderecoCobranca()
        }
    };
    // Neither this Boleto nor the Recebivel below is added to a set. Only the charge is added, and
    // they are saved as objects linked from it, which the read-back through Pagamento depends on.
    var boleto = new Boleto(cobranca)
    {
        DataTransacao = DateTime.Now,
        OpcaoPagamento = OpcaoPagamento.Boleto,
        Ativo = true,
        BeneficiarioBoleto = new BeneficiarioBoleto { NomeTitular = "Associação", CodigoBanco = "341", Agencia = "0001", ContaCorrente = "12345" },
        CedenteBoleto = new CedenteBoleto()
    };
    // The new Recebivel is discarded. It is kept only through its link to the boleto, and the
    // read-back reaches it as boleto.Recebivel.
    new Recebivel(boleto) { DataPagamento = DateTime.Now, ValorPago = 450m, ValorTarifa = 3.5m, TipoBaixa = TipoBaixa.Automatica };
    db.Cobranca.Add(cobranca);
    db.SaveChanges();
    // The insert has filled in Id by now; it is copied out so the second context can load the same
    // row.
    cobrancaId = cobranca.Id;
}

// A fresh context makes the values below come from the database, not from objects the first
// context still tracks.
using (var db = new CaltevoEntities())
{
    // The cast to Boleto on the next line throws InvalidCastException if the stored payment is of
    // another type.
    var cobranca = db.Cobranca.Include(c => c.Pagamento.Recebivel).Include(c => c.UsuarioCobranca).Single(c => c.Id == cobrancaId);
    var boleto = (Boleto)cobranca.Pagamento;
    Console.WriteLine($"Cobranca {cobranca.Id} \"{cobranca.DescricaoCobranca}\" of {cobranca.UsuarioCobranca.Nome}: {cobranca.ValorLiquido:0.00}, "
        + $"Boleto {boleto.Id} at bank {boleto.BeneficiarioBoleto.CodigoBanco}, "
        + $"Recebivel {boleto.Recebivel.Id}: paid {boleto.Recebivel.ValorPago:0.00}, fee {boleto.Recebivel.ValorTarifa:0.00}");
}

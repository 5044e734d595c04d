// Stands in for SQL Server, which these machines cannot run: Data runs unchanged on an in-process
// SQLite database behind the EF6 SQLite provider. Nothing in src/ refers to this project.
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace SqlServerStandIn
{
    /// <summary>
    /// Registers the SQLite provider, its migration SQL generator and interceptors for the whole
    /// process, and points every context that has no connection string at one SQLite file.
    /// </summary>
    public sealed class SqliteConfiguration : DbConfiguration
    {
        private static string databaseFile;

        private SqliteConfiguration()
        {
            foreach (var invariantName in new[] { "System.Data.SQLite", "System.Data.SQLite.EF6" })
            {
                SetProviderServices(invariantName, SqliteProviderServices.Instance);
                SetMigrationSqlGenerator(invariantName, () => new SqliteMigrationSqlGenerator());
            }
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetDefaultConnectionFactory(new SqliteFileConnectionFactory());
            AddInterceptor(new LastRowsAffectedInterceptor());
            AddInterceptor(new SqlServerObjectInterceptor());
        }

        /// <summary>
        /// Sets the stand-in for this process (EF takes one configuration a process, so the first
        /// call registers it) and points the contexts created from now on at databaseFile.
        /// </summary>
        public static void Use(string databaseFile)
        {
            SqliteConfiguration.databaseFile = databaseFile;
            DbConfiguration.SetConfiguration(new SqliteConfiguration());
        }

        private sealed class SqliteFileConnectionFactory : IDbConnectionFactory
        {
            public DbConnection CreateConnection(string nameOrConnectionString)
            {
                return new SQLiteConnection("Data Source=" + databaseFile + ";Foreign Keys=True");
            }
        }
    }
}

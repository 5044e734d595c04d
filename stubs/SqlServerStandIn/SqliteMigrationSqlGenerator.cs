// Stands in for SQL Server: the EF6 SQLite provider has no migration SQL generator, so this one
// writes the operations that an automatic migration of Data emits as SQLite DDL.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Migrations.Model;
using System.Data.Entity.Migrations.Sql;
using System.Globalization;
using System.Linq;

namespace SqlServerStandIn
{
    public sealed class SqliteMigrationSqlGenerator : MigrationSqlGenerator
    {
        /// <summary>
        /// SQLite cannot add a constraint to an existing table, so each foreign key is written into
        /// the CREATE TABLE of its dependent table, which must be created by the same migration.
        /// </summary>
        public override IEnumerable<MigrationStatement> Generate(IEnumerable<MigrationOperation> migrationOperations, string providerManifestToken)
        {
            ProviderManifest = SqliteProviderServices.Instance.GetProviderManifest(providerManifestToken);
            var operations = migrationOperations.ToList();
            var createdTables = operations.OfType<CreateTableOperation>().Select(t => t.Name).ToList();
            var foreignKeys = operations.OfType<AddForeignKeyOperation>().ToLookup(fk => fk.DependentTable);
            var statements = new List<MigrationStatement>();
            foreach (var operation in operations)
            {
                if (operation is CreateTableOperation table)
                {
                    statements.Add(Statement(CreateTable(table, foreignKeys[table.Name])));
                }
                else if (operation is AddForeignKeyOperation foreignKey && createdTables.Contains(foreignKey.DependentTable))
                {
                    continue;
                }
                else if (operation is CreateIndexOperation index)
                {
                    // The index name is prefixed with its table name because SQLite index names
                    // must be unique across the whole database, while SQL Server's generator uses
                    // the bare name, which need only be unique within its table.
                    statements.Add(Statement(string.Format("CREATE {0}INDEX {1} ON {2} ({3})",
                        index.IsUnique ? "UNIQUE " : "", Quote(TableName(index.Table) + "_" + index.Name),
                        Quote(TableName(index.Table)), string.Join(", ", index.Columns.Select(Quote)))));
                }
                else if (operation is HistoryOperation history)
                {
                    statements.AddRange(history.CommandTrees.Cast<DbInsertCommandTree>().Select(Insert).Select(Statement));
                }
                else
                {
                    // Only table creation, index creation, history inserts and foreign keys on
                    // tables created in the same batch are handled; any other operation, including
                    // a foreign key on an existing table, throws here, where SQL Server's
                    // generator would write it as SQL.
                    throw new NotSupportedException("The SQLite stand-in cannot apply " + operation.GetType().Name + ".");
                }
            }
            return statements;
        }

        private string CreateTable(CreateTableOperation table, IEnumerable<AddForeignKeyOperation> foreignKeys)
        {
            var keyColumns = table.PrimaryKey.Columns;
            var identityKey = keyColumns.Count == 1 && table.Columns.Any(c => c.Name == keyColumns[0] && c.IsIdentity
                && (c.Type == PrimitiveTypeKind.Int32 || c.Type == PrimitiveTypeKind.Int64));
            var parts = table.Columns.Select(c => Column(c, identityKey && c.Name == keyColumns[0])).ToList();
            if (!identityKey)
            {
                parts.Add("PRIMARY KEY (" + string.Join(", ", keyColumns.Select(Quote)) + ")");
            }
            parts.AddRange(foreignKeys.Select(fk => string.Format("FOREIGN KEY ({0}) REFERENCES {1} ({2}){3}",
                string.Join(", ", fk.DependentColumns.Select(Quote)), Quote(TableName(fk.PrincipalTable)),
                string.Join(", ", fk.PrincipalColumns.Select(Quote)), fk.CascadeDelete ? " ON DELETE CASCADE" : "")));
            return "CREATE TABLE " + Quote(TableName(table.Name)) + " (" + string.Join(", ", parts) + ")";
        }

        private string Column(ColumnModel column, bool identityKey)
        {
            if (identityKey)
            {
                return Quote(column.Name) + " INTEGER PRIMARY KEY AUTOINCREMENT";
            }
            var sql = Quote(column.Name) + " " + ProviderManifest.GetStoreType(column.TypeUsage).EdmType.Name;
            if (column.IsNullable == false)
            {
                sql += " NOT NULL";
            }
            // SQL Server's generator gives a Guid identity column a newsequentialid() default;
            // this gives it random 16-byte values instead.
            if (column.IsIdentity && column.Type == PrimitiveTypeKind.Guid)
            {
                // The provider stores Guids as 16-byte blobs.
                sql += " DEFAULT (randomblob(16))";
            }
            return sql;
        }

        /// <summary>
        /// The migration history rows, whose values EF makes itself; a migration statement carries
        /// no parameters, so they are written as escaped literals.
        /// </summary>
        private static string Insert(DbInsertCommandTree tree)
        {
            var set = ((DbScanExpression)tree.Target.Expression).Target;
            var clauses = tree.SetClauses.Cast<DbSetClause>().ToList();
            return string.Format("INSERT INTO {0} ({1}) VALUES ({2})", Quote(set.Table ?? set.Name),
                string.Join(", ", clauses.Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name))),
                string.Join(", ", clauses.Select(c => Literal(((DbConstantExpression)c.Value).Value))));
        }

        private static string Literal(object value)
        {
            if (value is byte[] bytes)
            {
                return "X'" + Convert.ToHexString(bytes) + "'";
            }
            if (value is string text)
            {
                return "'" + text.Replace("'", "''") + "'";
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// SQLite has no schemas: "dbo.Usuario" becomes "Usuario", as the provider's own queries name it.
        /// </summary>
        private static string TableName(string name)
        {
            return name.Substring(name.IndexOf('.') + 1);
        }

        private static string Quote(string name)
        {
            return "\"" + name + "\"";
        }

        private static MigrationStatement Statement(string sql)
        {
            return new MigrationStatement { Sql = sql };
        }
    }
}

// Stands in for SQL Server: the EF6 SQLite provider's services, with the provider manifest built
// here because System.Data.SQLite 2.x lacks the connection-string parser the package calls for it.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.SQLite.EF6;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;

namespace SqlServerStandIn
{
    public sealed class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

        private static readonly DbProviderServices PackageServices =
            (DbProviderServices)((IServiceProvider)SQLiteProviderFactory.Instance).GetService(typeof(DbProviderServices));

        private static readonly Type ManifestType =
            typeof(SQLiteProviderFactory).Assembly.GetType("System.Data.SQLite.EF6.SQLiteProviderManifest", true);

        private SqliteProviderServices() { }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return PackageServices.CreateCommandDefinition(providerManifest, commandTree);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return PackageServices.GetProviderManifestToken(connection);
        }

        /// <summary>
        /// Does what the package's manifest constructor does, without its token parser: loads the
        /// manifest XML and applies the token's key=value; options.
        /// </summary>
        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            var manifest = RuntimeHelpers.GetUninitializedObject(ManifestType);
            var xml = (XmlReader)ManifestType.GetMethod("GetProviderManifest", Members).Invoke(null, null);
            typeof(DbXmlEnabledProviderManifest).GetConstructor(Members, new[] { typeof(XmlReader) }).Invoke(manifest, new object[] { xml });

            var options = new SortedList<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var option in (manifestToken ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                var pair = option.Split('=', 2);
                options[pair[0].Trim()] = pair.Length > 1 ? pair[1].Trim() : "";
            }
            ManifestType.GetMethod("SetFromOptions", Members).Invoke(manifest, new object[] { options });
            return (DbProviderManifest)manifest;
        }
    }
}

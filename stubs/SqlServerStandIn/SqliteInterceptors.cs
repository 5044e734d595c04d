// Stands in for SQL Server: command interceptors that let the SQL written for SQL Server and the
// EF6 SQLite provider run on the SQLite library served here.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;

namespace SqlServerStandIn
{
    /// <summary>
    /// The provider reads back inserted rows with last_rows_affected(), a function of its own
    /// native build; SQLite's changes() gives the same count.
    /// </summary>
    public sealed class LastRowsAffectedInterceptor : DbCommandInterceptor
    {
        public override void ReaderExecuting(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
        {
            command.CommandText = command.CommandText.Replace("last_rows_affected()", "changes()");
        }
    }

    /// <summary>
    /// SQLite cannot hold the T-SQL functions and procedures that the seed creates on SQL Server:
    /// their batches are skipped, and their names recorded, while every other command runs.
    /// </summary>
    public sealed class SqlServerObjectInterceptor : DbCommandInterceptor
    {
        private const string ObjectGuard = "IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[";

        /// <summary>
        /// The names of the SQL Server objects whose creation was skipped, in the order first seen.
        /// </summary>
        public static readonly List<string> Skipped = new List<string>();

        public override void NonQueryExecuting(DbCommand command, DbCommandInterceptionContext<int> interceptionContext)
        {
            if (!command.CommandText.StartsWith(ObjectGuard, StringComparison.Ordinal))
            {
                return;
            }
            var end = command.CommandText.IndexOf(']', ObjectGuard.Length);
            var name = command.CommandText.Substring(ObjectGuard.Length, end - ObjectGuard.Length);
            if (!Skipped.Contains(name))
            {
                Skipped.Add(name);
            }
            interceptionContext.Result = -1;
        }
    }
}

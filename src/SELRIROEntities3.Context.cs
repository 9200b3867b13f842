using System.Data.Common;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.Interception;

namespace EvteRex
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    /// <summary>
    /// Lets one database serve under another schema name by rewriting the text of every command
    /// just before it runs.
    /// </summary>
    internal class ReplaceSchemaInterceptor : IDbCommandInterceptor
    {
        private readonly string _newSchema;

        public ReplaceSchemaInterceptor(string newSchema)
        {
            // Spliced in as raw text, so it must carry its own quoting to come out as a valid
            // quoted identifier.
            _newSchema = newSchema;
        }

        /// <summary>
        /// The Executed hooks do nothing, since the text only has to change before execution.
        /// </summary>
        public void NonQueryExecuted(DbCommand command, DbCommandInterceptionContext<int> interceptionContext)
        {
        }

        public void NonQueryExecuting(DbCommand command, DbCommandInterceptionContext<int> interceptionContext)
        {
            // Only the quoted form "SELRIRO" is matched and replaced, case-sensitively; a bare or
            // differently cased SELRIRO in the command stays as it is.
            command.CommandText = command.CommandText.Replace("\"SELRIRO\"", _newSchema);
        }
        
        public void ReaderExecuted(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
        {
        }
        
        public void ReaderExecuting(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
        {
            // Queries go through this hook, so reads need the same rewrite as the non-query path.
            command.CommandText = command.CommandText.Replace("\"SELRIRO\"", _newSchema);
        }
        
        public void ScalarExecuted(DbCommand command, DbCommandInterceptionContext<object> interceptionContext)
        {
        }
        
        public void ScalarExecuting(DbCommand command, DbCommandInterceptionContext<object> interceptionContext)
        {
            // Scalar commands get the identical replacement; all three Executing hooks have to
            // stay in step.
            command.CommandText = command.CommandText.Replace("\"SELRIRO\"", _newSchema);
        }
    }

    /// <summary>
    /// Result shape of a stored procedure call; the property names and types match its output
    /// columns.
    /// </summary>
    public class SPGetCurrentDbUser_Result
    {
        public Nullable<short> uid { get; set; }
        public string name { get; set; }
    }
}

using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Data.SqlClient;

namespace EvteRex.Model
{
    /// <summary>
    /// Context bound to the "Oracle" connection string entry.
    /// </summary>
    public class Oracle : System.Data.Entity.DbContext
    {
        static Oracle()
        {
            // The interceptor is registered globally, once, before the first context is built.
            System.Data.Entity.Infrastructure.Interception.DbInterception.Add(new
ReplaceSchemaInterceptor("SELRIRO105A"));
        }

        public Oracle() : base("name=Oracle")
        {
        }

    }
}

/*
 * Checks the SelriRo context: a saved ticket reads back through lazy navigation, the catalog
 * procedure and rights function answer for the login of the connection, and the Oracle context
 * rewrites a quoted schema name in SQL text.
 */
using System.Data.SQLite;
using System.Linq;
using Xunit;

namespace EvteRex.Tests
{
    public class ContextTests
    {
        [Fact]
        public void SavedEntityReadsBackThroughLazyNavigation()
        {
            string path = TestDatabase.CreateFile();
            using (var db = TestDatabase.Open(path))
            {
                var team = new TTeam { Name = "Desk" };
                db.TTicket.Add(new TTicket { Subject = "Printer", Team = team, Date = System.DateTime.Now });
                db.SaveChanges();
            }
            using (var db = TestDatabase.Open(path))
            {
                var ticket = db.TTicket.Single();
                Assert.Equal("Desk", ticket.Team.Name);
                // Both navigations resolve to the same tracked ticket instance within one context.
                Assert.Same(ticket, ticket.Team.Tickets.Single());
            }
        }

        [Fact]
        public void CatalogAnswersForTheCurrentLogin()
        {
            string path = TestDatabase.CreateFile();
            using (var db = TestDatabase.Open(path))
            {
                db.Database.ExecuteSqlCommand("INSERT INTO DbLogins (uid, name) VALUES (@p0, @p1)", (short)7, TestDatabase.Login);
                db.Database.ExecuteSqlCommand("INSERT INTO DbLogins (uid, name) VALUES (@p0, @p1)", (short)8, "other");
                db.Database.ExecuteSqlCommand("INSERT INTO DbLoginRights (uid, table_name, permission_name) VALUES (@p0, @p1, @p2)", (short)7, "TCI", "UPDATE");

                var user = db.SPGetCurrentDbUser().Single();
                Assert.Equal((short)7, user.uid);
                Assert.Equal(TestDatabase.Login, user.name);
                // Rights match on uid, table and permission; a missing permission or another uid
                // still yields one row, false.
                Assert.True(db.fnHasUserRights(7, "TCI", "UPDATE").Single());
                Assert.False(db.fnHasUserRights(7, "TCI", "DELETE").Single());
                Assert.False(db.fnHasUserRights(8, "TCI", "UPDATE").Single());
            }
            // The same file opened under another User Id yields no current user, so the lookup
            // follows the connection's login and not the stored rows.
            using (var db = new SelriRo(new SQLiteConnection("Data Source=" + path + ";User Id=nobody")))
            {
                Assert.Empty(db.SPGetCurrentDbUser());
            }
        }

        [Fact]
        public void OracleContextRewritesTheQuotedSchemaName()
        {
            using (var oracle = new Model.Oracle())
            {
                // The quoted name in the query text comes back unquoted and replaced by the name
                // the context uses.
                Assert.Equal("SELRIRO105A", oracle.Database.SqlQuery<string>("SELECT '\"SELRIRO\"'").Single());
            }
        }
    }
}

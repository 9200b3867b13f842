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
                Assert.Same(ticket, ticket.Team.Tickets.Single());
            }
        }
    }
}

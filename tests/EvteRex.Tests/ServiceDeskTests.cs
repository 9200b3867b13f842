/*
 * Exercises ServiceDeskViewModel against a new SQLite database for each test. The tests cover its
 * lookup lists, the choice of services by flag bits, ticket search, the hiding of tickets flagged
 * 256, body decoding and saving, the order in which a new ticket's empty fields are filled, and
 * the attachment list. Helpers build services, tickets and default-setting rows. Tests that must
 * see stored rows rather than tracked objects reopen the same file with a fresh context, and the
 * rest use one context throughout.
 */
using System;
using System.Linq;
using EvteRex.ViewModels.ServiceDesk;
using Xunit;

namespace EvteRex.Tests
{
    public class ServiceDeskTests
    {
        private static TService Service(string name, int flags, TService parent = null)
        {
            // Parent places the new service under another, and that link is what gives a service
            // children in the service filter test.
            return new TService { Name = name, Flags = flags, Parent = parent, CreateDate = DateTime.Now, ChangeDate = DateTime.Now };
        }

        private static TTicket Ticket(string subject, string body, int flags = 0)
        {
            // Flags default to 0, and the hidden-ticket test shows such tickets are listed.
            return new TTicket { Subject = subject, BodyString = body, Flags = flags, Date = DateTime.Now };
        }

        private static void AddSettings(SelriRo db)
        {
            // DefaultTicketStatus 90, Type 91, Priority 92, Channel 93, Category 94.
            var names = new[] { "Status", "Type", "Priority", "Channel", "Category" };
            // Each pass pairs a name with 90 plus its index, so i = 2 gives
            // "DefaultTicketPriority" with 92. The ticket-default tests assert these numbers.
            for (int i = 0; i < names.Length; i++)
                db.T2Settings.Add(new TSettings { Name = "DefaultTicket" + names[i], Number = 90 + i });
        }

        private static int[] Find(ServiceDeskViewModel vm, string subject = null, string problem = null, string resolution = null,
            int team = 0, int user = 0, int admin = 0, int submitter = 0, int service = 0, int sla = 0, int status = 0,
            int type = 0, int category = 0, int priority = 0, int urgence = 0, int channel = 0)
        {
            // The seventh argument of GetTickets is always 0 here, so no test narrows by it. Ids
            // are sorted so asserts compare sets regardless of query order.
            return vm.GetTickets(subject, problem, resolution, team, user, admin, 0, submitter, service, sla, status, type, category, priority, urgence, channel)
                .Select(x => x.Id).OrderBy(x => x).ToArray();
        }

        [Fact]
        public void LookupListsOfferTicketItemsActiveUsersAndTeamAdmins()
        {
            using (var db = TestDatabase.Open())
            {
                // Each lookup table gets a "ticket" row whose flag has bit 1 set (3, 1, 1, 5, 1,
                // 1) and a "job" row without it (2, 2, 4, 2, 2, 2). Only "ticket" rows are
                // expected back, so the lists select by bit 1 rather than by a flag equal to 1.
                db.TItemType.Add(new TItemType { Name = "ticket", EntityTypeFlag = 3 });
                db.TItemType.Add(new TItemType { Name = "job", EntityTypeFlag = 2 });
                db.TItemStatus.Add(new TItemStatus { Name = "ticket", EntityTypeFlag = 1 });
                db.TItemStatus.Add(new TItemStatus { Name = "job", EntityTypeFlag = 2 });
                db.TItemCategory.Add(new TItemCategory { Name = "ticket", EntityTypeFlag = 1 });
                db.TItemCategory.Add(new TItemCategory { Name = "job", EntityTypeFlag = 4 });
                db.TItemChannel.Add(new TItemChannel { Name = "ticket", EntityTypeFlag = 5 });
                db.TItemChannel.Add(new TItemChannel { Name = "job", EntityTypeFlag = 2 });
                db.TItemPriority.Add(new TItemPriority { Name = "ticket", EntityTypeFlag = 1 });
                db.TItemPriority.Add(new TItemPriority { Name = "job", EntityTypeFlag = 2 });
                db.TItemUrgence.Add(new TItemUrgence { Name = "ticket", EntityTypeFlag = 1 });
                db.TItemUrgence.Add(new TItemUrgence { Name = "job", EntityTypeFlag = 2 });
                db.TSla.Add(new TSla { Name = "Gold" });
                var desk = new TTeam { Name = "Desk" };
                var net = new TTeam { Name = "Net" };
                // Both ann and bob have Status 1 and bit 2 in Flags. cid matches ann except for
                // Status 0, and dan has Flags 1 and no team. Only ann and bob are expected from
                // GetUsers.
                var ann = new TUser { Username = "ann", Flags = 2, Status = 1 };
                var bob = new TUser { Username = "bob", Flags = 6, Status = 1 };
                var cid = new TUser { Username = "cid", Flags = 2, Status = 0 };
                var dan = new TUser { Username = "dan", Flags = 1, Status = 1 };
                // Only dan is added directly. The teams and the other users enter the context
                // through the member rows that reference them.
                db.TUser.Add(dan);
                db.Set<TTeamMember>().Add(new TTeamMember { TTeam = desk, TUser = ann });
                db.Set<TTeamMember>().Add(new TTeamMember { TTeam = net, TUser = bob });
                db.Set<TTeamMember>().Add(new TTeamMember { TTeam = desk, TUser = cid });
                db.SaveChanges();

                var vm = new ServiceDeskViewModel(db, null);
                var ticketOnly = new[] { "ticket" };
                Assert.Equal(ticketOnly, vm.GetTicketTypes().Select(x => x.Name));
                Assert.Equal(ticketOnly, vm.GetStatuses().Select(x => x.Name));
                Assert.Equal(ticketOnly, vm.GetCtegories().Select(x => x.Name));
                Assert.Equal(ticketOnly, vm.GetChannels().Select(x => x.Name));
                Assert.Equal(ticketOnly, vm.GetPriorities().Select(x => x.Name));
                Assert.Equal(ticketOnly, vm.GetUrgences().Select(x => x.Name));
                Assert.Equal(new[] { "Gold" }, vm.GetSlas().Select(x => x.Name));
                Assert.Equal(new[] { "Desk", "Net" }, vm.GetTeams().Select(x => x.Name).OrderBy(x => x));
                Assert.Equal(new[] { "ann", "bob" }, vm.GetUsers().Select(x => x.Username).OrderBy(x => x));
                // Desk's only expected admin is ann, because bob is in Net and cid, though in
                // Desk, has Status 0. desk.Id is read after SaveChanges, once the database has
                // assigned it.
                Assert.Equal(new[] { "ann" }, vm.GetAdmins(desk.Id).Select(x => x.Username));
            }
        }

        [Fact]
        public void ServicesNeedBothLowBitsAndEitherBit16OrNoChildren()
        {
            using (var db = TestDatabase.Open())
            {
                // leaf has flags 3 (bits 1 and 2) and no children, so it is kept. parent has 7, a
                // child and no bit 16, so it is dropped. grouped has 19 = 16 + 2 + 1 and is kept
                // despite its child. child (1) and child2 (2) each lack one low bit. bit16only has
                // 17 = 16 + 1 and lacks bit 2.
                var leaf = Service("leaf", 3);
                var parent = Service("parent", 7);
                var grouped = Service("grouped", 19);
                db.TService.Add(leaf);
                db.TService.Add(Service("child", 1, parent));
                db.TService.Add(Service("child2", 2, grouped));
                db.TService.Add(Service("bit16only", 17));
                db.SaveChanges();

                var names = new ServiceDeskViewModel(db, null).GetServices().Select(x => x.Name).OrderBy(x => x);

                Assert.Equal(new[] { "grouped", "leaf" }, names);
            }
        }

        [Fact]
        public void SearchNarrowsByEachFilter()
        {
            using (var db = TestDatabase.Open())
            {
                var a = Ticket("Printer jam", "toner empty");
                // Ticket a uses ids 11 to 22 and b uses 31 to 42, so no value is shared and each
                // single filter can match only one ticket.
                a.TeamId = 11; a.UserId = 12; a.AdminId = 13; a.SubmitterId = 14; a.ServiceId = 15; a.SlaId = 16;
                a.StatusId = 17; a.TypeId = 18; a.CategoryId = 19; a.PriorityId = 20; a.UrgenceId = 21; a.ChannelId = 22;
                // The searched word "cartridge" is in a's second resolution, so the resolution
                // filter must look at every resolution of a ticket, not just the first.
                a.Resolutions.Add(new TResolution { BodyString = "called user" });
                a.Resolutions.Add(new TResolution { BodyString = "replaced cartridge" });
                var b = Ticket("Mail down", "quota full");
                b.TeamId = 31; b.UserId = 32; b.AdminId = 33; b.SubmitterId = 34; b.ServiceId = 35; b.SlaId = 36;
                b.StatusId = 37; b.TypeId = 38; b.CategoryId = 39; b.PriorityId = 40; b.UrgenceId = 41; b.ChannelId = 42;
                b.Resolutions.Add(new TResolution { BodyString = "reset password" });
                db.TTicket.Add(a);
                db.TTicket.Add(b);
                db.SaveChanges();

                var vm = new ServiceDeskViewModel(db, null);
                var onlyA = new[] { a.Id };
                Assert.Equal(onlyA, Find(vm, subject: "jam"));
                Assert.Equal(onlyA, Find(vm, problem: "toner"));
                Assert.Equal(onlyA, Find(vm, resolution: "cartridge"));
                Assert.Equal(onlyA, Find(vm, team: 11));
                Assert.Equal(onlyA, Find(vm, user: 12));
                Assert.Equal(onlyA, Find(vm, admin: 13));
                Assert.Equal(onlyA, Find(vm, submitter: 14));
                Assert.Equal(onlyA, Find(vm, service: 15));
                Assert.Equal(onlyA, Find(vm, sla: 16));
                Assert.Equal(onlyA, Find(vm, status: 17));
                Assert.Equal(onlyA, Find(vm, type: 18));
                Assert.Equal(onlyA, Find(vm, category: 19));
                Assert.Equal(onlyA, Find(vm, priority: 20));
                Assert.Equal(onlyA, Find(vm, urgence: 21));
                Assert.Equal(onlyA, Find(vm, channel: 22));
                // Filters combine: b is returned because it matches both its resolution text and
                // its team.
                Assert.Equal(new[] { b.Id }, Find(vm, resolution: "password", team: 31));
            }
        }

        [Fact]
        public void SearchNeverShowsTicketsFlagged256()
        {
            using (var db = TestDatabase.Open())
            {
                var plain = Ticket("Printer jam", "a");
                var other = Ticket("Mail down", "b", 1 | 512);
                // plain has flags 0, other has 513 (1 | 512) and hidden has 257 (256 | 1). hidden
                // shares plain's subject and body, so only bit 256 can keep it out.
                var hidden = Ticket("Printer jam", "a", 256 | 1);
                db.TTicket.AddRange(new[] { plain, other, hidden });
                db.SaveChanges();

                var vm = new ServiceDeskViewModel(db, null);

                // An empty subject still lists both visible tickets, so it does not narrow the
                // search, and flag 512 on its own hides nothing.
                Assert.Equal(new[] { plain.Id, other.Id }, Find(vm, subject: ""));
                Assert.Equal(new[] { plain.Id }, Find(vm, subject: "Printer"));
            }
        }

        [Fact]
        public void OpenedTicketDecodesBodyAndSavesBack()
        {
            // The test uses one file with three contexts: the ticket is written, then read and
            // edited, then read again. The last asserts therefore see what UpdateTicket stored
            // rather than objects held in memory.
            string path = TestDatabase.CreateFile();
            int id;
            using (var db = TestDatabase.Open(path))
            {
                var ticket = Ticket("Printer jam", "toner empty");
                db.TTicket.Add(ticket);
                db.SaveChanges();
                id = ticket.Id;
            }
            using (var db = TestDatabase.Open(path))
            {
                var vm = new ServiceDeskViewModel(db, null);
                var ticket = vm.GetTicket(id);
                // SDUrl must be set before TicketUrl is read, because the URL is SDUrl followed by
                // the ticket page name and the ID.
                ticket.SDUrl = "http://sd/";
                // BodyString returns the original text, so GetTicket decodes the stored body.
                Assert.Equal("toner empty", ticket.BodyString);
                Assert.Equal("http://sd/TicketPage.aspx?ID=" + id, ticket.TicketUrl);

                ticket.Subject = "Printer fixed";
                ticket.BodyString = "new toner";
                vm.UpdateTicket(ticket);
            }
            using (var db = TestDatabase.Open(path))
            {
                var ticket = new ServiceDeskViewModel(db, null).GetTicket(id);
                Assert.Equal("Printer fixed", ticket.Subject);
                Assert.Equal("new toner", ticket.BodyString);
            }
        }

        [Fact]
        public void NewTicketTakesServiceDefaultsBeforeSettings()
        {
            string path = TestDatabase.CreateFile();
            int id;
            using (var db = TestDatabase.Open(path))
            {
                var service = Service("Print", 3);
                // The service supplies defaults for type, priority, channel and category, but not
                // for status.
                service.TicketTypeId = 1; service.PriorityId = 2; service.ChannelId = 3; service.CategoryId = 4;
                db.TService.Add(service);
                AddSettings(db);
                db.SaveChanges();

                var ticket = Ticket("Printer jam", "toner empty");
                ticket.ServiceId = service.Id;
                ticket.TypeId = 0; // a form's 0 counts as unset
                Assert.True(new ServiceDeskViewModel(db, null).AddTicket(ticket));
                id = ticket.Id;
            }
            using (var db = TestDatabase.Open(path))
            {
                var t = db.TTicket.Single(x => x.Id == id);
                // Status has no service default, so it takes setting 90. Type 0 counts as unset
                // and takes the service's 1. Priority, channel and category come from the service
                // (2, 3, 4), and settings 91 to 94 go unused.
                Assert.Equal(new int?[] { 90, 1, 2, 3, 4 }, new[] { t.StatusId, t.TypeId, t.PriorityId, t.ChannelId, t.CategoryId });
                Assert.Equal("toner empty", t.BodyString);
            }
        }

        [Fact]
        public void NewTicketFallsBackToSettingsKeepsOwnValuesAndRejectsUnknownService()
        {
            using (var db = TestDatabase.Open())
            {
                var service = Service("Bare", 3);
                service.TicketTypeId = 0; // a stored 0 means no default
                db.TService.Add(service);
                AddSettings(db);
                db.SaveChanges();
                var vm = new ServiceDeskViewModel(db, null);

                var ticket = Ticket("Printer jam", "toner empty");
                ticket.ServiceId = service.Id;
                // Values set on the ticket itself take precedence, so channel 7 and status 8 are
                // kept.
                ticket.ChannelId = 7;
                ticket.StatusId = 8;
                Assert.True(vm.AddTicket(ticket));
                // 8 and 7 are the ticket's own values. Type falls to setting 91 because the
                // service's 0 gives no default. Priority 92 and category 94 come from settings
                // because the service sets neither.
                Assert.Equal(new int?[] { 8, 91, 92, 7, 94 }, new[] { ticket.StatusId, ticket.TypeId, ticket.PriorityId, ticket.ChannelId, ticket.CategoryId });

                var stray = Ticket("Lost", "x");
                // An id 100 past the only service matches no row. AddTicket returns false and
                // stores nothing, leaving just the first ticket in the table.
                stray.ServiceId = service.Id + 100;
                Assert.False(vm.AddTicket(stray));
                Assert.Equal(new[] { ticket.Id }, db.TTicket.Select(x => x.Id).ToArray());
            }
        }

        [Fact]
        public void AttachmentsAreListedForTheirTicketOnly()
        {
            string path = TestDatabase.CreateFile();
            int first, second;
            using (var db = TestDatabase.Open(path))
            {
                var a = Ticket("Printer jam", "a");
                var b = Ticket("Mail down", "b");
                db.TTicket.AddRange(new[] { a, b });
                db.SaveChanges();
                first = a.Id;
                second = b.Id;

                var vm = new ServiceDeskViewModel(db, null);
                // The arguments are ticket id, file name, size, content type and bytes, read back
                // below as Filename, FileSize, ContentType and Data.
                vm.AddAttachment(first, "log.txt", 3, "text/plain", new byte[] { 1, 2, 3 });
                vm.AddAttachment(second, "shot.png", 1, "image/png", new byte[] { 9 });
                // This row has EntityTypeFlag 2 under the first ticket's id and must not be
                // listed, so the listing matches the entity type as well as the id.
                db.TAttachment.Add(new TAttachment { EntityTypeFlag = 2, EntityId = first, Filename = "job.txt" });
                db.SaveChanges();
            }
            using (var db = TestDatabase.Open(path))
            {
                // Single fails if the second ticket's attachment or the flag-2 row is returned
                // alongside log.txt.
                var found = new ServiceDeskViewModel(db, null).GetTicketAttachments(first).Single();
                Assert.Equal("log.txt", found.Filename);
                Assert.Equal(3, found.FileSize);
                Assert.Equal("text/plain", found.ContentType);
                Assert.Equal(new byte[] { 1, 2, 3 }, found.Data);
            }
        }
    }
}

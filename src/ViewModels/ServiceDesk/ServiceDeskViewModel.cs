/*
 * Serves ticket lookup lists, filtered ticket searches, and ticket and attachment writes over the
 * SelriRo context handed to the constructor. Lookup lists keep rows whose EntityTypeFlag has bit 1
 * set, and ticket attachments are stored and found with EntityTypeFlag exactly 1. AddTicket and
 * UpdateTicket save at once, while AddAttachment only queues its row, so a later SaveChanges on
 * the same context is what writes it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

namespace EvteRex.ViewModels.ServiceDesk {
    /// <summary>
    /// Data access for tickets and their lookup lists, all through one shared SelriRo context
    /// passed in by the caller.
    /// </summary>
    public class ServiceDeskViewModel {
        public SelriRo Db { get; set; }

        public ServiceDeskViewModel(SelriRo db, System.Func<string, string> loggeer) {
            Db = db;
        }

        /// <summary>
        /// Each lookup getter keeps rows with bit 1 of EntityTypeFlag set, so a flag of 3 passes
        /// and a flag of 2 does not.
        /// </summary>
        public List<TItemType> GetTicketTypes() {
            return Db.TItemType.Where(x => (x.EntityTypeFlag & 1) > 0).ToList();
        }

        public List<TItemStatus> GetStatuses() {
            return Db.TItemStatus.Where(x => (x.EntityTypeFlag & 1) > 0).ToList();
        }

        public List<TItemCategory> GetCtegories() {
            return Db.TItemCategory.Where(x => (x.EntityTypeFlag & 1) > 0).ToList();
        }

        public List<TItemChannel> GetChannels() {
            return Db.TItemChannel.Where(x => (x.EntityTypeFlag & 1) > 0).ToList();
        }

        public List<TItemPriority> GetPriorities() {
            return Db.TItemPriority.Where(x => (x.EntityTypeFlag & 1) > 0).ToList();
        }

        public List<TItemUrgence> GetUrgences() {
            return Db.TItemUrgence.Where(x => (x.EntityTypeFlag & 1) > 0).ToList();
        }

        /// <summary>
        /// A service needs both bits 1 and 2 in Flags, and then either bit 16 or no children: Flags
        /// 3 with no children passes, Flags 3 with children fails, and Flags 19 passes either way.
        /// </summary>
        public List<TService> GetServices() {
            return Db.TService.Where(x => ((x.Flags & 3) == 3 && ((x.Flags & 16) == 16 || x.Children.Count == 0))).ToList();
        }

        public List<TSla> GetSlas() {
            return Db.TSla.ToList();
        }

        public List<TTeam> GetTeams() {
            return Db.TTeam.ToList();
        }

        /// <summary>
        /// Only users with bit 2 in Flags and Status 1 are listed.
        /// </summary>
        public List<TUser> GetUsers() {
            return Db.TUser.Where(x => ((x.Flags & 2) > 0 && x.Status == 1)).ToList();
        }

        /// <summary>
        /// Uses the same user filter as GetUsers, narrowed to users who have a TeamMembers row for
        /// the given team.
        /// </summary>
        public List<TUser> GetAdmins(int teamId) {
            return Db.TUser.Where(x => ((x.Flags & 2) > 0 && x.Status == 1 && x.TeamMembers.FirstOrDefault(y => y.TeamId == teamId) != null)).ToList();
        }

        public List<TAttachment> GetTicketAttachments(int ticketId) {
            return Db.TAttachment.Where(x => x.EntityTypeFlag == 1 && x.EntityId == ticketId).ToList();
        }

        /// <summary>
        /// Filters are added one by one to an IQueryable and combine with AND, and the query runs
        /// only at ToList. Empty strings and ids of 0 or less add no condition, so with all
        /// defaults it returns every ticket without bit 256 in Flags.
        /// </summary>
        public List<TTicket> GetTickets(string subject, string problem, string resolution, int teamId, int userId, int adminId, int firstLvlAdminId, int submitterId, int serviceId, int slaId, int statusId, int typeId, int categoryId, int priorityId, int urgenceId, int channelId) {
            IQueryable<TTicket> q = Db.TTicket.Where(x => (x.Flags & 256) == 0).AsQueryable();

            if (!string.IsNullOrEmpty(subject)) {
                q = q.Where(x => x.Subject.Contains(subject));
            }

            if (!string.IsNullOrEmpty(problem)) {
                q = q.Where(x => x.BodyString.Contains(problem));
            }

            if (!string.IsNullOrEmpty(resolution)) {
                // Matches when any of the ticket's resolutions has the text in its body.
                q = q.Where(x => x.Resolutions.Any(y => y.BodyString.Contains(resolution)));
            }

            if (teamId > 0) {
                q = q.Where(x => x.TeamId == teamId);
            }

            if (userId > 0) {
                q = q.Where(x => x.UserId == userId);
            }

            if (adminId > 0) {
                q = q.Where(x => x.AdminId == adminId);
            }

            if (submitterId > 0) {
                q = q.Where(x => x.SubmitterId == submitterId);
            }

            if (serviceId > 0) {
                q = q.Where(x => x.ServiceId == serviceId);
            }

            if (slaId > 0) {
                q = q.Where(x => x.SlaId == slaId);
            }

            if (statusId > 0) {
                q = q.Where(x => x.StatusId == statusId);
            }

            if (typeId > 0) {
                q = q.Where(x => x.TypeId == typeId);
            }

            if (categoryId > 0) {
                q = q.Where(x => x.CategoryId == categoryId);
            }

            if (priorityId > 0) {
                q = q.Where(x => x.PriorityId == priorityId);
            }

            if (urgenceId > 0) {
                q = q.Where(x => x.UrgenceId == urgenceId);
            }

            if (channelId > 0) {
                q = q.Where(x => x.ChannelId == channelId);
            }

            return q.ToList();
        }

        public TTicket GetTicket(int id) {
            return Db.TTicket.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Marking the entity Modified attaches it if needed and makes SaveChanges write all of its
        /// columns, not only the changed ones.
        /// </summary>
        public void UpdateTicket(TTicket dbTicket) {
            Db.Entry(dbTicket).State = EntityState.Modified;
            Db.SaveChanges();
        }

        /// <summary>
        /// Returns false, saving nothing, when no service has the ticket's ServiceId.
        /// </summary>
        public bool AddTicket(TTicket newTicket) {
            var service = Db.TService.FirstOrDefault(x => x.Id == newTicket.ServiceId);

            if (service == null) {
                return false;
            }

            // Empty fields, whether null or 0, are filled first from the service and then, if
            // still empty, from T2Settings, so service values win. For example, TypeId 0 with a
            // service TicketTypeId of null falls through to DefaultTicketType.
            if (newTicket.TypeId == null || newTicket.TypeId == 0) {
                newTicket.TypeId = service.TicketTypeId;
            }

            if (newTicket.PriorityId == null || newTicket.PriorityId == 0) {
                newTicket.PriorityId = service.PriorityId;
            }

            if (newTicket.ChannelId == null || newTicket.ChannelId == 0) {
                newTicket.ChannelId = service.ChannelId;
            }

            if (newTicket.CategoryId == null || newTicket.CategoryId == 0) {
                newTicket.CategoryId = service.CategoryId;
            }

            // Settings are read into memory once. First throws if a needed setting name is absent,
            // but only when that field is still empty.
            var settings = Db.T2Settings.ToList();
            // StatusId has no service default and comes only from settings.
            if (newTicket.StatusId == null || newTicket.StatusId == 0) {
                newTicket.StatusId = settings.First(x => x.Name == "DefaultTicketStatus").Number;
            }

            if (newTicket.TypeId == null || newTicket.TypeId == 0) {
                newTicket.TypeId = settings.First(x => x.Name == "DefaultTicketType").Number;
            }

            if (newTicket.PriorityId == null || newTicket.PriorityId == 0) {
                newTicket.PriorityId = settings.First(x => x.Name == "DefaultTicketPriority").Number;
            }

            if (newTicket.ChannelId == null || newTicket.ChannelId == 0) {
                newTicket.ChannelId = settings.First(x => x.Name == "DefaultTicketChannel").Number;
            }

            if (newTicket.CategoryId == null || newTicket.CategoryId == 0) {
                newTicket.CategoryId = settings.First(x => x.Name == "DefaultTicketCategory").Number;
            }

            Db.TTicket.Add(newTicket);
            Db.SaveChanges();

            return true;
        }

        /// <summary>
        /// Uses EntityTypeFlag 1, the value GetTicketAttachments filters on; nothing is saved here.
        /// </summary>
        public void AddAttachment(int id, string fileName, int fileSize, string contentType, byte[] data) {
            var newAttachment = new TAttachment {
                Filename = fileName,
                FileSize = fileSize,
                ContentType = contentType,
                Data = data,
                EntityId = id,
                EntityTypeFlag = 1
            };

            // The row is only queued in the context and is written by the next SaveChanges,
            // including the one inside UpdateTicket or AddTicket.
            Db.TAttachment.Add(newAttachment);
        }
    }
}

/*
 * Maps the current connection's database login to a TCIUser row, creating and saving that row the
 * first time the login is seen. It also lists users and checks rights through the shared SelriRo
 * context. GetCurrentDbUser links a new row to a TUser by account name, and HasUserRights passes
 * its arguments straight to a database function.
 */
using System.Collections.Generic;
using System.Linq;

namespace EvteRex.ViewModels.CMDB {
    public class AccessRightsViewModel {
        public SelriRo Db { get; set; }

        public AccessRightsViewModel(SelriRo db, System.Func<string, string> loggeer) {
            Db = db;
        }

        public TCIUser GetCurrentDbUser() {
            var dbUser = Db.SPGetCurrentDbUser().FirstOrDefault();
            var retVal = Db.TCIUser.FirstOrDefault(x => x.UserUID == dbUser.uid);

            if (retVal == null) {
                var userName = dbUser.name;
                if (userName.Contains(@"\")) {
                    userName = dbUser.name.Substring(dbUser.name.IndexOf('\\') + 1);
                }
                var auditUser = Db.TUser.FirstOrDefault(x => x.Username == userName);

                retVal = new TCIUser {
                    UserUID = dbUser.uid,
                    NTUsername = dbUser.name
                };

                // With no matching TUser, the new row is still saved, just without a UserId.
                if (auditUser != null) {
                    retVal.UserId = auditUser.Id;
                }

                Db.TCIUser.Add(retVal);
                Db.SaveChanges();

                retVal = Db.TCIUser.FirstOrDefault(x => x.UserUID == dbUser.uid);
            }

            return retVal;
        }

        public List<TCIUser> GetDbUsers() {
            return Db.TCIUser.ToList();
        }

        public List<bool?> HasUserRights(short userUid, string tableName, string permissionName) {
            return Db.fnHasUserRights(userUid, tableName, permissionName).ToList();
        }
    }
}

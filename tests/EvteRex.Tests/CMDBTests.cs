/*
 * Exercises the CMDB view models against a database file: lookups and saving in CMDBViewModel, the
 * current-user record and rights check in AccessRightsViewModel, and attribute completion, default
 * values, copying from linked sources and rule-driven item creation in SynchronizationViewModel.
 * Most tests seed data in one context, run the view model in a fresh context and check the result
 * in a third, so the assertions read what was persisted and not objects cached by a context. Ids
 * are captured only after SaveChanges, once the database has assigned them. The Share and
 * Attribute helpers build definitions and values through navigation collections, so they are saved
 * with their owning type or item.
 */
using System;
using System.Linq;
using EvteRex.ViewModels.CMDB;
using Xunit;

namespace EvteRex.Tests
{
    /// <summary>
    /// Checks that CMDBViewModel reads types, attribute types, relation types and items from the
    /// context it is given, and that its SaveChanges writes an edit made to an item it returned.
    /// </summary>
    public class CMDBTests
    {
        [Fact]
        public void BrowsesTypesAttributesRelationsAndItems()
        {
            string path = TestDatabase.CreateFile();
            int serverId, emptyId, ciId;
            using (var db = TestDatabase.Open(path))
            {
                // The server type is never added to a set itself; EF adds it when the item
                // referencing it is added, so the database ends with two types, which GetCiTypes
                // is expected to count.
                var server = new TCIType { Flags = CITypeFlags.Enabled };
                // This type gets no items, so GetCis for it must return an empty list rather than
                // every item.
                var empty = db.TCIType.Add(new TCIType());
                db.TCIAttributeType.Add(new TCIAttributeType { ValueType = EnumValueType.Text });
                db.TCIRelationType.Add(new TCIRelationType { Name1 = "runs on", Name2 = "hosts" });
                var ci = db.TCI.Add(new TCI { Name = "srv1", Type = server });
                db.TCI.Add(new TCI { Name = "srv2", Type = server });
                db.SaveChanges();
                serverId = server.Id; emptyId = empty.Id; ciId = ci.Id;
            }
            using (var db = TestDatabase.Open(path))
            {
                var vm = new CMDBViewModel(db, null);
                Assert.Equal(2, vm.GetCiTypes().Count);
                Assert.Equal(EnumValueType.Text, vm.GetAttributeTypes().Single().ValueType);
                Assert.Equal("hosts", vm.GetRelationTypes().Single().Name2);
                Assert.Equal(CITypeFlags.Enabled, vm.GetCiTypeById(serverId).Flags);
                // The names are sorted before comparing, so the test does not depend on the order
                // GetCis returns.
                Assert.Equal(new[] { "srv1", "srv2" }, vm.GetCis(serverId).Select(x => x.Name).OrderBy(x => x));
                Assert.Empty(vm.GetCis(emptyId));
                // The rename is made on the tracked entity from GetCiById; vm.SaveChanges must
                // persist it through the same context, which the third context confirms.
                vm.GetCiById(ciId).Name = "srv1-renamed";
                vm.SaveChanges();
            }
            using (var db = TestDatabase.Open(path))
                Assert.Equal("srv1-renamed", db.TCI.Single(x => x.Id == ciId).Name);
        }
    }

    /// <summary>
    /// Checks that AccessRightsViewModel creates one record for the current database login, links
    /// it to the matching TUser, and answers rights queries for its uid.
    /// </summary>
    public class AccessRightsTests
    {
        [Fact]
        public void CurrentDbUserIsCreatedOnceAndLinkedWithoutTheDomainPrefix()
        {
            string path = TestDatabase.CreateFile();
            int userId, ciUserId;
            using (var db = TestDatabase.Open(path))
            {
                // Logins and rights are written with raw SQL; uid 5 gets the name
                // TestDatabase.Login, so it is the row the current login resolves to.
                db.Database.ExecuteSqlCommand("INSERT INTO DbLogins (uid, name) VALUES (@p0, @p1)", (short)5, TestDatabase.Login);
                // Grants uid 5 UPDATE on TCI, and HasUserRights must return a single true for
                // exactly this triple.
                db.Database.ExecuteSqlCommand("INSERT INTO DbLoginRights (uid, table_name, permission_name) VALUES (@p0, @p1, @p2)", (short)5, "TCI", "UPDATE");
                // A TUser whose username does not match, so the link must pick the user by name
                // rather than take the first row.
                db.TUser.Add(new TUser { Username = "other" });
                var user = db.TUser.Add(new TUser { Username = "jsmith" });
                db.SaveChanges();
                userId = user.Id;

                var vm = new AccessRightsViewModel(db, null);
                // The first call finds no stored record and must create one holding the uid, the
                // full login and the id of the matched TUser.
                var current = vm.GetCurrentDbUser();
                Assert.Equal((short)5, current.UserUID);
                Assert.Equal(TestDatabase.Login, current.NTUsername);
                Assert.Equal(userId, current.UserId);
                Assert.True(vm.HasUserRights(current.UserUID.Value, "TCI", "UPDATE").Single());
                // The record id is kept so the second context can show that a later call returns
                // this record instead of making another.
                ciUserId = current.Id;
            }
            using (var db = TestDatabase.Open(path))
            {
                var vm = new AccessRightsViewModel(db, null);
                Assert.Equal(ciUserId, vm.GetCurrentDbUser().Id);
                // Single fails if the second call added a record, so exactly one exists after two
                // calls.
                Assert.Equal(userId, vm.GetDbUsers().Single().UserId);
            }
        }
    }

    public class SynchronizationTests
    {
        /// <summary>
        /// Creates a share holding a new attribute type of the given kind and adds it to the type's
        /// collection, so both are saved with the type; typeDefault goes on the attribute type,
        /// shareDefault on the share.
        /// </summary>
        private static TCIAttributeTypeShare Share(TCIType type, EnumValueType kind, string typeDefault = null, string shareDefault = null)
        {
            var share = new TCIAttributeTypeShare { AttributeType = new TCIAttributeType { ValueType = kind, DefaultValue = typeDefault }, DefaultValue = shareDefault };
            type.AttributeTypeShares.Add(share); return share;
        }

        /// <summary>
        /// Adds a value to the item for the given share, setting both the share and its attribute
        /// type so their ids agree, as generated attributes are also expected to.
        /// </summary>
        private static TCIAttribute Attribute(TCI ci, TCIAttributeTypeShare share)
        {
            var att = new TCIAttribute { AttributeTypeShare = share, AttributeType = share.AttributeType };
            ci.Attributes.Add(att); return att;
        }

        [Fact]
        public void CompletesItemsMissingAttributes()
        {
            string path = TestDatabase.CreateFile();
            int incompleteId, otherId;
            using (var db = TestDatabase.Open(path))
            {
                // The type carries AutoSynchronization, which the completed item is expected to
                // gain.
                var type = new TCIType { Flags = CITypeFlags.Enabled | CITypeFlags.AutoSynchronization };
                // The incomplete item already has a value for this share; the second share, whose
                // type default is typed, is the one it lacks.
                var had = Share(type, EnumValueType.Text);
                Share(type, EnumValueType.Text, "typed");
                // The item starts with Baseline so the final check can show that completion adds
                // to the flags instead of replacing them.
                var incomplete = new TCI { Name = "pc", Type = type, Flags = EnumCIFlags.Baseline };
                Attribute(incomplete, had).String = "kept";
                // Has values for both shares, so GetCisWithMissingAttribute must skip it.
                var complete = new TCI { Name = "done", Type = type };
                Attribute(complete, had);
                Attribute(complete, type.AttributeTypeShares[1]);
                // Has no type and only Inactive; it is not listed as incomplete, and
                // SetAutoSynchronisation must add its flag while keeping Inactive.
                var other = new TCI { Name = "other", Flags = EnumCIFlags.Inactive };
                db.TCI.AddRange(new[] { incomplete, complete, other });
                db.SaveChanges();
                incompleteId = incomplete.Id; otherId = other.Id;
            }
            using (var db = TestDatabase.Open(path))
            {
                var vm = new SynchronizationViewModel(db);
                var ci = vm.GetCisWithMissingAttribute().Single();
                Assert.Equal(incompleteId, ci.Id);
                // No SaveChanges follows, yet the next context sees both changes, so these two
                // calls save on their own.
                vm.GenerateMissingAttributes(ci);
                vm.SetAutoSynchronisation(vm.GetCi(otherId));
            }
            using (var db = TestDatabase.Open(path))
            {
                var ci = db.TCI.Single(x => x.Id == incompleteId);
                Assert.Equal(EnumCIFlags.Baseline | EnumCIFlags.AutoSynchronization, ci.Flags);
                // Ordered by id, the kept value comes first, and the generated attribute takes the
                // attribute type's default because the share has none.
                Assert.Equal(new[] { "kept", "typed" }, ci.Attributes.OrderBy(x => x.Id).Select(x => x.String));
                Assert.All(ci.Attributes, x => Assert.Equal(x.AttributeTypeShare.AttributeTypeId, x.AttributeTypeId));
                Assert.Equal(EnumCIFlags.Inactive | EnumCIFlags.AutoSynchronization, db.TCI.Single(x => x.Id == otherId).Flags);
                Assert.Empty(new SynchronizationViewModel(db).GetCisWithMissingAttribute());
            }
        }

        [Fact]
        public void DefaultValuesLandInTheSlotOfTheirValueKind()
        {
            // Runs in one context and reads the generated attributes straight from the item's
            // collection without saving them.
            using (var db = TestDatabase.Open())
            {
                var type = new TCIType();
                // Six shares, one per case: number, boolean, float and date defaults, a hyperlink
                // with both defaults, and a number with none.
                var shares = new[] { Share(type, EnumValueType.Number, "7"), Share(type, EnumValueType.Boolean, "1"), Share(type, EnumValueType.Float, "2.5"),
                    Share(type, EnumValueType.Date, "2024-03-01"), Share(type, EnumValueType.Hyperlink, "type", "share"), Share(type, EnumValueType.Number) };
                var ci = db.TCI.Add(new TCI { Name = "pc", Type = type });
                db.SaveChanges();

                new SynchronizationViewModel(db).GenerateMissingAttributes(ci);

                var atts = shares.Select(s => ci.Attributes.Single(a => a.AttributeTypeShare == s)).ToArray();
                Assert.Equal(7, atts[0].Number);
                // The boolean default 1 is stored in the Number slot.
                Assert.Equal(1, atts[1].Number);
                Assert.Equal(2.5, atts[2].Float);
                Assert.Equal(new DateTime(2024, 3, 1), atts[3].Date);
                // For the hyperlink the share's default wins over the attribute type's.
                Assert.Equal("share", atts[4].String);
                Assert.True(atts[5].Number == null && atts[5].String == null);
                Assert.True(atts[0].String == null && atts[2].Number == null && atts[3].String == null);
                // This type has no flags and the item's flags stay null, whereas an item of an
                // AutoSynchronization type gained that flag in CompletesItemsMissingAttributes.
                Assert.Null(ci.Flags);
            }
        }

        [Fact]
        public void SynchronizesFlaggedLinkedItemsFromEachSourceKind()
        {
            string path = TestDatabase.CreateFile();
            using (var db = TestDatabase.Open(path))
            {
                var type = new TCIType();
                // Sources are saved first because the item and the asset attribute below refer to
                // them by id.
                var asset = db.TAsset.Add(new TAsset());
                var assetAttType = db.TAttributeType.Add(new TAttributeType());
                var product = db.vProduct.Add(new vProduct { Version = "2.1" });
                var address = db.vAddressBook.Add(new vAddressBook { Email = "sales@acme.test" });
                db.SaveChanges();
                // The source attribute has both a string and a number, and the asset share is
                // expected to copy both slots.
                db.TAttribute.Add(new TAttribute { AssetId = asset.Id, RealAssetId = asset.Id, AttributeTypeId = assetAttType.Id, String = "Room B", Number = 3 });
                var ci = new TCI { Name = "all", Type = type, Flags = EnumCIFlags.AutoSynchronization, AssetId = asset.Id, ProductId = product.Id, AddressBookId = address.Id,
                    Computer = new TComputer { Name = "PC-042", Cores = 8 }, User = new TUser { Name = "Ann", Surname = "Lee" }, Contract = new TContract { DateEnd = new DateTime(2026, 6, 30) } };
                // One share and one value per pair. Every share is Text, yet Cores lands in Number
                // and DateEnd in Date, so the slot is not chosen by the share's value kind; the
                // user column is FirstName while the value set on the user is Name.
                foreach (var (kind, column) in new[] { (EnumCIAttributeSyncType.Computer, "Cores"), (EnumCIAttributeSyncType.Computer, "Name"), (EnumCIAttributeSyncType.User, "FirstName"),
                    (EnumCIAttributeSyncType.Asset, null), (EnumCIAttributeSyncType.Product, "Version"),
                    (EnumCIAttributeSyncType.Contract, "DateEnd"), (EnumCIAttributeSyncType.AddressBook, "Email") })
                {
                    var share = Share(type, EnumValueType.Text);
                    share.SyncType = kind;
                    share.SyncColumn = column;
                    // The asset pair has no column; its source attribute is selected by
                    // SyncAttributeTypeId instead.
                    if (kind == EnumCIAttributeSyncType.Asset) share.SyncAttributeTypeId = assetAttType.Id;
                    Attribute(ci, share);
                }
                // manual shares the computer but lacks the AutoSynchronization flag, and unlinked
                // has the flag but no type and no link; GetCisForSynchronization must return only
                // the item named all, or Single fails.
                db.TCI.AddRange(new[] { ci, new TCI { Name = "manual", Type = type, Computer = ci.Computer }, new TCI { Name = "unlinked", Flags = EnumCIFlags.AutoSynchronization } });
                db.SaveChanges();
            }
            using (var db = TestDatabase.Open(path))
            {
                var vm = new SynchronizationViewModel(db);
                vm.SyncCI(vm.GetCisForSynchronization().Single());
            }
            using (var db = TestDatabase.Open(path))
            {
                // Values are keyed by their share's column; the asset share's null column becomes
                // an empty key because ToDictionary rejects null keys.
                var atts = db.TCI.Single(x => x.Name == "all").Attributes.ToDictionary(x => x.AttributeTypeShare.SyncColumn ?? "");
                Assert.Equal(8, atts["Cores"].Number);
                Assert.Equal("PC-042", atts["Name"].String);
                Assert.Equal("Ann", atts["FirstName"].String);
                Assert.Equal("Room B", atts[""].String);
                Assert.Equal(3, atts[""].Number);
                Assert.Equal("2.1", atts["Version"].String);
                Assert.Equal(new DateTime(2026, 6, 30), atts["DateEnd"].Date);
                Assert.Equal("sales@acme.test", atts["Email"].String);
            }
        }

        [Fact]
        public void CreatesItemsForComputersUsersAndChildAssetsOnce()
        {
            string path = TestDatabase.CreateFile();
            int typeId;
            using (var db = TestDatabase.Open(path))
            {
                var type = db.TCIType.Add(new TCIType());
                // Two computers sit in this domain and one in another; the computer rule is keyed
                // by this domain's id, so only the two are picked up.
                var domain = new TDomain { Name = "corp" };
                db.TComputer.AddRange(new[] { new TComputer { Name = "PC-1", TDomain = domain }, new TComputer { Name = "PC-2", TDomain = domain },
                    new TComputer { Name = "PC-X", TDomain = new TDomain { Name = "lab" } } });
                var group = new TGroup { Name = "staff" };
                db.TUser.AddRange(new[] { new TUser { Name = "Ann", Surname = "Lee", TGroup = group }, new TUser { Name = "Bob", TGroup = new TGroup { Name = "guests" } } });
                // The asset rule points at the parent; its two children get items and the parent
                // does not.
                var parent = db.TAsset.Add(new TAsset { Children = { new TAsset(), new TAsset() } });
                db.SaveChanges();
                // The rules are added after the first SaveChanges because the computer rule refers
                // to the domain by its assigned id.
                db.TCISynchronisation.AddRange(new[] { new TCISynchronisation { SourceType = EnumCiSynchronisationType.Computer, CiType = type, DomainId = domain.Id },
                    new TCISynchronisation { SourceType = EnumCiSynchronisationType.User, CiType = type, Group = group },
                    new TCISynchronisation { SourceType = EnumCiSynchronisationType.Asset, CiType = type, Asset = parent } });
                db.SaveChanges();
                typeId = type.Id;
            }
            using (var db = TestDatabase.Open(path))
                Assert.Equal(5, new SynchronizationViewModel(db).GetNewCisForSynchronization().Count);
            using (var db = TestDatabase.Open(path))
            {
                // A second run in a new context finds nothing new, so the first run's items were
                // saved and are recognised as existing.
                Assert.Empty(new SynchronizationViewModel(db).GetNewCisForSynchronization());
                var cis = db.TCI.ToList();
                // A user's item is named from first name and surname joined by a space, a
                // computer's from its name.
                Assert.Equal(new[] { "Ann Lee", "PC-1", "PC-2" }, cis.Where(x => x.AssetId == null).Select(x => x.Name).OrderBy(x => x));
                Assert.Equal(2, cis.Count(x => x.AssetId != null));
                Assert.All(cis, x => Assert.Equal(typeId, x.TypeId));
            }
        }

        [Fact]
        public void SharingUsersItemIsReusedOrMadeAndRelatedInTheShareDirection()
        {
            string path = TestDatabase.CreateFile();
            int existingId;
            using (var db = TestDatabase.Open(path))
            {
                TCIType pcType = new TCIType(), deskType = new TCIType(), userType = new TCIType();
                db.TCIType.AddRange(new[] { pcType, deskType, userType });
                var rel = db.TCIRelationType.Add(new TCIRelationType { Name1 = "used by" });
                db.SaveChanges();
                // Relation shares fix the direction: computer items are CI1 toward user items, and
                // user items are CI1 toward desk items; Relation1 lists an item's relations as
                // CI1, Relation2 those as CI2.
                db.TCIRelationTypeShare.Add(new TCIRelationTypeShare { RelationTypeId = rel.Id, CITypeId1 = pcType.Id, CITypeId2 = userType.Id });
                db.TCIRelationTypeShare.Add(new TCIRelationTypeShare { RelationTypeId = rel.Id, CITypeId1 = userType.Id, CITypeId2 = deskType.Id });
                var bob = new TUser { Name = "Bob", Surname = "Ray" };
                // This user already has an item of the user type, which must be reused instead of
                // duplicated.
                var existing = db.TCI.Add(new TCI { Name = "Bob's", Type = userType, User = bob });
                var domain = new TDomain { Name = "corp" };
                // Ann and Cy have no item yet and each shares two sources of one run.
                TUser ann = new TUser { Name = "Ann", Surname = "Lee" }, cy = new TUser { Name = "Cy", Surname = "Fox" };
                // Both computers are shared with the same user, who must end with one item related
                // to both.
                db.TComputer.AddRange(new[] { "PC-1", "PC-2" }.Select(n => new TComputer { Name = n, TDomain = domain, ComputerShares = { new TComputerShare { User = ann } } }));
                db.TComputer.Add(new TComputer { Name = "PC-3", TDomain = domain, ComputerShares = { new TComputerShare { User = bob } } });
                var room = db.TAsset.Add(new TAsset { Children = { new TAsset { AssetShares = { new TAssetShare { User = bob } } },
                    new TAsset { AssetShares = { new TAssetShare { User = cy } } }, new TAsset { AssetShares = { new TAssetShare { User = cy } } } } });
                db.SaveChanges();
                existingId = existing.Id;
                // Both rules name userType as UserCiType, the type given to items created for
                // sharing users.
                db.TCISynchronisation.AddRange(new[] { new TCISynchronisation { SourceType = EnumCiSynchronisationType.Computer, CiType = pcType, UserCiType = userType, DomainId = domain.Id },
                    new TCISynchronisation { SourceType = EnumCiSynchronisationType.Asset, CiType = deskType, UserCiType = userType, Asset = room } });
                db.SaveChanges();
            }
            using (var db = TestDatabase.Open(path))
                new SynchronizationViewModel(db).GetNewCisForSynchronization();
            using (var db = TestDatabase.Open(path))
            {
                var forward = db.TCI.Single(x => x.Name == "Ann Lee").Relation2;
                Assert.Equal(new[] { "PC-1", "PC-2" }, forward.Select(r => r.CI1.Name).OrderBy(n => n));
                Assert.NotNull(db.TCI.Find(existingId).Relation1.Single().CI2.AssetId);
                Assert.Equal("PC-3", db.TCI.Find(existingId).Relation2.Single().CI1.Name);
                Assert.Equal(2, db.TCI.Single(x => x.Name == "Cy Fox").Relation1.Count(r => r.CI2.AssetId != null));
                // Nine items: three computers, three desks, the existing user item and one new
                // item each for the two users that had none.
                Assert.Equal(9, db.TCI.Count());
            }
        }
    }
}

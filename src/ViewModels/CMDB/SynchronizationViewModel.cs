/*
 * Keeps configuration items (TCI rows) in step with the source records they point to, working
 * through the Entity Framework context held in Db. GetNewCisForSynchronization goes through every
 * TCISynchronisation row and adds items for computers, users or child assets that have none yet.
 * Where a sharing user exists, it also links the new item to an item for that user.
 * GenerateMissingAttributes adds an attribute for each attribute type share of the item's type
 * that the item lacks. SyncCI copies source column values only into attributes that already exist
 * and whose share names a sync type. Each public method that changes data calls SaveChanges
 * itself, so each call is its own unit of work on the shared context.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace EvteRex.ViewModels.CMDB
{
    /// <summary>
    /// Holds no state besides the context, so every query and every tracked change made by these
    /// methods goes through one change tracker owned by whoever supplied Db.
    /// </summary>
    public class SynchronizationViewModel
    {
        public SelriRo Db { get; set; }
        /// <summary>
        /// The context is passed in and never disposed here, so its lifetime stays with the caller.
        /// </summary>
        public SynchronizationViewModel(SelriRo db)
        {
            Db = db;
        }

        /// <summary>
        /// Get ci with id
        /// </summary>
        /// <param name="id">ci id</param>
        public TCI GetCi(int id)
        {
            // Queries the database and returns null when no row has the id.
            return Db.TCI.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Get Cis which need attributes synchronization
        /// </summary>
        public List<TCI> GetCisWithMissingAttribute()
        {
            // Only the counts decide, in either direction: an item whose type has 5 shares and 3
            // attributes is returned, and so is one with 2 shares and 3 attributes. The filter
            // runs in the database and the result is materialized.
            return Db.TCI.Where(x => x.Type.AttributeTypeShares.Count != x.Attributes.Count).ToList();
        }

        /// <summary>
        /// Get cis which synchronise field with type, and have flag for auto synchronization
        /// </summary>
        public List<TCI> GetCisForSynchronization()
        {
            // An item qualifies when at least one of the six source ids is set and its Flags
            // include AutoSynchronization. These are the same two conditions SyncCI checks first,
            // so items from this list pass them without bForce.
            return Db.TCI.Where(x => (x.ComputerId != null || x.AssetId  !=null || x.ProductId != null || x.UserId !=null || x.AddressBookId != null || x.ContractId!=null)
                                    && x.Flags.Value.HasFlag(EnumCIFlags.AutoSynchronization)).ToList();
        }

        /// <summary>
        /// Generate missing attributes for ci
        /// </summary>
        public void GenerateMissingAttributes(TCI Ci)
        {
            // Equal counts are taken as complete without comparing attribute type ids, and this
            // return also skips the flag copy and the save below.
            if (Ci.Type.AttributeTypeShares.Count == Ci.Attributes.Count)
                return;

            // Picks shares whose AttributeTypeId no attribute of the item carries. The new
            // attribute joins Ci.Attributes inside the loop and the filter is evaluated lazily. A
            // later share with the same AttributeTypeId therefore finds it and is skipped, so each
            // attribute type gets at most one new attribute.
            foreach (TCIAttributeTypeShare share in Ci.Type.AttributeTypeShares.Where(x => !Ci.Attributes.Any(att => att.AttributeTypeId == x.AttributeTypeId)))
            {
                // The attribute is linked to the item, the share and the attribute type through
                // navigation properties only. Entity Framework fills the foreign keys from these
                // links when saving.
                TCIAttribute att = new TCIAttribute()
                {
                    CI = Ci,
                    AttributeTypeShare = share,
                    AttributeType = share.AttributeType,
                };

                // Adding the attribute to both inverse collections keeps the in-memory graph
                // consistent before the save, so the share and the attribute type already list the
                // new attribute.
                share.Attributes.Add(att);
                share.AttributeType.Attributes.Add(att);
                att.SetDefaultValue();
                Ci.Attributes.Add(att);
            }

            // Copies the type's AutoSynchronization flag onto the item. An item created without
            // the flag gains it here, but only in a call that actually added attributes. A type
            // without the flag leaves the item's flags as they are.
            if (Ci.Type.Flags.HasValue)
            {
                if(Ci.Type.Flags.Value.HasFlag(CITypeFlags.AutoSynchronization))
                {
                    // Adds AutoSynchronization to the flags already on the item.
                    Ci.Flags = Ci.Flags.GetValueOrDefault() | EnumCIFlags.AutoSynchronization;
                }
            }

            // Setting Modified attaches the item if needed and marks all its scalar properties for
            // update, so Flags is written even if the tracker had not noticed the change.
            Db.Entry(Ci).State = EntityState.Modified;

            // This one save also inserts the new attributes reachable from the item.
            Db.SaveChanges();
        }

        /// <summary>
        /// Set auto synchronisation on ci
        /// </summary>
        /// <param name="ci">ci object</param>
        public void SetAutoSynchronisation(TCI ci)
        {
            //Set auto sync flag
            ci.Flags = ci.Flags.GetValueOrDefault() | EnumCIFlags.AutoSynchronization;

            // OR-ing keeps any other flags, so calling this again leaves the flags as they were
            // after the first call. The row is marked Modified and saved at once, as in
            // GenerateMissingAttributes.
            Db.Entry(ci).State = EntityState.Modified;

            Db.SaveChanges();
        }

        #region Synchronization

        /// <summary>
        /// Synchronise ci attributes
        /// </summary>
        /// <param name="Ci">ci which need to sinch</param>
        public void SyncCI(TCI Ci, bool bForce = false)
        {

            // An item without the auto flag is synchronized only when bForce is true, and an item
            // with no source ids never.
            if((Ci.Flags == null || !Ci.Flags.Value.HasFlag(EnumCIFlags.AutoSynchronization)) && !bForce)
                return;

            if(Ci.ComputerId == null &&
               Ci.AssetId == null && 
               Ci.ProductId == null &&
               Ci.UserId == null &&
               Ci.AddressBookId == null &&
               Ci.ContractId == null)
            {
                return;
            }


            // A continue inside the switch below moves on to the next attribute rather than
            // leaving the switch. Nothing is written until the loop has finished.
            foreach (TCIAttribute att in Ci.Attributes)
            {
                // Attributes whose share has no SyncType are never touched.
                if (att.AttributeTypeShare.SyncType == null)
                    continue;

                // The share must name either a SyncColumn, a source field read by the column-based
                // helpers, or a SyncAttributeTypeId, an asset attribute type; with neither, the
                // attribute is skipped.
                if(string.IsNullOrEmpty(att.AttributeTypeShare.SyncColumn))
                {
                    if (att.AttributeTypeShare.SyncAttributeTypeId == null)
                        continue;
                }

                switch (att.AttributeTypeShare.SyncType.Value)
                {
                    case EnumCIAttributeSyncType.Computer:
                        {
                            if (Ci.ComputerId == null)
                                continue;

                            // The source is read through the Ci.Computer navigation property,
                            // which is why ComputerId is checked first.
                            UpdateAttributeFromComputer(att, Ci.Computer);
                        }
                        break;
                    case EnumCIAttributeSyncType.User:
                        {
                            // No id check here: a null Ci.User reaches the helper, which returns
                            // without changing the attribute.
                            UpdateAttributeFromUser(att, Ci.User);
                        }
                        break;
                    case EnumCIAttributeSyncType.Asset:
                        {
                            // Asset sync needs both the item's AssetId and the share's
                            // SyncAttributeTypeId; SyncColumn plays no part.
                            if (Ci.AssetId == null)
                                continue;

                            if (att.AttributeTypeShare.SyncAttributeTypeId == null)
                                continue;

                            // Finds the asset's attribute of the type the share names. Example:
                            // AssetId 12 and SyncAttributeTypeId 7 copy the TAttribute row with
                            // AssetId 12 and AttributeTypeId 7. If the asset has no such row, this
                            // attribute is left as it is.
                            TAttribute assetAtt = Db.TAttribute.FirstOrDefault(x => x.AssetId == Ci.AssetId && att.AttributeTypeShare.SyncAttributeTypeId == x.AttributeTypeId);

                            if (assetAtt == null)
                                continue;

                            UpdateAttributeFromAsset(att, assetAtt);
                        }
                        break;
                    case EnumCIAttributeSyncType.Product:
                        {
                            if (Ci.ProductId == null)
                                continue;

                            // Product data comes from the vProduct view by id rather than from a
                            // navigation property. A missing row gives null, which the helper
                            // ignores.
                            vProduct product = Db.vProduct.FirstOrDefault(x => x.Id == Ci.ProductId);

                            UpdateAttributeFromProduct(att, product);
                        }
                        break;
                    case EnumCIAttributeSyncType.Contract:
                        {
                            // As with users, a missing contract reaches the helper as null and is
                            // ignored there.
                            UpdateAttributeFromContract(att, Ci.Contract);
                        }
                        break;
                    case EnumCIAttributeSyncType.AddressBook:
                        {
                            if (Ci.AddressBookId == null)
                                continue;

                            // A missing address book row gives null, which the helper ignores.
                            vAddressBook address = Db.vAddressBook.FirstOrDefault(x => x.Id == Ci.AddressBookId);
                            UpdateAttributeFromAddressBook(att, address);
                        }
                        break;
                    // Sync types with no case here leave the attribute unchanged.
                    default:
                        break;
                }   
            }

            // One save covers every attribute changed in the loop. Only the computer helper marks
            // its attribute Modified; the other helpers just set properties and leave SaveChanges
            // to find the changes on tracked attributes.
            Db.SaveChanges();
        }

        /// <summary>
        /// Get cis from synchronisation types
        /// </summary>
        /// <returns>new cis</returns>
        public List<TCI> GetNewCisForSynchronization()
        {
            List<TCI> newCis = new List<TCI>();
            // ToList loads all sync rows first, so the helpers run their own queries after this
            // query has been read, not while it is still being read.
            foreach (TCISynchronisation sync in Db.TCISynchronisation.ToList())
            {
                // Each row is handled by its SourceType. Users are selected by the row's Group,
                // computers by its DomainId, and assets as children of its Asset; other source
                // types add nothing.
                switch (sync.SourceType)
                {
                    case EnumCiSynchronisationType.Computer:
                        {
                            newCis.AddRange(GetNewCisFromComputers(sync));
                            break;
                        }
                    case EnumCiSynchronisationType.User:
                        {
                            newCis.AddRange(GetNewCisFromUsers(sync.CiType, sync.Group));
                            break;
                        }
                    case EnumCiSynchronisationType.Asset:
                        {
                            newCis.AddRange(GetNewCisFromAsset(sync));
                            break;
                        }

                    default:
                        break;
                }
            }
            // The helpers never save. This single save inserts all new items and relations from
            // every sync row, and until then new items exist only in Db.TCI.Local. That is why the
            // helpers search Local before the database.
            Db.SaveChanges();

            // The list holds user items that were found as well as those created, so not every
            // entry is a newly inserted row.
            return newCis;
        }

        /// <summary>
        /// Creates an item for each child of the sync row's asset that has no item yet. sync.Asset
        /// and sync.CiType must be set, since both are read without a null check.
        /// </summary>
        private List<TCI> GetNewCisFromAsset(TCISynchronisation sync)
        {
            List<TCI> newCis = new List<TCI>();
            foreach(TAsset asset in sync.Asset.Children)
            {
                // Assets linked to any item, of any type, are skipped, so a repeated run creates
                // nothing new for them.
                if(asset.CIs.Count == 0)
                {
                    // The Guid string is a new GUID in upper case wrapped in braces, for example
                    // {0F8FAD5B-D9CB-469F-A165-70867728950E}.
                    TCI ci = new TCI()
                    {
                        Type = sync.CiType,
                        AssetId = asset.Id,
                        Name = asset.DisplayName,
                        Guid = "{" + Guid.NewGuid().ToString().ToUpper() + "}",

                    };

                    if (sync.CiType.Flags.HasValue)
                    {
                        if (sync.CiType.Flags.Value.HasFlag(CITypeFlags.AutoSynchronization))
                        {
                            // Assigned rather than OR-ed because a new item has no flags yet.
                            ci.Flags = EnumCIFlags.AutoSynchronization;
                        }
                    }

                    // A user item is linked only when the sync row names a user item type and the
                    // asset has at least one share; only the first share's user is used.
                    if (sync.UserCiType != null && asset.AssetShares.Count > 0)
                    {
                        TUser user = asset.AssetShares.First().User;

                        // Reuses an item of the user type for this user made earlier in this run
                        // or saved before, otherwise a new one is built.
                        TCI userCi = Db.TCI.Local.FirstOrDefault(x => x.UserId == user.Id && x.TypeId == sync.UserCiTypeId)
                            ?? Db.TCI.FirstOrDefault(x => x.UserId == user.Id && x.TypeId == sync.UserCiTypeId);

                        // A newly built user item gets no flags, even when its type carries
                        // AutoSynchronization.
                        if (userCi == null)
                        {
                            userCi = new TCI()
                            {
                                Type = sync.UserCiType,
                                UserId = user.Id,
                                Name = user.Fullname,
                                Guid = "{" + Guid.NewGuid().ToString().ToUpper() + "}"
                            };
                        }

                        // Relation type shares are looked up in both directions between the two
                        // item types. The forward share wins when both exist, making the asset
                        // item CI1 and the user item CI2. With only the reverse share the roles
                        // swap, and with neither no relation is made.
                        TCIRelationTypeShare ReltShare = Db.TCIRelationTypeShare.FirstOrDefault(x => x.CITypeId1 == sync.CiType.Id && x.CITypeId2 == sync.UserCiTypeId);
                        TCIRelationTypeShare ReltShareBack = Db.TCIRelationTypeShare.FirstOrDefault(x => x.CITypeId2 == sync.CiType.Id && x.CITypeId1 == sync.UserCiTypeId);

                        if (ReltShare != null)
                        {
                            // RelationTypeId.Value throws InvalidOperationException when the share
                            // has no relation type id.
                            TCIRelation rel = new TCIRelation() { RelationTypeId = ReltShare.RelationTypeId.Value, CI1 = ci, CI2 = userCi };

                            // The relation is added to the matching collection on each side, and
                            // the save in the caller inserts it together with both items.
                            ci.Relation1.Add(rel);
                            userCi.Relation2.Add(rel);
                        }
                        else if (ReltShareBack != null)
                        {
                            TCIRelation rel = new TCIRelation() { RelationTypeId = ReltShareBack.RelationTypeId.Value, CI2 = ci, CI1 = userCi };

                            ci.Relation2.Add(rel);
                            userCi.Relation1.Add(rel);
                        }

                        // The user item is added and returned even when no relation share exists,
                        // and the same user item can appear in the list more than once when
                        // several assets share a user.
                        // An existing item is already tracked; adding it again would insert a copy.
                        if (Db.Entry(userCi).State == EntityState.Detached)
                            Db.TCI.Add(userCi);
                        newCis.Add(userCi);
                    }

                    // The asset item is added after its user item, so the returned list puts the
                    // user item first.
                    Db.TCI.Add(ci);
                    newCis.Add(ci);
                }
            }

            return newCis;
        }

        /// <summary>
        /// Get new cis from users in defined sync user group
        /// </summary>
        private List<TCI> GetNewCisFromUsers(TCIType type,TGroup group)
        {
            // Both type and group must be non-null: group.Id is read when the query runs, and
            // type.Flags is read below.
            List<TCI> newCis = new List<TCI>();
            foreach (TUser user in Db.TUser.Where(x => x.GroupId == group.Id).ToList())
            {
                // Users with any existing item are skipped. Unlike the computer and asset paths,
                // this one builds no related items.
                if (user.CIs.Count == 0)
                {
                    TCI ci = new TCI()
                    {
                        Type = type,
                        UserId = user.Id,
                        Name = user.Fullname,
                        Guid = "{" + Guid.NewGuid().ToString().ToUpper() + "}"

                    };

                    if (type.Flags.HasValue)
                    {
                        if (type.Flags.Value.HasFlag(CITypeFlags.AutoSynchronization))
                        {
                            ci.Flags = EnumCIFlags.AutoSynchronization;
                        }
                    }

                    Db.TCI.Add(ci);
                    newCis.Add(ci);
                }
            }

            return newCis;
        }

        /// <summary>
        /// Get new cis from computers in defines sync domain
        /// </summary>
        private List<TCI> GetNewCisFromComputers(TCISynchronisation sync)
        {
            List<TCI> newCis = new List<TCI>();
            // From here the steps match GetNewCisFromAsset, with the domain's computers in place
            // of child assets and computer shares in place of asset shares.
            foreach (TComputer c in Db.TComputer.Where(x => x.DomainId == sync.DomainId).ToList())
            {
                if (c.CIs.Count == 0)
                {
                    TCI ci = new TCI()
                    {
                        Type = sync.CiType,                     
                        ComputerId = c.Id,
                        Name = c.Name,
                        Guid = "{" + Guid.NewGuid().ToString().ToUpper() + "}",

                    };

                    if (sync.CiType.Flags.HasValue)
                    {
                        if (sync.CiType.Flags.Value.HasFlag(CITypeFlags.AutoSynchronization))
                        {
                            ci.Flags = EnumCIFlags.AutoSynchronization;
                        }
                    }

                    // Only the first computer share's user is linked, and only when the sync row
                    // names a user item type.
                    if (sync.UserCiType != null && c.ComputerShares.Count > 0)
                    {
                        TUser user = c.ComputerShares.First().User;

                        // Reuses an item of the user type for this user made earlier in this run
                        // or saved before.
                        TCI userCi = Db.TCI.Local.FirstOrDefault(x => x.UserId == user.Id && x.TypeId == sync.UserCiTypeId)
                            ?? Db.TCI.FirstOrDefault(x => x.UserId == user.Id && x.TypeId == sync.UserCiTypeId);

                        // As in the asset path, a newly built user item gets no flags.
                        if(userCi == null)
                        {
                            userCi = new TCI()
                            {
                                Type = sync.UserCiType,
                                UserId = user.Id,
                                Name = user.Fullname,
                                Guid = "{" + Guid.NewGuid().ToString().ToUpper() + "}"
                            };
                        }

                        // The direction rule is the same as in the asset path: the forward share
                        // is tried first, and with it the computer item becomes CI1.
                        TCIRelationTypeShare ReltShare = Db.TCIRelationTypeShare.FirstOrDefault(x => x.CITypeId1 == sync.CiType.Id && x.CITypeId2 == sync.UserCiTypeId);
                        TCIRelationTypeShare ReltShareBack = Db.TCIRelationTypeShare.FirstOrDefault(x => x.CITypeId2 == sync.CiType.Id && x.CITypeId1 == sync.UserCiTypeId);

                        if(ReltShare!=null)
                        {
                            TCIRelation rel = new TCIRelation() { RelationTypeId = ReltShare.RelationTypeId.Value, CI1 = ci, CI2 = userCi };

                            ci.Relation1.Add(rel);
                            userCi.Relation2.Add(rel);
                        }
                        else if(ReltShareBack!=null)
                        {
                            TCIRelation rel = new TCIRelation() { RelationTypeId = ReltShareBack.RelationTypeId.Value, CI2 = ci, CI1 = userCi };

                            ci.Relation2.Add(rel);
                            userCi.Relation1.Add(rel);
                        }

                        // The user item is added and returned even without a relation share, and
                        // may appear more than once when several computers share a user.
                        // An existing item is already tracked; adding it again would insert a copy.
                        if (Db.Entry(userCi).State == EntityState.Detached)
                            Db.TCI.Add(userCi);
                        newCis.Add(userCi);
                    }

                    // The computer item follows its user item in the returned list.
                    Db.TCI.Add(ci);
                    newCis.Add(ci);
                }
            }

            return newCis;
        }
        #endregion

        #region Help functions

        private void UpdateAttributeFromAsset(TCIAttribute att, TAttribute assetAtt)
        {
            // All four value slots are copied as they are, whichever one the attribute type uses.
            // SyncCI only calls this with an asset attribute it has found, so assetAtt is not null
            // here.
            att.String = assetAtt.String;
            att.Number = assetAtt.Number;
            att.Float = assetAtt.Float;
            att.Date = assetAtt.Date;
        }

        private void UpdateAttributeFromAddressBook(TCIAttribute att, vAddressBook address)
        {
            if (address == null)
                return;

            // Enum.Parse matches SyncColumn to a member name, case-sensitively, and also accepts a
            // numeric string as the underlying value. It throws ArgumentException for any other
            // text. Every address book field goes into String, and a member with no case leaves
            // the attribute unchanged.
            switch ((EnumAddressBookColumns)Enum.Parse(typeof(EnumAddressBookColumns), att.AttributeTypeShare.SyncColumn))
            {
                case EnumAddressBookColumns.Name:
                    att.String = address.Name;
                    break;
                case EnumAddressBookColumns.Address:
                    att.String = address.Address;
                    break;
                case EnumAddressBookColumns.State:
                    att.String = address.State;
                    break;
                case EnumAddressBookColumns.Person:
                    att.String = address.Person;
                    break;
                case EnumAddressBookColumns.Phone:
                    att.String = address.Phone;
                    break;
                case EnumAddressBookColumns.Fax:
                    att.String = address.Fax;
                    break;
                case EnumAddressBookColumns.Email:
                    att.String = address.Email;
                    break;
                case EnumAddressBookColumns.WWW:
                    att.String = address.WWW;
                    break;
                case EnumAddressBookColumns.Note:
                    att.String = address.Note;
                    break;
            }
        }

        /// <summary>
        /// Update attribute from contract
        /// </summary>
        private void UpdateAttributeFromContract(TCIAttribute att, TContract contract)
        {
            if (contract == null)
                return;

            // Parsing follows the address book helper. Date, DateStart and DateEnd go into the
            // Date slot and all other columns into String.
            switch ((EnumContractColumns)Enum.Parse(typeof(EnumContractColumns), att.AttributeTypeShare.SyncColumn))
            {
                case EnumContractColumns.Name:
                    att.String = contract.Name;
                    break;
                case EnumContractColumns.Date:
                    att.Date = contract.Date;
                    break;
                case EnumContractColumns.DateStart:
                    att.Date = contract.DateStart;
                    break;
                case EnumContractColumns.DateEnd:
                    att.Date = contract.DateEnd;
                    break;
                case EnumContractColumns.Number:
                    att.String = contract.Number;
                    break;
                case EnumContractColumns.Type:
                    att.String = contract.Type;
                    break;
                case EnumContractColumns.Category:
                    att.String = contract.Category;
                    break;
                case EnumContractColumns.Item1:
                    att.String = contract.Item1;
                    break;
                case EnumContractColumns.Item2:
                    att.String = contract.Item2;
                    break;
                case EnumContractColumns.Item3:
                    att.String = contract.Item3;
                    break;
                case EnumContractColumns.Item4:
                    att.String = contract.Item4;
                    break;
                case EnumContractColumns.Note:
                    att.String = contract.Note;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Update attribute from product
        /// </summary>
        private void UpdateAttributeFromProduct(TCIAttribute att, vProduct product)
        {
            if (product == null)
                return;

            // Every product column is text and goes into String; a parsed member with no case
            // changes nothing.
            switch ((EnumProductColumns)Enum.Parse(typeof(EnumProductColumns), att.AttributeTypeShare.SyncColumn))
            {
                case EnumProductColumns.Name:
                    att.String = product.Name;
                    break;
                case EnumProductColumns.Version:
                    att.String = product.Version;
                    break;
                case EnumProductColumns.Note:
                    att.String = product.Note;
                    break;
                case EnumProductColumns.Item1:
                    att.String = product.Item1;
                    break;
                case EnumProductColumns.Item2:
                    att.String = product.Item2;
                    break;
                case EnumProductColumns.Item3:
                    att.String = product.Item3;
                    break;
                case EnumProductColumns.Item4:
                    att.String = product.Item4;
                    break;
            }
        }

        /// <summary>
        /// Update attribute from user 
        /// </summary>
        private void UpdateAttributeFromUser(TCIAttribute att, TUser user)
        {
            if (user == null)
                return;

            // FirstName is read from user.Name and Profession from user.Proffesion. Every other
            // column maps to the property of the same name, always into String.
            switch ((EnumUserColumns)Enum.Parse(typeof(EnumUserColumns), att.AttributeTypeShare.SyncColumn))
            {
                case EnumUserColumns.Username:
                    att.String = user.Username;
                    break;
                case EnumUserColumns.Number:
                    att.String = user.Number;
                    break;
                case EnumUserColumns.FirstName:
                    att.String = user.Name;
                    break;
                case EnumUserColumns.Surname:
                    att.String = user.Surname;
                    break;
                case EnumUserColumns.Department:
                    att.String = user.Department;
                    break;
                case EnumUserColumns.Phone:
                    att.String = user.Phone;
                    break;
                case EnumUserColumns.Profession:
                    att.String = user.Proffesion;
                    break;
                case EnumUserColumns.Item1:
                    att.String = user.Item1;
                    break;
                case EnumUserColumns.Item2:
                    att.String = user.Item2;
                    break;
                case EnumUserColumns.Item3:
                    att.String = user.Item3;
                    break;
                case EnumUserColumns.Item4:
                    att.String = user.Item4;
                    break;
                case EnumUserColumns.Item5:
                    att.String = user.Item5;
                    break;
                case EnumUserColumns.Item6:
                    att.String = user.Item6;
                    break;
                case EnumUserColumns.Item7:
                    att.String = user.Item7;
                    break;
                case EnumUserColumns.Item8:
                    att.String = user.Item8;
                    break;
                case EnumUserColumns.Note:
                    att.String = user.Note;
                    break;
                case EnumUserColumns.Email:
                    att.String = user.Email;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Update attribiute value from computer source
        /// </summary>
        private void UpdateAttributeFromComputer(TCIAttribute att, TComputer computer)
        {
            if (computer == null)
                return;

            // The column picks the slot: Cores and Processors fill Number, the five date columns
            // fill Date, and the rest fill String.
            EnumComputerColumns column = (EnumComputerColumns)Enum.Parse(typeof(EnumComputerColumns), att.AttributeTypeShare.SyncColumn);
            switch (column)
            {
                case EnumComputerColumns.Name:
                    {
                        att.String = computer.Name;
                        break;
                    }
                case EnumComputerColumns.Number:
                    {
                        att.String = computer.Number;
                        break;
                    }
                case EnumComputerColumns.Ip:
                    {
                        att.String = computer.IP;
                        break;
                    }
                case EnumComputerColumns.UID:
                    {
                        att.String = computer.UId;
                        break;
                    }
                case EnumComputerColumns.Date:
                    {
                        att.Date = computer.Date;
                        break;
                    }
                case EnumComputerColumns.Model:
                    {
                        att.String = computer.Model;
                        break;
                    }
                case EnumComputerColumns.ProductNumber:
                    {
                        att.String = computer.ProductNumber;
                        break;
                    }
                case EnumComputerColumns.RevisionDate:
                    {
                        att.Date = computer.RevisionDate;
                        break;
                    }
                case EnumComputerColumns.RevisionExpirationDate:
                    {
                        att.Date = computer.RevisionExpDate;
                        break;
                    }
                case EnumComputerColumns.Cores:
                    {
                        att.Number = computer.Cores;
                        break;
                    }
                case EnumComputerColumns.Item1:
                    {
                        att.String = computer.Item1;
                        break;
                    }
                case EnumComputerColumns.Item2:
                    {
                        att.String = computer.Item2;
                        break;
                    }
                case EnumComputerColumns.Item3:
                    {
                        att.String = computer.Item3;
                        break;
                    }
                case EnumComputerColumns.Item4:
                    {
                        att.String = computer.Item4;
                        break;
                    }
                case EnumComputerColumns.ShipDate:
                    {
                        att.Date = computer.ShipDate;
                        break;
                    }
                case EnumComputerColumns.WarrantyEndDate:
                    {
                        att.Date = computer.WarrantyEndDate;
                        break;
                    }
                case EnumComputerColumns.Processors:
                    {
                        att.Number = computer.Processors;
                        break;
                    }
            }

            // Unlike the other helpers, this one marks the attribute Modified, so all its columns
            // are written on the next save. The marking happens even when the column matched no
            // case, but not when the computer is null, because that returns earlier.
            Db.Entry(att).State = EntityState.Modified;
        }
        #endregion
    }
}

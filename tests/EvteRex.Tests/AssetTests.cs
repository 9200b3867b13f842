/*
 * Tests AssetViewModel and InventoryViewModel against SQLite files filled by raw SQL. Every test
 * calls Seed, which takes a path from TestDatabase.CreateFile, runs the seed script through a
 * context opened on it and returns the path once that context is closed. A test then builds a view
 * model on a context from TestDatabase.Open and calls it. It often checks the outcome in a second
 * context on the same path, or reads with AsNoTracking, so that only what reached the file counts.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using EvteRex.ViewModels.Asset;
using EvteRex.ViewModels.CMDB;
using Xunit;

namespace EvteRex.Tests
{
    public class AssetTests
    {
        // Hotel (1) > room (2) > lamp (4, barcode X1) and device (3); attribute type ids 1-8 are Text, Text,
        // Barcode, Date, Number, Boolean, Float, File with NativeId 101-108.
        internal static string Seed(string sql, params object[] args)
        {
            // The args bind in order to the @p0, @p1 placeholders of sql, the way EF6 names
            // positional parameters; the using block closes this context before the path goes
            // back, so each test opens the file in a context of its own.
            string path = TestDatabase.CreateFile();
            using (var db = TestDatabase.Open(path))
                db.Database.ExecuteSqlCommand(sql, args);
            return path;
        }

        static string SeedAssets()
        {
            // The shares set what each asset type shows and in what label order. Type 1 shows Text
            // 2 at 1, Text 1 at 2 and the barcode at 0. Type 2 shows Date, Number, Boolean, Float
            // and File at 1 to 5, Text 1 at 6 and the barcode at 0, but not Text 2. Process type 1
            // shares Number and Boolean, and attribute 31 already has file 5.
            return Seed(@"
INSERT INTO TUser (Id, Username) VALUES (1, 'jsmith');
INSERT INTO TAssetType (Id) VALUES (1), (2);
INSERT INTO TAttributeType (Id, NativeId, ValueType) VALUES (1, 101, 2), (2, 102, 2), (3, 103, 6), (4, 104, 0), (5, 105, 1), (6, 106, 3), (7, 107, 7), (8, 108, 5);
INSERT INTO TAttributeShare (AttributeTypeId, AssetTypeId, ProcessTypeId, LabelOrder) VALUES
 (1, 1, NULL, 2), (2, 1, NULL, 1), (3, 1, NULL, 0),
 (4, 2, NULL, 1), (5, 2, NULL, 2), (6, 2, NULL, 3), (7, 2, NULL, 4), (8, 2, NULL, 5), (1, 2, NULL, 6), (3, 2, NULL, 0),
 (5, NULL, 1, NULL), (6, NULL, 1, NULL);
INSERT INTO TAssetProcessType (Id, NativeId) VALUES (1, 7);
INSERT INTO TBarcodeSettings (Id, Number) VALUES (1, 3);
INSERT INTO TAsset (Id, ParentId, AssetTypeId) VALUES (1, NULL, 1), (2, 1, 1), (3, 2, 2), (4, 2, 1);
INSERT INTO TAssetLink (Id, Asset1Id, Asset2Id) VALUES (1, 1, 2);
INSERT INTO TAttribute (Id, AssetId, RealAssetId, AttributeTypeId, String, Number, Float, Date) VALUES
 (10, 1, 1, 1, 'Hotel', NULL, NULL, NULL),
 (20, 2, 2, 1, 'Desk', NULL, NULL, NULL), (21, 2, 2, 2, 'Room B', NULL, NULL, NULL),
 (40, 4, 4, 1, 'Lamp', NULL, NULL, NULL), (41, 4, 4, 2, 'Shelf 2', NULL, NULL, NULL), (42, 4, 4, 3, 'X1', NULL, NULL, NULL),
 (30, 3, 3, 1, 'Printer', NULL, NULL, NULL), (31, 3, 3, 8, NULL, NULL, NULL, NULL), (32, 3, 3, 7, NULL, NULL, 1.5, NULL),
 (33, 3, 3, 6, NULL, 2, NULL, NULL), (34, 3, 3, 5, NULL, 42, NULL, NULL), (35, 3, 3, 4, NULL, NULL, NULL, '2020-01-02 13:45:00'),
 (36, 3, 3, 2, 'hidden', NULL, NULL, NULL), (37, 3, 3, 3, 'X2', NULL, NULL, NULL);
INSERT INTO TAttributeFile (Id, Name, AttributeId) VALUES (5, 'old.txt', 31);");
        }

        [Fact]
        public void BarcodeFindsAssetWithItsNames()
        {
            using (var db = TestDatabase.Open(SeedAssets()))
            {
                var vm = new AssetViewModel(db, null);

                // X1 is attribute 42 of the lamp, under type 3, the Barcode type.
                var lamp = vm.GetAssetByBarcode("X1");

                Assert.Equal(4, lamp.Id);
                // Asset 4 is of type 1, where 'Shelf 2' (Text 2) has label order 1 and 'Lamp'
                // (Text 1) has order 2; the barcode at order 0 is left out.
                Assert.Equal("Shelf 2 Lamp", lamp.DisplayName);
                // Display names run from the root down, joined by backslashes: Hotel, then 'Room B
                // Desk' for asset 2 (same label orders), then the lamp.
                Assert.Equal(@"Hotel\Room B Desk\Shelf 2 Lamp", lamp.HierarchicalName);
                // A new parent or a new attribute list builds the names again.
                lamp.Parent = vm.GetAssetById(1);
                Assert.Equal(@"Hotel\Shelf 2 Lamp", lamp.HierarchicalName);
                // Dropping attribute 41 ('Shelf 2') leaves 'Lamp' as the only labelled value, and
                // both names follow.
                lamp.Attributes = new ObservableCollection<TAttribute>(lamp.Attributes.Where(x => x.Id != 41));
                Assert.Equal("Lamp", lamp.DisplayName);
                Assert.Equal(@"Hotel\Lamp", lamp.HierarchicalName);
                Assert.Null(vm.GetAssetByBarcode("nope"));
                // A matching value under a type that is not a barcode type does not count.
                Assert.Null(vm.GetAssetByBarcode("hidden"));
            }
        }

        [Fact]
        public void DisplayNameJoinsLabelValuesByKindInLabelOrder()
        {
            var culture = CultureInfo.CurrentCulture;
            // The expected name holds the invariant forms of a date and a decimal ('01/02/2020
            // 13:45:00', '1.5'), so the culture is pinned; finally puts the old one back whatever
            // the outcome.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                using (var db = TestDatabase.Open(SeedAssets()))
                {
                    // Asset 3 is of type 2, so by label order its values are Date (1), Number 42
                    // (2), Boolean (3), Float 1.5 (4), File (5) and 'Printer' (6); the empty file
                    // part gives the two spaces before 'Printer'.
                    var device = new AssetViewModel(db, null).GetAssetById(3);

                    // Date, Number, Boolean (2 is true), Float, File (no text), Text; "hidden" has
                    // no share on this asset type and the barcode has label order 0.
                    Assert.Equal("01/02/2020 13:45:00 42 True 1.5  Printer", device.DisplayName);
                    // "hidden" has no label order, so it sorts before "Printer" either way round.
                    TAttribute hidden = device.Attributes.Single(x => x.Id == 36), printer = device.Attributes.Single(x => x.Id == 30);
                    // CompareTo may return any negative or positive number, so Math.Sign reduces
                    // each result to -1 or 1.
                    Assert.Equal(new[] { -1, 1 }, new[] { Math.Sign(hidden.CompareTo(printer)), Math.Sign(printer.CompareTo(hidden)) });
                }
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AssetRecordsAreReadInsertedAndUpdated()
        {
            string path = SeedAssets();
            int newId;
            using (var db = TestDatabase.Open(path))
            {
                var vm = new AssetViewModel(db, null);

                // Argument 0 returns all four assets. Assets 3 and 4 both have parent 2, yet
                // argument 2 returns only asset 3, the only asset of type 2.
                Assert.Equal(new[] { 1, 2, 3, 4 }, vm.GetAssets(0).Select(x => x.Id).OrderBy(x => x));
                Assert.Equal(3, vm.GetAssets(2).Single().Id);
                Assert.Equal(1, vm.GetAssetById(2).ParentId);
                Assert.Equal(2, vm.GetAssetTypes().Count);
                Assert.Equal(2, vm.GetAssetTypeById(2).Id);
                Assert.Equal(8, vm.GetAttributeTypes().Count);
                Assert.Equal(7, vm.GetProcessTypes().Single().NativeId);
                Assert.Equal(1, vm.GetAssetLink(1).Id);
                Assert.Null(vm.GetAssetLink(2));

                var lobby = new TAsset { AssetTypeId = 1, ParentId = 1, ASSET_LABEL = "Lobby" };
                vm.InsertAsset(lobby);
                // InsertAsset leaves the new key in lobby.Id, which the second context uses to
                // find the row.
                newId = lobby.Id;
                var device = vm.GetAssetById(3);
                device.Status = 4;
                vm.UpdateAsset(device);
            }
            // A fresh context on the same file, so the checks see what the first context saved,
            // not the objects it tracked.
            using (var db = TestDatabase.Open(path))
            {
                Assert.Equal("Lobby", db.TAsset.Single(x => x.Id == newId).ASSET_LABEL);
                Assert.Equal(4, db.TAsset.Single(x => x.Id == 3).Status);
            }
        }

        [Fact]
        public void AttributeUpdatesFindTheAttributeByNativeId()
        {
            string path = SeedAssets();
            using (var db = TestDatabase.Open(path))
            {
                var vm = new AssetViewModel(db, null);
                var device = vm.GetAssetById(3);
                var room = vm.GetAssetById(2);

                // NativeId 106 is type 6, the Boolean, held by the device as attribute 33 in
                // Number (seeded 2); true is stored as 1, and false, next, as 0.
                vm.UpdateAssetAttribute(device, 106, true);
                // Read opens its own context, so the 1 seen here was written to the file by this
                // call, before the outer context ends.
                Assert.Equal(1, Read(path, 33).Number);
                vm.UpdateAssetAttribute(device, 106, false);
                vm.UpdateAssetAttribute(device, 101, "Scanner");
                // 108 is the File type; the device's file attribute is 31, which already has file
                // row 5.
                vm.UpdateAssetAttribute(device, 108, new byte[] { 1, 2 }, "scan.pdf");
                // The room has no file attribute: nothing is added.
                vm.UpdateAssetAttribute(room, 108, new byte[] { 3 }, "none.pdf");
            }
            Assert.Equal(0, Read(path, 33).Number);
            Assert.Equal("Scanner", Read(path, 30).String);
            using (var db = TestDatabase.Open(path))
            {
                // Single over every row but 5 proves exactly one file row was added, id 6 on
                // attribute 31, so the room's call added none.
                var file = db.TAttributeFile.Single(x => x.Id != 5);
                Assert.Equal(6, file.Id);
                Assert.Equal("scan.pdf", file.Name);
                Assert.Equal(31, file.AttributeId);
                Assert.Equal(new byte[] { 1, 2 }, file.Data);
            }
        }

        static TAttribute Read(string path, int attributeId)
        {
            using (var db = TestDatabase.Open(path))
                return db.TAttribute.AsNoTracking().Single(x => x.Id == attributeId);
        }

        [Fact]
        public void CreateAssetProcessStoresProcessAndItsAttributes()
        {
            string path = SeedAssets();
            using (var db = TestDatabase.Open(path))
            {
                var vm = new AssetViewModel(db, null);
                var device = vm.GetAssetById(3);

                // No process type has NativeId 9 (only 7 exists), so nothing is stored.
                vm.CreateAssetProcess(device, 9, 1);
                Assert.Equal(0, db.TAssetProcess.Count());
                vm.CreateAssetProcess(device, 7, 1);
                // The last argument lands in UserId: 1 is kept, 0 is stored as null.
                vm.CreateAssetProcess(device, 7, 0);
            }
            using (var db = TestDatabase.Open(path))
            {
                var processes = db.TAssetProcess.OrderBy(x => x.Id).ToList();
                Assert.Equal(2, processes.Count);
                Assert.All(processes, p => Assert.Equal(new int?[] { 3, 1 }, new[] { p.AssetId, p.ProcessTypeId }));
                Assert.Equal(1, processes[0].UserId);
                Assert.Null(processes[1].UserId);
                int id = processes[0].Id;
                // The first process gets one attribute per share of process type 1, types 5 and 6,
                // each on asset 3.
                var attributes = db.TAttribute.Where(x => x.RealProcessId == id).OrderBy(x => x.AttributeTypeId).ToList();
                Assert.Equal(new int?[] { 5, 6 }, attributes.Select(x => x.AttributeTypeId));
                Assert.All(attributes, a => Assert.Equal(3, a.AssetId));
            }
        }
    }

    public class InventoryTests
    {
        // Inventories: 1 flagged, two days old; 2 unflagged, today; 3 flagged, today.
        static string SeedInventories()
        {
            // @p0 is midnight two days before today and @p1 is midnight today. Items 100 and 101
            // belong to inventory 1, and item 102 belongs to inventory 3, with no note or user.
            return AssetTests.Seed(@"
INSERT INTO TUser (Id, Username) VALUES (1, 'jsmith'), (2, 'mdoe');
INSERT INTO TAssetType (Id) VALUES (1);
INSERT INTO TAsset (Id, ParentId, AssetTypeId) VALUES (1, NULL, 1), (2, NULL, 1);
INSERT INTO TAttribute (Id, AssetId, RealAssetId, AttributeTypeId, String) VALUES (1, 2, 2, 1, 'A');
INSERT INTO TAssetInventory (Id, Flags, CreateDate) VALUES (1, 1, @p0), (2, 0, @p1), (3, 1, @p1);
INSERT INTO TAssetInventoryItem (AssetProcessId, InventoryId, AssetId, Status, Note, UserId) VALUES
 (100, 1, 1, 0, 'old', 1), (101, 1, 2, 0, 'old', 1), (102, 3, 2, 0, NULL, NULL);",
                DateTime.Today.AddDays(-2), DateTime.Today);
        }

        [Fact]
        public void InventoriesAreReadWithTheirItems()
        {
            string path = SeedInventories();
            TAssetInventory inventory, withItems;
            using (var db = TestDatabase.Open(path))
            {
                var vm = new InventoryViewModel(db, null);
                inventory = vm.GetInventories(5).Single(x => x.Id == 1);
                Assert.Equal(1, vm.GetInventory(3).Flags);
                Assert.Equal(3, vm.GetAllInventoryItems().Count);
                // 102 is an AssetProcessId (inventory ids run 1 to 3); that item is on asset 2.
                Assert.Equal(2, vm.GetInventoryItems(102).Single().AssetId);
            }
            using (var db = TestDatabase.Open(path))
                withItems = new InventoryViewModel(db, null).GetInventoryWithItems(1);
            // Read after the context is gone: everything must have been loaded by the query.
            Assert.Equal(new[] { 100, 101 }, inventory.Items.Select(x => x.AssetProcessId).OrderBy(x => x));
            // Inventory 1 holds items on assets 1 and 2, both of asset type 1, so their Asset and
            // AssetType must have come with the query.
            Assert.Equal(new[] { 1, 1 }, withItems.Items.Select(x => x.Asset.AssetType.Id));
        }

        [Fact]
        public void InventoriesAreFlaggedOnesWithinTheDays()
        {
            using (var db = TestDatabase.Open(SeedInventories()))
            {
                var vm = new InventoryViewModel(db, null);

                Assert.Empty(vm.GetInventories(0));
                // With 0 days even today's flagged inventory 3 is out. With 2 days inventory 1,
                // created two days ago, is still out, and inventory 2 is never in because it is
                // not flagged. With 3 days inventory 1 is in.
                Assert.Equal(new[] { 3 }, vm.GetInventories(2).Select(x => x.Id));
                Assert.Equal(new[] { 1, 3 }, vm.GetInventories(3).Select(x => x.Id).OrderBy(x => x));
            }
        }

        [Fact]
        public void InventoryResultsAreSaved()
        {
            string path = SeedInventories();
            var date = new DateTime(2024, 5, 6, 7, 8, 9);
            using (var db = TestDatabase.Open(path))
            {
                var vm = new InventoryViewModel(db, null);
                vm.UpdateInventoryItem(new TAssetInventoryItem { AssetProcessId = 101, InventoryId = 1, AssetId = 2, Status = 2, Note = "seen" });
                // Only key, status, date, note and user are given: AssetId and InventoryId stay 0
                // in this object, yet the row keeps 1 and 1.
                vm.UpdateInventoryItemDirect(new TAssetInventoryItem { AssetProcessId = 100, Status = 3, Date = date, Note = "moved", UserId = 2 });
                vm.UpdateAssetParent(2, 1);
                vm.UpdateAssetFilterValue(2, 1, "B");
                vm.SaveContext();

                Assert.True(vm.SaveInventory(new TAssetInventory { Id = 3, Flags = 0, CreateDate = date }));
                // No such row: the update fails.
                Assert.False(vm.SaveInventory(new TAssetInventory { Id = 99, Flags = 1 }));
            }
            using (var db = TestDatabase.Open(path))
            {
                var seen = db.TAssetInventoryItem.Single(x => x.AssetProcessId == 101);
                Assert.Equal(2, seen.Status);
                Assert.Equal("seen", seen.Note);
                var moved = db.TAssetInventoryItem.Single(x => x.AssetProcessId == 100);
                // Item 100 gets the given status, date, note and user 2, while AssetId and
                // InventoryId stay as seeded; Assert.Equal compares each boxed element with
                // Equals.
                Assert.Equal(new object[] { 3, date, "moved", 2, 1, 1 }, new object[] { moved.Status, moved.Date, moved.Note, moved.UserId, moved.AssetId, moved.InventoryId });
                Assert.Equal(1, db.TAsset.Single(x => x.Id == 2).ParentId);
                Assert.Equal("B", db.TAttribute.Single(x => x.Id == 1).String);
                Assert.Equal(0, db.TAssetInventory.Single(x => x.Id == 3).Flags);
            }
        }

        [Fact]
        public void DirectUpdateKeepsNoteAndUserWhenNoneGiven()
        {
            string path = SeedInventories();
            using (var db = TestDatabase.Open(path))
            {
                var vm = new InventoryViewModel(db, null);
                vm.UpdateInventoryItemDirect(new TAssetInventoryItem { AssetProcessId = 100, Status = 5, Note = "", UserId = null });
                vm.UpdateInventoryItemDirect(new TAssetInventoryItem { AssetProcessId = 101, Status = 5, Note = null, UserId = 0 });
                vm.SaveContext();
            }
            using (var db = TestDatabase.Open(path))
            {
                var items = db.TAssetInventoryItem.Where(x => x.InventoryId == 1).ToList();
                // Both rows get status 5, while note 'old' and user 1 stay from the seed: an empty
                // or null note and a null or 0 user leave the stored ones.
                Assert.All(items, x => Assert.Equal(new object[] { 5, "old", 1 }, new object[] { x.Status, x.Note, x.UserId }));
            }
        }
    }
}

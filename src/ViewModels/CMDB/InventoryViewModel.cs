/*
 * Queries inventories and their items and stages updates to items, asset parents and filter
 * attributes on the shared SelriRo context. Apart from SaveInventory, the update methods only mark
 * changes as tracked; nothing reaches the database until SaveContext or SaveInventory calls
 * SaveChanges, so a caller can batch several updates into one save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

namespace EvteRex.ViewModels.CMDB
{
    public class InventoryViewModel
    {
        public SelriRo Db { get; set; }


        public InventoryViewModel(SelriRo db, Func<string, string> loggeer)
        {
            Db = db;
        }

        public List<EvteRex.TAssetInventory> GetInventories(int days)
        {
            return Db.TAssetInventory
        .Include(x => x.Items)
        .Where(x => x.Flags != 0 && System.Data.Entity.DbFunctions.DiffDays(x.CreateDate, DateTime.Now) < days)
        .ToList();
        }

        public EvteRex.TAssetInventory GetInventory(int id)
        {
            return Db.TAssetInventory.FirstOrDefault(x => x.Id == id);
        }
        public EvteRex.TAssetInventory GetInventoryWithItems(int id)
        {
            return Db.TAssetInventory
                .Include(x => x.Items)
                .Include(x => x.Items.Select(y => y.Asset))
                .Include(x => x.Items.Select(y => y.Asset.AssetType))
                .FirstOrDefault(x => x.Id == id);
        }

        public List<TAssetInventoryItem> GetAllInventoryItems()
        {
            return Db.TAssetInventoryItem.ToList();
        }
        public List<TAssetInventoryItem> GetInventoryItems(int processId)
        {
            return Db.TAssetInventoryItem.Where(x => x.AssetProcessId == processId).ToList();
        }

        public void SaveContext()
        {
            Db.SaveChanges();
        }

        public bool SaveInventory(TAssetInventory dbInventory, bool validateOnSave = true)
        {
            try
            {

                Db.Entry(dbInventory).State =
  System.Data.Entity.EntityState.Modified;
                // Passing false turns off entity validation on the context before saving.
                if (!validateOnSave)
                {
                    Db.Configuration.ValidateOnSaveEnabled = false;
                }
                Db.SaveChanges();

                // Returns true after a successful save and false when any exception is thrown,
                // with the exception dropped.
                return true;
            }
            catch (Exception ex)
            {

            }

            return false;

        }

        public void UpdateInventoryItem(TAssetInventoryItem foundItem)
        {
            Db.Entry(foundItem).State =
  System.Data.Entity.EntityState.Modified;
        }


        public void UpdateInventoryItemDirect(TAssetInventoryItem foundItem)
        {
            // Attaches a new item carrying only AssetProcessId and flags single properties as
            // modified, so the update writes just those columns without loading the row first.
            TAssetInventoryItem inventoryItem = Db.TAssetInventoryItem.Attach(
                new TAssetInventoryItem
                {
                    AssetProcessId = foundItem.AssetProcessId
                });

            inventoryItem.Status = foundItem.Status;
            Db.Entry(inventoryItem).Property(ee => ee.Status).IsModified = true;

            inventoryItem.Date = foundItem.Date;
            Db.Entry(inventoryItem).Property(ee => ee.Date).IsModified = true;

            // An empty note and a missing or non-positive user id are left out, keeping whatever
            // the row already holds.
            if (!string.IsNullOrEmpty(foundItem.Note))
            {
                inventoryItem.Note = foundItem.Note;
                Db.Entry(inventoryItem).Property(ee => ee.Note).IsModified = true;
            }

            if (foundItem.UserId != null && foundItem.UserId > 0)
            {
                inventoryItem.UserId = foundItem.UserId;
                Db.Entry(inventoryItem).Property(ee => ee.UserId).IsModified = true;
            }
        }






        public void UpdateAssetParent(int assetId, int parentAssetId)
        {
            EvteRex.TAsset assetDb = Db.TAsset.FirstOrDefault(x => x.Id == assetId);
            assetDb.ParentId = parentAssetId;
            Db.Entry(assetDb).State =
  System.Data.Entity.EntityState.Modified;

        }
        public void UpdateAssetFilterValue(int assetId, int filterAttributeTypeId, string filterAttributeValue)
        {
            // Only the first attribute of that type on the asset is changed; when there is none,
            // nothing happens.
            TAttribute attribute = Db.TAttribute.FirstOrDefault(x => x.AssetId == assetId && x.AttributeTypeId == filterAttributeTypeId);

            if (attribute == null)
            {
                return;
            }

            attribute.String = filterAttributeValue;
            Db.Entry(attribute).State =
  System.Data.Entity.EntityState.Modified;


        }
    }
}

/*
 * Reads and writes assets, asset types, attributes, attached files and processes through the one
 * SelriRo context passed in, calling SaveChanges inside each write method so every change is
 * committed as soon as it is made. Attributes are found either by barcode text or by the NativeId
 * of their attribute type, and a missing attribute makes the update methods return without doing
 * anything. CreateAssetProcess stores a process first, then adds one empty attribute per attribute
 * share of the process type, linked back to that process.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvteRex.ViewModels.Asset
{
    public class AssetViewModel
    {
        public SelriRo Db { get; set; }


        public AssetViewModel(SelriRo db, Func<string, string> loggeer)
        {
            Db = db;
        }

        public EvteRex.TAsset GetAssetByBarcode(string sBarcode)
        {
            // A barcode matches an attribute whose String equals it and whose attribute type id is
            // listed as a Number in TBarcodeSettings; the owning asset is loaded with it, and null
            // is returned when nothing matches.
            var attribute = Db.TAttribute.Include("Asset").FirstOrDefault(x => x.String == sBarcode && Db.TBarcodeSettings.Any(y => y.Number == x.AttributeTypeId));

            if (attribute != null)
            {
                return attribute.Asset;

            }
            return null;

        }


        public EvteRex.TAsset GetAssetById(int assetId)
        {
            return Db.TAsset.FirstOrDefault(x => x.Id == assetId);
        }

        public void UpdateAsset(EvteRex.TAsset a)
        {
            // Marking the whole entity Modified makes SaveChanges write every mapped column, so a
            // detached asset can be saved without being reloaded.
            Db.Entry(a).State =
  System.Data.Entity.EntityState.Modified;

            Db.SaveChanges();
        }

        public List<TAsset> GetAssets(int assetTypeId)
        {
            // An assetTypeId of 0 means no filter and returns every asset.
            if (assetTypeId == 0)
            {
                return Db.TAsset.ToList();
            }
            else
            {
                return Db.TAsset.Where(x => x.AssetTypeId == assetTypeId).ToList();
            }

        }
        public List<TAssetType> GetAssetTypes()
        {
            return Db.TAssetType.ToList();
        }

        public TAssetType GetAssetTypeById(int id)
        {
            return Db.TAssetType.FirstOrDefault(x => x.Id == id);
        }



        public void UpdateAssetAttribute(TAsset asset, int nativeId, bool value)
        {
            TAttribute attribute = asset.Attributes.FirstOrDefault(x => x.AttributeType.NativeId == nativeId);

            if (attribute == null)
            {
                return;
            }

            // The flag is stored in the numeric field as 1 for true and 0 for false.
            attribute.Number = value ? 1 : 0;
            Db.Entry(attribute).State =
  System.Data.Entity.EntityState.Modified;

            Db.SaveChanges();
        }

        public List<TAssetProcessType> GetProcessTypes()
        {
            return Db.TAssetProcessType.ToList();
        }

        public void UpdateAssetAttribute(TAsset asset, int nativeId, string value)
        {
            TAttribute attribute = asset.Attributes.FirstOrDefault(x => x.AttributeType.NativeId == nativeId);

            if (attribute == null)
            {
                return;
            }

            attribute.String = value;
            Db.Entry(attribute).State =
  System.Data.Entity.EntityState.Modified;

            Db.SaveChanges();
        }



        public void UpdateAssetAttribute(TAsset asset, int nativeId, byte[] value, string name)
        {
            TAttribute attribute = asset.Attributes.FirstOrDefault(x => x.AttributeType.NativeId == nativeId);

            if (attribute == null)
            {
                return;
            }

            // A file row is added for the attribute; the attribute itself is not changed. Its id
            // is the highest existing file id plus one, so with files up to 41 it gets 42, and
            // with no files it gets 1.
            TAttributeFile file = new TAttributeFile
            {
                Id = (Db.TAttributeFile.Max(x => (int?)x.Id) ?? 0) + 1,
                Name = name,
                Data = value,
                Date = DateTime.Now,
                AttributeId = attribute.Id
            };

            Db.TAttributeFile.Add(file);


            Db.SaveChanges();
        }

        public EvteRex.TAssetLink GetAssetLink(int id)
        {
            return Db.TAssetLink.FirstOrDefault(x => x.Id == id);
        }

        public List<TAttributeType> GetAttributeTypes()
        {
            return Db.TAttributeType.ToList();
        }

        public void CreateAssetProcess(EvteRex.TAsset asset, int nativeId, int userId)
        {
            TAssetProcessType type = Db.TAssetProcessType.FirstOrDefault(x => x.NativeId == nativeId);

            if (type == null)
            {
                return;
            }

            EvteRex.TAssetProcess process = new EvteRex.TAssetProcess
            {
                ProcessTypeId = type.Id,
                Date = DateTime.Now,
                AssetId = asset.Id

            };

            // A userId of zero or less leaves the process without a user.
            if (userId > 0)
            {
                process.UserId = userId;

            }

            Db.TAssetProcess.Add(process);


            // This first save gives the process its database id, which the attributes added below
            // need for RealProcessId.
            Db.SaveChanges();

            foreach (TAttributeShare share in type.AttributeShares)
            {
                EvteRex.TAttribute attribute = new EvteRex.TAttribute
                {
                    AttributeTypeId = share.AttributeTypeId,
                    AssetId = asset.Id,
                    RealProcessId = process.Id

                };
                Db.TAttribute.Add(attribute);
            }
            Db.SaveChanges();
        }

        public void InsertAsset(EvteRex.TAsset a)
        {
            Db.TAsset.Add(a);


            Db.SaveChanges();
        }

        public void SaveChanges()
        {
            Db.SaveChanges();
        }
    }
}

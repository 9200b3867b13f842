/*
 * Reads CI types, attribute types, relation types and CIs from the SelriRo context passed in by
 * the caller, either as whole tables or filtered by id or type id. The returned entities stay
 * tracked by that context, so edits callers make to them are written by SaveChanges.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

namespace EvteRex.ViewModels.CMDB {
    public class CMDBViewModel {
        public SelriRo Db { get; set; }

        public CMDBViewModel(SelriRo db, System.Func<string, string> loggeer) {
            Db = db;
        }

        public List<TCIType> GetCiTypes() {
            return Db.TCIType.ToList();
        }

        public List<TCIAttributeType> GetAttributeTypes() {
            return Db.TCIAttributeType.ToList();
        }

        public List<TCIRelationType> GetRelationTypes() {
            return Db.TCIRelationType.ToList();
        }

        public TCIType GetCiTypeById(int ciTypeId) {
            return Db.TCIType.FirstOrDefault(x => x.Id == ciTypeId);
        }

        public List<TCI> GetCis(int ciTypeId) {
            return Db.TCI.Where(x => x.TypeId == ciTypeId).ToList();
        }

        public TCI GetCiById(int id) {
            return Db.TCI.FirstOrDefault(x => x.Id == id);
        }

        public void SaveChanges() {
            Db.SaveChanges();
        }
    }
}

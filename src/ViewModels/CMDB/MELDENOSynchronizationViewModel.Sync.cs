namespace EvteRex.ViewModels.CMDB
{
    using System;
    using System.Collections.Generic;
    using System.Data.OleDb;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// MELDENO ViewModel: applying the source rows to configuration items
    /// </summary>
    public partial class MELDENOSynchronizationViewModel
    {
        /// <summary>
        /// Every row stands for one item of type ciTypeId, found again by the row's Where text.
        /// Missing items are created, then each gets the attributes its type calls for, its Name
        /// and the value of every attribute whose type id maps to a property of T.
        /// </summary>
        private void SyncObjects<T>(string select, Func<OleDbDataReader, T> load, int ciTypeId) where T : BaseClass
        {
            TCIType type = this.Db.TCIType.First(x => x.Id == ciTypeId);
            SynchronizationViewModel synchronization = new SynchronizationViewModel(this.Db);

            // Where texts repeat across tables ("Id = 1"), so the type is part of the match. Rows
            // with different keys but one Where text (SAP_Employee at two times of one day) share
            // one item, and the later row's values win.
            Dictionary<string, TCI> cis = new Dictionary<string, TCI>();
            foreach (TCI ci in this.Db.TCI.Where(x => x.TypeId == ciTypeId && x.Where != null))
            {
                if (!cis.ContainsKey(ci.Where))
                {
                    cis.Add(ci.Where, ci);
                }
            }

            List<T> objects = this.LoadObjects(select, load).Values.ToList();
            foreach (T obj in objects.Where(x => !cis.ContainsKey(x.Where)))
            {
                TCI ci = new TCI()
                {
                    Type = type,
                    Name = obj.Name,
                    Where = obj.Where,
                    Guid = "{" + Guid.NewGuid().ToString().ToUpper() + "}",
                };

                if (type.Flags.HasValue && type.Flags.Value.HasFlag(CITypeFlags.AutoSynchronization))
                {
                    ci.Flags = EnumCIFlags.AutoSynchronization;
                }

                this.Db.TCI.Add(ci);
                cis.Add(ci.Where, ci);
            }

            // GenerateMissingAttributes marks the item Modified, which would turn an insert into
            // an update of a row that does not exist yet, so new items are saved first.
            this.Db.SaveChanges();

            foreach (T obj in objects)
            {
                TCI ci = cis[obj.Where];
                synchronization.GenerateMissingAttributes(ci);
                ci.Name = obj.Name;
                foreach (TCIAttribute att in ci.Attributes.Where(x => x.AttributeTypeId.HasValue))
                {
                    PropertyInfo pi = GetProperty<T>(att.AttributeTypeId.Value);
                    if (pi != null)
                    {
                        SetValue(att, pi.PropertyType, pi.GetValue(obj));
                    }
                }
            }

            this.Db.SaveChanges();
        }

        /// <summary>
        /// The property's type picks the slot: bool and int go to Number (true is 1), double to
        /// Float, DateTime and DateTime? to Date and everything else to String.
        /// </summary>
        private static void SetValue(TCIAttribute att, Type type, object value)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(bool))
            {
                att.Number = (bool)value ? 1 : 0;
            }
            else if (type == typeof(int))
            {
                att.Number = (int)value;
            }
            else if (type == typeof(double))
            {
                att.Float = (double)value;
            }
            else if (type == typeof(DateTime))
            {
                att.Date = (DateTime?)value;
            }
            else
            {
                att.String = Convert.ToString(value);
            }
        }
    }
}

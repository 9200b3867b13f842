/*
 * Holds a contract with dates, name, number, supplier id, two prices, two costs, free-text type
 * and category, four generic item strings, note, status and flags, plus a collection of TCI
 * objects.
 */
using System;
using System.Collections.ObjectModel;

namespace EvteRex
{
    public class TContract
    {
        public TContract()
        {
            // The TCI collection is the only navigation property, and it starts empty.
            CI = new ObservableCollection<TCI>();
        }
        public int Id { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public Nullable<System.DateTime> DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public Nullable<int> SupplierId { get; set; }
        /// <summary>
        /// Prices and costs are nullable doubles, so an absent amount is null rather than 0.
        /// </summary>
        public Nullable<double> Price1 { get; set; }
        public Nullable<double> Price2 { get; set; }
        public Nullable<double> Cost1 { get; set; }
        public Nullable<double> Cost2 { get; set; }
        public string Type { get; set; }
        public string Category { get; set; }
        public string Item1 { get; set; }
        public string Item2 { get; set; }
        public string Item3 { get; set; }
        public string Item4 { get; set; }
        public string Note { get; set; }
        public Nullable<int> Status { get; set; }
        public Nullable<int> Flags { get; set; }
        public Nullable<int> CONTRACT_REAL_ADDRESSBOOK_ID { get; set; }
        public Nullable<int> CONTRACT_REAL_USERADDRESSBOOK_ID { get; set; }
    
        public virtual ObservableCollection<TCI> CI { get; set; }
    }

}

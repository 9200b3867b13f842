/*
 * Holds a computer record: identifying strings such as name, number, IP and several unique ids,
 * plus optional status values, counts, a price and a group of nullable dates. Single references
 * point to a TComputerType, a TCustomItem and a TDomain. Collections hold related TCI and
 * TComputerShare objects. Almost every value-type property is nullable, so an unset field reads as
 * null rather than zero.
 */
using System;
using System.Collections.ObjectModel;

namespace EvteRex
{
    public class TComputer
    {
        public TComputer()
        {
            // Both collections start empty, while the TComputerType, TCustomItem and TDomain
            // references stay null until set.
            CIs = new ObservableCollection<TCI>();
            ComputerShares = new ObservableCollection<TComputerShare>();
        }

        /// <summary>
        /// Id is a plain int and is 0 on a new instance until assigned.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
        public Nullable<int> DomainId { get; set; }
        public string Number { get; set; }
        public string IP { get; set; }
        public string Item1 { get; set; }
        public string Item2 { get; set; }
        public Nullable<int> Status { get; set; }
        public Nullable<int> Auditing { get; set; }
        public string UId { get; set; }
        public Nullable<int> UIdType { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public string Model { get; set; }
        public string ProductNumber { get; set; }
        public string Note { get; set; }
        public Nullable<int> ScanningType { get; set; }
        public Nullable<int> IpStatic { get; set; }
        public Nullable<int> DoNotMove { get; set; }
        public Nullable<int> PlatformGroup { get; set; }
        public Nullable<int> Processors { get; set; }
        public Nullable<int> Type { get; set; }
        public string Item3 { get; set; }
        public string Item4 { get; set; }
        public string AdUId { get; set; }
        public string SmsUId { get; set; }
        /// <summary>
        /// Price is a nullable double, so amounts are kept in binary floating point and are null
        /// when absent.
        /// </summary>
        public Nullable<double> Price { get; set; }
        public Nullable<System.DateTime> RevisionDate { get; set; }
        public Nullable<System.DateTime> RevisionExpDate { get; set; }
        public Nullable<int> Cores { get; set; }
        public Nullable<int> Flags { get; set; }
        public Nullable<System.DateTime> ShipDate { get; set; }
        public Nullable<System.DateTime> WarrantyEndDate { get; set; }
        public Nullable<int> CustomItemId { get; set; }
        public Nullable<int> TypeId { get; set; }
        public Nullable<int> ContainerCId { get; set; }
        public string COMPUTER_ITEM5 { get; set; }
        public string COMPUTER_ITEM6 { get; set; }
        public string COMPUTER_ITEM7 { get; set; }
        public string COMPUTER_ITEM8 { get; set; }
    
        public virtual TComputerType TComputerType { get; set; }
        public virtual TCustomItem TCustomItem { get; set; }
        public virtual ObservableCollection<TCI> CIs { get; set; }
        public virtual ObservableCollection<TComputerShare> ComputerShares { get; set; }
        public virtual TDomain TDomain { get; set; }
    }

}

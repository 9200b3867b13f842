/*
 * Defines an observable attribute value for an asset. The value is held in one of several typed
 * fields (Date, Number, String, Float), alongside links to its asset, attribute type, process and
 * files. Setters raise PropertyChanged through OnPropertyChanged only when the stored value
 * actually changes. CompareTo supplies the order TAsset uses when joining attribute values into
 * its display name. It looks up the label order that the attribute's type carries for the owning
 * asset's type.
 */
namespace EvteRex
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// CompareTo reads AttributeType.AttributeShares and Asset.AssetTypeId on both sides without
    /// checks. Both attributes therefore need AttributeType and Asset set before they are sorted.
    /// </summary>
    public class TAttribute : IComparable<TAttribute>, INotifyPropertyChanged
    {
        #region Sort
        public int CompareTo(TAttribute other)
        {
            // Takes the first share on this attribute's type that belongs to the owning asset's
            // type and has a label order. Shares for other asset types are ignored, so the same
            // attribute type can sort differently under different asset types.
            var att1 = AttributeType.AttributeShares.FirstOrDefault(y => y.AssetTypeId == Asset.AssetTypeId && y.LabelOrder != null);
            var att2 = other.AttributeType.AttributeShares.FirstOrDefault(y => y.AssetTypeId == other.Asset.AssetTypeId && y.LabelOrder != null);
            // An attribute without a label order sorts before one with an order and equal to
            // another without.
            if (att1 == null)
                return att2 == null ? 0 : -1;

            // From here att1 has an order. The other order is passed to int.CompareTo as a boxed
            // object. When att2 is missing it boxes to null, which int.CompareTo treats as smaller
            // and returns 1. Example: orders 1 vs 3 give -1, 3 vs 3 give 0, and 3 vs no share give
            // 1.
            var att1Value = att1.LabelOrder.Value;

            return att1Value.CompareTo(att2?.LabelOrder);
        }
        #endregion


        /// <summary>
        /// Files starts as an empty collection, not null.
        /// </summary>
        public TAttribute()
        {
            this.Files = new ObservableCollection<TAttributeFile>();
        }

        private int Id_Value;
        public int Id
        {
            get
            {
                return Id_Value;
            }
            set
            {
                // Same early return as every setter here: an unchanged value raises no
                // PropertyChanged.
                if (this.Id_Value == value)
                    return;

                this.Id_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.Id);
            }
        }



        private Nullable<int> AssetId_Value;
        public Nullable<int> AssetId
        {
            get
            {
                return AssetId_Value;
            }
            set
            {
                if (this.AssetId_Value == value)
                    return;

                this.AssetId_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.AssetId);
            }
        }



        private Nullable<int> AttributeTypeId_Value;
        public Nullable<int> AttributeTypeId
        {
            get
            {
                return AttributeTypeId_Value;
            }
            set
            {
                if (this.AttributeTypeId_Value == value)
                    return;

                this.AttributeTypeId_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.AttributeTypeId);
            }
        }



        private Nullable<System.DateTime> Date_Value;
        public Nullable<System.DateTime> Date
        {
            get
            {
                return Date_Value;
            }
            set
            {
                if (this.Date_Value == value)
                    return;

                this.Date_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.Date);
            }
        }



        /// <summary>
        /// Also holds Boolean values. TAsset turns this into False for null or 0 and True for any
        /// other number.
        /// </summary>
        private Nullable<int> Number_Value;
        public Nullable<int> Number
        {
            get
            {
                return Number_Value;
            }
            set
            {
                if (this.Number_Value == value)
                    return;

                this.Number_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.Number);
            }
        }



        private string String_Value;
        public string String
        {
            get
            {
                return String_Value;
            }
            set
            {
                // String == compares contents, so an equal string held in a different instance
                // raises no event.
                if (this.String_Value == value)
                    return;

                this.String_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.String);
            }
        }



        private Nullable<double> Float_Value;
        public Nullable<double> Float
        {
            get
            {
                return Float_Value;
            }
            set
            {
                // Nullable.Equals uses double.Equals, which treats two NaN values as equal.
                // Reassigning NaN therefore raises no event. With ==, NaN == NaN is false, so
                // every NaN assignment would raise one.
                if (Nullable.Equals(this.Float_Value, value))
                    return;

                this.Float_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.Float);
            }
        }



        private Nullable<int> RealAssetId_Value;
        public Nullable<int> RealAssetId
        {
            get
            {
                return RealAssetId_Value;
            }
            set
            {
                if (this.RealAssetId_Value == value)
                    return;

                this.RealAssetId_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.RealAssetId);
            }
        }



        private Nullable<int> RealProcessId_Value;
        public Nullable<int> RealProcessId
        {
            get
            {
                return RealProcessId_Value;
            }
            set
            {
                if (this.RealProcessId_Value == value)
                    return;

                this.RealProcessId_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.RealProcessId);
            }
        }



        /// <summary>
        /// The ValueType of this type decides which typed field TAsset reads when it builds the
        /// display name.
        /// </summary>
        private TAttributeType AttributeType_Value;
        public virtual TAttributeType AttributeType
        {
            get
            {
                return AttributeType_Value;
            }
            set
            {
                if (this.AttributeType_Value == value)
                    return;

                this.AttributeType_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.AttributeType);
            }
        }



        private TAsset Asset_Value;
        public virtual TAsset Asset
        {
            get
            {
                return Asset_Value;
            }
            set
            {
                // Reference comparison. Only this side is updated: the asset's Attributes
                // collection and AssetId stay as they are, and the asset's cached names are not
                // cleared.
                if (this.Asset_Value == value)
                    return;

                this.Asset_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.Asset);
            }
        }



        private TAssetProcess AssetProcess_Value;
        public virtual TAssetProcess AssetProcess
        {
            get
            {
                return AssetProcess_Value;
            }
            set
            {
                if (this.AssetProcess_Value == value)
                    return;

                this.AssetProcess_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.AssetProcess);
            }
        }



        private ObservableCollection<TAttributeFile> Files_Value;
        public virtual ObservableCollection<TAttributeFile> Files
        {
            get
            {
                return Files_Value;
            }
            set
            {
                if (this.Files_Value == value)
                    return;

                this.Files_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.Files);
            }
        }


        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Raise the PropertyChanged Event for a given property
        /// </summary>
        /// <param name="eventArgs"></param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Does nothing when no handler is attached. Handlers run synchronously, before the
            // setter returns.
            if (PropertyChanged != null)
                PropertyChanged(this, eventArgs);
        }
    }
}

/*
 * Defines an asset node that holds its scalar fields, its parent and child links and several
 * related collections, and raises PropertyChanged through OnPropertyChanged whenever a setter
 * stores a different value. Two read-only names are built lazily and cached in private fields.
 * DisplayName joins the text of the attributes whose type is shared with a positive label order,
 * sorted by TAttribute.CompareTo. HierarchicalName puts the parent's path in front of that name.
 * The Parent and Attributes setters clear these caches and announce the names, so the next read
 * rebuilds them from the new values.
 */
namespace EvteRex
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;

    /// <summary>
    /// Observable asset entity. Each setter compares the incoming value with the stored one and
    /// returns early when they are equal, so PropertyChanged fires only on a real change. For
    /// collection properties this means reassigning the same instance raises nothing.
    /// </summary>
    [DebuggerDisplay("Id = {Id}, AttributesCount = {Attributes.Count}")]
    public class TAsset : INotifyPropertyChanged
    {
        /// <summary>
        /// Cache for DisplayName. Null or empty means not yet built, so an asset whose computed
        /// name is empty rebuilds it on every read instead of reusing it.
        /// </summary>
        [JsonIgnore]
        private string displayName;

        /// <summary>
        /// Calculated field that returns the name of the asset.
        /// </summary>
        [JsonIgnore]
        public string DisplayName
        {
            get
            {
                // Built once on first read and reused until the Attributes setter resets the cache
                // to null.
                if (string.IsNullOrEmpty(displayName))
                    displayName = LoadDisplayName();

                return displayName;
            }
        }

        /// <summary>
        /// Cache for HierarchicalName. Both the Parent and Attributes setters reset it to null.
        /// </summary>
        [JsonIgnore]
        private string hierarchicalName;

        /// <summary>
        /// Calculated field that returns the hierarchical name of the asset.
        /// </summary>
        [JsonIgnore]
        public string HierarchicalName
        {
            get
            {
                // Built on first read. The parent's part comes through the parent's own
                // HierarchicalName getter, so the walk up the tree stops at the first ancestor
                // that already has a cached path.
                if (string.IsNullOrEmpty(hierarchicalName))
                    hierarchicalName = LoadHierarchicalName();

                return hierarchicalName;
            }
        }

        /// <summary>
        /// Returns the hierarchical name of the asset, eg "hotel\room B\desk"
        /// </summary>
        /// <returns></returns>
        private string LoadHierarchicalName()
        {
            // Recurses up the Parent chain. Each level adds a single backslash and its own
            // DisplayName. A root asset returns just its DisplayName with no leading separator,
            // and an asset without a parent therefore has HierarchicalName equal to DisplayName.
            if (Parent != null)
            {
                return Parent.HierarchicalName + "\\" + DisplayName;
            }
            else
            {
                return DisplayName;
            }
        }

        /// <summary>
        /// Returns the name of the asset.
        /// </summary>
        /// <returns></returns>
        private string LoadDisplayName()
        {
            // Keeps only the attributes whose owning asset's type shares the attribute's type with
            // a LabelOrder above zero; a null or zero order drops the attribute. OrderBy(x => x)
            // then sorts with TAttribute.CompareTo, which orders by label order. For example, a
            // text attribute "Desk" with order 2 and a number 12 with order 1 give the list [12,
            // Desk].
            List<TAttribute> assAtrLIst = Attributes.Where(x => x.Asset.AssetType.AttributeShares.Any(y => y.AttributeTypeId == x.AttributeTypeId && y.LabelOrder > 0)).ToList().OrderBy(x => x).ToList();

            string value = "";
            // Each value is followed by one space, and TrimEnd removes the last one, so the
            // example above yields "12 Desk". A null value adds only its space. An empty list
            // yields an empty string, which the DisplayName getter treats as not cached.
            foreach (var assAtr in assAtrLIst)
            {
                value = value + GetAssetAttributeString(assAtr) + " ";
            }
            return value.TrimEnd();
        }

        /// <summary>
        /// Return the attribute value as string, regardless of its type.
        /// </summary>
        /// <returns></returns>
        private string GetAssetAttributeString(TAttribute att)
        {
            var type = att.AttributeType.ValueType.Value;

            switch (type)
            {
                // Date and number text use the default ToString of the current culture. A missing
                // value yields null.
                case EnumAttributeValueType.Date:
                    return att.Date.HasValue ? att.Date.Value.ToString() : null;
                case EnumAttributeValueType.Number:
                    return att.Number.HasValue ? att.Number.Value.ToString() : null;
                case EnumAttributeValueType.Boolean:
                    // Booleans are read from Number. Convert.ToBoolean on the boxed value gives
                    // False for null or 0 and True for any other number, so this case never
                    // returns null. For example, a Number of 5 gives "True".
                    return Convert.ToBoolean(att.Number).ToString();
                case EnumAttributeValueType.Float:
                    return att.Float.HasValue ? att.Float.Value.ToString() : null;
                // Each of these kinds is shown from the String field as stored, which may itself
                // be null.
                case EnumAttributeValueType.Enum:
                case EnumAttributeValueType.Set:
                case EnumAttributeValueType.Hyperlink:
                case EnumAttributeValueType.UsersGroup:
                case EnumAttributeValueType.OwnersGroup:
                case EnumAttributeValueType.LastInventory:
                case EnumAttributeValueType.UsersDepartment:
                case EnumAttributeValueType.EnumDesc:
                case EnumAttributeValueType.Text:
                case EnumAttributeValueType.Supplier:
                case EnumAttributeValueType.Producer:
                case EnumAttributeValueType.Invoice:
                case EnumAttributeValueType.Software:
                case EnumAttributeValueType.License:
                    return att.String;
                // These kinds, and any value type not listed, add no text to the display name.
                case EnumAttributeValueType.File:
                case EnumAttributeValueType.Barcode:
                case EnumAttributeValueType.AssetLink:
                case EnumAttributeValueType.Image:
                case EnumAttributeValueType.Secret:
                    return null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Every collection starts empty rather than null, so LoadDisplayName can enumerate
        /// Attributes on a fresh instance. The setters still accept null later.
        /// </summary>
        public TAsset()
        {
            this.CIs = new ObservableCollection<TCI>();
            this.Children = new ObservableCollection<TAsset>();
            this.InventoryItems = new ObservableCollection<TAssetInventoryItem>();
            this.AssetLinks1 = new ObservableCollection<TAssetLink>();
            this.AssetLinks2 = new ObservableCollection<TAssetLink>();
            this.AssetProcesses = new ObservableCollection<TAssetProcess>();
            this.AssetShares = new ObservableCollection<TAssetShare>();
            this.Attributes = new ObservableCollection<TAttribute>();
            this.CiSynchronisations = new ObservableCollection<TCISynchronisation>();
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
                // Value comparison. Assigning the same Id again raises no event.
                if (this.Id_Value == value)
                    return;

                this.Id_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.Id);
            }
        }



        private Nullable<int> ParentId_Value;
        public Nullable<int> ParentId
        {
            get
            {
                return ParentId_Value;
            }
            set
            {
                // Nullable comparison: null equals null, so assigning null twice raises one event
                // at most.
                if (this.ParentId_Value == value)
                    return;

                this.ParentId_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.ParentId);
            }
        }



        private Nullable<int> AssetTypeId_Value;
        public Nullable<int> AssetTypeId
        {
            get
            {
                return AssetTypeId_Value;
            }
            set
            {
                if (this.AssetTypeId_Value == value)
                    return;

                this.AssetTypeId_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.AssetTypeId);
            }
        }



        private Nullable<int> Status_Value;
        public Nullable<int> Status
        {
            get
            {
                return Status_Value;
            }
            set
            {
                if (this.Status_Value == value)
                    return;

                this.Status_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.Status);
            }
        }



        private Nullable<int> Flags_Value;
        public Nullable<int> Flags
        {
            get
            {
                return Flags_Value;
            }
            set
            {
                if (this.Flags_Value == value)
                    return;

                this.Flags_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.Flags);
            }
        }



        private Nullable<int> NativeAssetId_Value;
        public Nullable<int> NativeAssetId
        {
            get
            {
                return NativeAssetId_Value;
            }
            set
            {
                if (this.NativeAssetId_Value == value)
                    return;

                this.NativeAssetId_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.NativeAssetId);
            }
        }



        private Nullable<int> ASSET_ROOT_ID_Value;
        public Nullable<int> ASSET_ROOT_ID
        {
            get
            {
                return ASSET_ROOT_ID_Value;
            }
            set
            {
                if (this.ASSET_ROOT_ID_Value == value)
                    return;

                this.ASSET_ROOT_ID_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.ASSET_ROOT_ID);
            }
        }



        private string ASSET_LABEL_Value;
        public string ASSET_LABEL
        {
            get
            {
                return ASSET_LABEL_Value;
            }
            set
            {
                if (this.ASSET_LABEL_Value == value)
                    return;

                this.ASSET_LABEL_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.ASSET_LABEL);
            }
        }



        private ObservableCollection<TCI> CIs_Value;
        public virtual ObservableCollection<TCI> CIs
        {
            get
            {
                return CIs_Value;
            }
            set
            {
                // Reference comparison. Only a different collection instance counts as a change,
                // and items added to or removed from the current instance raise no event here.
                if (this.CIs_Value == value)
                    return;

                this.CIs_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.CIs);
            }
        }



        private ObservableCollection<TAsset> Children_Value;
        public virtual ObservableCollection<TAsset> Children
        {
            get
            {
                return Children_Value;
            }
            set
            {
                if (this.Children_Value == value)
                    return;

                this.Children_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.Children);
            }
        }



        private TAsset Parent_Value;
        public virtual TAsset Parent
        {
            get
            {
                return Parent_Value;
            }
            set
            {
                // Reference comparison. Assigning the same parent object does nothing and keeps
                // the cached path. Only this reference is stored; ParentId and the parent's
                // Children are left unchanged.
                if (this.Parent_Value == value)
                    return;

                this.Parent_Value = value;
                // The path depends on the parent, so the cached path is cleared and
                // HierarchicalName is announced before Parent itself.
                this.hierarchicalName = null;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.HierarchicalName);
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.Parent);
            }
        }



        private TAssetType AssetType_Value;
        public virtual TAssetType AssetType
        {
            get
            {
                return AssetType_Value;
            }
            set
            {
                // Unlike the Parent and Attributes setters, this setter leaves both name caches as
                // they are.
                if (this.AssetType_Value == value)
                    return;

                this.AssetType_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.AssetType);
            }
        }



        private ObservableCollection<TAssetInventoryItem> InventoryItems_Value;
        public virtual ObservableCollection<TAssetInventoryItem> InventoryItems
        {
            get
            {
                return InventoryItems_Value;
            }
            set
            {
                if (this.InventoryItems_Value == value)
                    return;

                this.InventoryItems_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.InventoryItems);
            }
        }



        private ObservableCollection<TAssetLink> AssetLinks1_Value;
        public virtual ObservableCollection<TAssetLink> AssetLinks1
        {
            get
            {
                return AssetLinks1_Value;
            }
            set
            {
                if (this.AssetLinks1_Value == value)
                    return;

                this.AssetLinks1_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.AssetLinks1);
            }
        }



        private ObservableCollection<TAssetLink> AssetLinks2_Value;
        public virtual ObservableCollection<TAssetLink> AssetLinks2
        {
            get
            {
                return AssetLinks2_Value;
            }
            set
            {
                if (this.AssetLinks2_Value == value)
                    return;

                this.AssetLinks2_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.AssetLinks2);
            }
        }



        private ObservableCollection<TAssetProcess> AssetProcesses_Value;
        public virtual ObservableCollection<TAssetProcess> AssetProcesses
        {
            get
            {
                return AssetProcesses_Value;
            }
            set
            {
                if (this.AssetProcesses_Value == value)
                    return;

                this.AssetProcesses_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.AssetProcesses);
            }
        }



        private ObservableCollection<TAssetShare> AssetShares_Value;
        public virtual ObservableCollection<TAssetShare> AssetShares
        {
            get
            {
                return AssetShares_Value;
            }
            set
            {
                if (this.AssetShares_Value == value)
                    return;

                this.AssetShares_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.AssetShares);
            }
        }



        private ObservableCollection<TAttribute> Attributes_Value;
        public virtual ObservableCollection<TAttribute> Attributes
        {
            get
            {
                return Attributes_Value;
            }
            set
            {
                // Reference comparison, as for the other collection properties.
                if (this.Attributes_Value == value)
                    return;

                this.Attributes_Value = value;
                // Both names are built from Attributes, so replacing the collection clears and
                // announces them too. Edits inside the collection do not pass through this setter.
                this.displayName = null;
                this.hierarchicalName = null;
                // Announced before Attributes. A handler that reads the names gets fresh values,
                // because the caches are already null.
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.DisplayName);
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.HierarchicalName);
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.Attributes);
            }
        }



        private ObservableCollection<TCISynchronisation> CiSynchronisations_Value;
        public virtual ObservableCollection<TCISynchronisation> CiSynchronisations
        {
            get
            {
                return CiSynchronisations_Value;
            }
            set
            {
                if (this.CiSynchronisations_Value == value)
                    return;

                this.CiSynchronisations_Value = value;
                this.OnPropertyChanged(CachedPropertyChangedEventArgs.CiSynchronisations);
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
            // calling setter returns.
            if (PropertyChanged != null)
                PropertyChanged(this, eventArgs);
        }
    }
}

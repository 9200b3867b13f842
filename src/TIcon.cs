/*
 * Holds an icon's image bytes, an optional dark variant and the collections of type records linked
 * to it. It turns the bytes into WPF BitmapSource images on demand. Both image properties are
 * NotMapped, so only the byte arrays are part of the stored mapping.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Windows.Media.Imaging;
using EvteRex.Utils;

namespace EvteRex
{
    /// <summary>
    /// Shows Name in the debugger's variable views instead of the bare type name.
    /// </summary>
    [DebuggerDisplay("Name = {Name}")]
    public class TIcon
    {
        [NotMapped]
        public BitmapSource Icon
        {
            // File is converted again on every read through Utils.Utils.ToImage; nothing is cached
            // here.
            get { return Utils.Utils.ToImage(File); }
        }

        [NotMapped]
        public BitmapSource IconDark
        {
            get
            {
                // When FileDark is null it falls back to the light image, so both themes show the
                // same picture.
                if (FileDark != null)
                {
                    return Utils.Utils.ToImage(FileDark);
                }
                return Icon;
            }
        }

        public TIcon()
        {
            // Six collections start empty, so linked types can be added without null checks.
            CITypes = new ObservableCollection<TCIType>();
            CIRelationTypes = new ObservableCollection<TCIRelationType>();
            CIAttributeTypes = new ObservableCollection<TCIAttributeType>();
            TAssetType = new ObservableCollection<TAssetType>();
            TAttributeType = new ObservableCollection<TAttributeType>();
            TComputerType = new ObservableCollection<TComputerType>();
        }

        public Int32 Id { get; set; }

        public String Name { get; set; }

        public Int32? NativeId { get; set; }

        public Byte[] File { get; set; }

        public EnumIconFlags? Flags { get; set; }

        public Byte[] FileDark { get; set; }

        public virtual ObservableCollection<TCIType> CITypes { get; set; }

        public virtual ObservableCollection<TCIRelationType> CIRelationTypes { get; set; }

        public virtual ObservableCollection<TCIAttributeType> CIAttributeTypes { get; set; }

        public virtual ObservableCollection<TAssetType> TAssetType { get; set; }

        public virtual ObservableCollection<TAttributeType> TAttributeType { get; set; }

        public virtual ObservableCollection<TComputerType> TComputerType { get; set; }
    }
}

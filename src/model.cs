/*
 * Two observable entity classes: a view (name, owner, root item reference, scale, position, flags)
 * and the items placed in it (coordinates, expanded and hidden state, links back to an item and a
 * view). Every property setter follows the same path: compare the new value with the stored one,
 * return early if they match, otherwise store it and pass a shared EntityFields argument to
 * EntityChanged, which raises PropertyChanged. Position is not stored in either class; it is
 * assembled from the two coordinate properties, and their setters also announce Position so that
 * bindings to the combined point refresh.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;

namespace EvteRex
{
    public class TCIView : INotifyPropertyChanged
    {
        private string _userName;
        private int _id;
        private string _name;
        private string _description;
        private int _rootCIID;
        private DateTime _lastUpdatedDatetime;
        private EnumCIViewFlags _flags;
        private double _scale;
        /// <summary>
        /// These two fields are the only storage behind Position, so its getter always reflects
        /// whatever PositionX and PositionY last accepted.
        /// </summary>
        private double _positionX;
        private double _positionY;
        private int? _userUid;
        private TCI _rootCI;
        private ObservableCollection<TCIViewItem> _viewItems;

        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                // The comparison is ordinal and case-sensitive, and two nulls count as equal, so
                // null to null raises nothing while "a" to "A" does raise.
                if (String.Equals(_userName, value, StringComparison.Ordinal))
                    return;
                _userName = value;
                EntityChanged(EntityFields.UserName);
            }
        }

        public Point Position
        {
            get
            {
                // A new Point is built from the coordinate properties on each read, so changing
                // the returned value never writes back to this object.
                return new Point(this.PositionX, this.PositionY);
            }
            set
            {
                // The static Point.Equals compares X and Y, so assigning the current position is a
                // no-op with no notification.
                if (Point.Equals(this.Position, value))
                    return;
                // A value of (0,0) skips the assignment: with stored (5,7), setting (0,0) passes
                // the equality check, leaves the coordinates at (5,7) and still raises Position
                // below.
                if (value.X != 0.0 || value.Y != 0.0)
                {
                    this.PositionX = value.X;
                    this.PositionY = value.Y;
                }
                // Setting (1,2) to (3,4) raises Position and PositionX from the X setter, Position
                // and PositionY from the Y setter, then Position again here, so listeners see
                // Position three times.
                EntityChanged(EntityFields.Position);
            }
        }

        public TCIView()
        {
            // The constructor leaves ViewItems non-null; it becomes null only if a caller assigns
            // null.
            this.ViewItems = new ObservableCollection<TCIViewItem>();
        }

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id == value)
                    return;
                _id = value;
                EntityChanged(EntityFields.Id);
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (String.Equals(_name, value, StringComparison.Ordinal))
                    return;
                _name = value;
                EntityChanged(EntityFields.Name);
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (String.Equals(_description, value, StringComparison.Ordinal))
                    return;
                _description = value;
                EntityChanged(EntityFields.Description);
            }
        }

        public int RootCIID
        {
            get
            {
                return _rootCIID;
            }
            set
            {
                if (_rootCIID == value)
                    return;
                _rootCIID = value;
                EntityChanged(EntityFields.RootCIID);
            }
        }

        public DateTime LastUpdatedDatetime
        {
            get
            {
                return _lastUpdatedDatetime;
            }
            set
            {
                // DateTime.Equals compares ticks only, so a value for the same instant with a
                // different Kind counts as unchanged and raises nothing.
                if (DateTime.Equals(_lastUpdatedDatetime, value))
                    return;
                _lastUpdatedDatetime = value;
                EntityChanged(EntityFields.LastUpdatedDatetime);
            }
        }

        public EnumCIViewFlags Flags
        {
            get
            {
                return _flags;
            }
            set
            {
                if (_flags == value)
                    return;
                _flags = value;
                EntityChanged(EntityFields.Flags);
            }
        }

        public double Scale
        {
            get
            {
                return _scale;
            }
            set
            {
                // The double comparison uses ==, so NaN never matches itself and assigning NaN
                // stores and raises every time, while switching between 0.0 and -0.0 raises
                // nothing.
                if (_scale == value)
                    return;
                _scale = value;
                EntityChanged(EntityFields.Scale);
            }
        }

        public double PositionX
        {
            get
            {
                return _positionX;
            }
            set
            {
                if (_positionX == value)
                    return;
                _positionX = value;
                // Each coordinate change announces both the combined Position and the single
                // coordinate, so bindings to either shape refresh.
                EntityChanged(EntityFields.Position);
                EntityChanged(EntityFields.PositionX);
            }
        }

        public double PositionY
        {
            get
            {
                return _positionY;
            }
            set
            {
                if (_positionY == value)
                    return;
                _positionY = value;
                EntityChanged(EntityFields.Position);
                EntityChanged(EntityFields.PositionY);
            }
        }

        public int? UserUid
        {
            get
            {
                return _userUid;
            }
            set
            {
                // Nullable.Equals treats two nulls as equal but null and 0 as different, so
                // changing 0 to null does raise UserUid.
                if (Nullable.Equals(_userUid, value))
                    return;
                _userUid = value;
                EntityChanged(EntityFields.UserUid);
            }
        }

        public virtual TCI RootCI
        {
            get
            {
                return _rootCI;
            }
            set
            {
                // Object.Equals returns true for the same reference or two nulls and otherwise
                // defers to the stored value's Equals.
                if (Object.Equals(_rootCI, value))
                    return;
                _rootCI = value;
                EntityChanged(EntityFields.RootCI);
            }
        }

        public virtual ObservableCollection<TCIViewItem> ViewItems
        {
            get
            {
                return _viewItems;
            }
            set
            {
                // ObservableCollection keeps reference equality, so only assigning a different
                // collection instance raises ViewItems; adding or removing items raises nothing
                // here, and listeners need the collection's own CollectionChanged.
                if (Object.Equals(_viewItems, value))
                    return;
                _viewItems = value;
                EntityChanged(EntityFields.ViewItems);
            }
        }

        /// <summary>
        /// The attribute targets the event's backing delegate field, keeping subscribers out of
        /// formatter-based serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void EntityChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local keeps a subscriber that unsubscribes between the
            // null check and the call from causing a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }

    /// <summary>
    /// One placement of an item inside a view, with its own coordinates and display state,
    /// notifying changes through the same compare, store and raise pattern.
    /// </summary>
    public class TCIViewItem : INotifyPropertyChanged
    {
        private int _viewId;
        private int _ciId;
        private double _x;
        private double _y;
        private bool _isExpanded;
        private bool _isHidden;
        private TCI _ci;
        private TCIView _view;

        public TCIViewItem()
        {
        }

        public TCIViewItem(TCI ci)
        {
            // Only the CI reference is set here; CIId, ViewId, X and Y keep their defaults, and
            // the raised notification reaches no one because nothing can subscribe yet.
            this.CI = ci;
        }

        public Point Position
        {
            get
            {
                return new Point(this.X, this.Y);
            }
            set
            {
                // Unlike the view's Position, (0,0) is stored: with (3,4) stored, setting (0,0)
                // assigns both coordinates and raises Position three times in all.
                if (Point.Equals(this.Position, value))
                    return;
                this.X = value.X;
                this.Y = value.Y;
                EntityChanged(EntityFields.Position);
            }
        }

        public int ViewId
        {
            get
            {
                return _viewId;
            }
            set
            {
                if (_viewId == value)
                    return;
                _viewId = value;
                EntityChanged(EntityFields.ViewId);
            }
        }

        public int CIId
        {
            get
            {
                return _ciId;
            }
            set
            {
                if (_ciId == value)
                    return;
                _ciId = value;
                EntityChanged(EntityFields.CIId);
            }
        }

        public double X
        {
            get
            {
                return _x;
            }
            set
            {
                if (_x == value)
                    return;
                _x = value;
                // Position is raised before the single coordinate, matching the order used by the
                // view's coordinate setters.
                EntityChanged(EntityFields.Position);
                EntityChanged(EntityFields.X);
            }
        }

        public double Y
        {
            get
            {
                return _y;
            }
            set
            {
                if (_y == value)
                    return;
                _y = value;
                EntityChanged(EntityFields.Position);
                EntityChanged(EntityFields.Y);
            }
        }

        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                if (_isExpanded == value)
                    return;
                _isExpanded = value;
                EntityChanged(EntityFields.IsExpanded);
            }
        }

        public bool IsHidden
        {
            get
            {
                return _isHidden;
            }
            set
            {
                if (_isHidden == value)
                    return;
                _isHidden = value;
                EntityChanged(EntityFields.IsHidden);
            }
        }

        public virtual TCI CI
        {
            get
            {
                return _ci;
            }
            set
            {
                if (Object.Equals(_ci, value))
                    return;
                _ci = value;
                EntityChanged(EntityFields.CI);
            }
        }

        public virtual TCIView View
        {
            get
            {
                return _view;
            }
            set
            {
                // View and ViewId are independent, so assigning View leaves ViewId unchanged, and
                // assigning View also leaves the view's ViewItems unchanged.
                if (Object.Equals(_view, value))
                    return;
                _view = value;
                EntityChanged(EntityFields.View);
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each item raises its own event with itself as sender, so a view is not notified of item
        /// changes unless something subscribes to each item.
        /// </summary>
        protected void EntityChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}

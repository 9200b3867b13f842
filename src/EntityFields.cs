namespace EvteRex
{
    using System.ComponentModel;

    /// <summary>
    /// One shared event argument per property that TCIView and TCIViewItem announce.
    /// </summary>
    public static class EntityFields
    {
        public static readonly PropertyChangedEventArgs UserName = new PropertyChangedEventArgs("UserName");
        public static readonly PropertyChangedEventArgs Position = new PropertyChangedEventArgs("Position");
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs Name = new PropertyChangedEventArgs("Name");
        public static readonly PropertyChangedEventArgs Description = new PropertyChangedEventArgs("Description");
        public static readonly PropertyChangedEventArgs RootCIID = new PropertyChangedEventArgs("RootCIID");
        public static readonly PropertyChangedEventArgs LastUpdatedDatetime = new PropertyChangedEventArgs("LastUpdatedDatetime");
        public static readonly PropertyChangedEventArgs Flags = new PropertyChangedEventArgs("Flags");
        public static readonly PropertyChangedEventArgs Scale = new PropertyChangedEventArgs("Scale");
        public static readonly PropertyChangedEventArgs PositionX = new PropertyChangedEventArgs("PositionX");
        public static readonly PropertyChangedEventArgs PositionY = new PropertyChangedEventArgs("PositionY");
        public static readonly PropertyChangedEventArgs UserUid = new PropertyChangedEventArgs("UserUid");
        public static readonly PropertyChangedEventArgs RootCI = new PropertyChangedEventArgs("RootCI");
        public static readonly PropertyChangedEventArgs ViewItems = new PropertyChangedEventArgs("ViewItems");
        public static readonly PropertyChangedEventArgs ViewId = new PropertyChangedEventArgs("ViewId");
        public static readonly PropertyChangedEventArgs CIId = new PropertyChangedEventArgs("CIId");
        public static readonly PropertyChangedEventArgs X = new PropertyChangedEventArgs("X");
        public static readonly PropertyChangedEventArgs Y = new PropertyChangedEventArgs("Y");
        public static readonly PropertyChangedEventArgs IsExpanded = new PropertyChangedEventArgs("IsExpanded");
        public static readonly PropertyChangedEventArgs IsHidden = new PropertyChangedEventArgs("IsHidden");
        public static readonly PropertyChangedEventArgs CI = new PropertyChangedEventArgs("CI");
        public static readonly PropertyChangedEventArgs View = new PropertyChangedEventArgs("View");
    }
}

namespace EvteRex
{
    using System;
    using System.Globalization;

    /// <summary>
    /// One value of a configuration item; only the slot that its attribute type names is used.
    /// </summary>
    public class TCIAttribute
    {
        public int Id { get; set; }
        public Nullable<int> CIId { get; set; }
        public Nullable<int> AttributeTypeId { get; set; }
        public Nullable<int> AttributeTypeShareId { get; set; }
        public string String { get; set; }
        public Nullable<int> Number { get; set; }
        public Nullable<double> Float { get; set; }
        public Nullable<System.DateTime> Date { get; set; }

        public virtual TCI CI { get; set; }
        public virtual TCIAttributeTypeShare AttributeTypeShare { get; set; }
        public virtual TCIAttributeType AttributeType { get; set; }

        /// <summary>
        /// Stores the default text of the share, else of the attribute type, in the slot that the
        /// attribute type's value type names. Without a default the attribute stays empty.
        /// </summary>
        public void SetDefaultValue()
        {
            string value = AttributeTypeShare?.DefaultValue;
            if (string.IsNullOrEmpty(value))
                value = AttributeType?.DefaultValue;

            if (string.IsNullOrEmpty(value))
                return;

            switch (AttributeType?.ValueType)
            {
                case EnumValueType.Number:
                case EnumValueType.Boolean:
                    Number = int.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case EnumValueType.Float:
                    Float = double.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case EnumValueType.Date:
                    Date = DateTime.Parse(value, CultureInfo.InvariantCulture);
                    break;
                default:
                    String = value;
                    break;
            }
        }
    }
}

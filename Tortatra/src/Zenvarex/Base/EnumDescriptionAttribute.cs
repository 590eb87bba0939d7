using System;

namespace Zenvarex.Base
{
    /// <summary>
    /// The text shown for an enum member, in place of its code name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDescriptionAttribute : Attribute
    {
        public readonly string Description;

        public EnumDescriptionAttribute(string description)
        {
            this.Description = description;
        }
    }
}

/*
 * Reflection helpers on enums. One reads an attribute declared on the enum type itself; the other
 * reads the DescriptionAttribute text of a single member.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace ViperExceptions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Looks at the enum type, not the member. Returns null when the attribute is absent and
        /// throws when several match.
        /// </summary>
        public static TAttribute GetAttribute<TAttribute>(this Enum value) 
            where TAttribute : Attribute
        {
            var type = value.GetType();
            return type
                .GetCustomAttributes(false)
                .OfType<TAttribute>()
                .SingleOrDefault();
        }

        public static string GetDescription(this Enum value)
        {
            var attributes =
                (DescriptionAttribute[])
                    value.GetType().GetField(value.ToString())
                        .GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : String.Empty;
        }
    }
}

/*
 * Converts between enum members and display text using DescriptionAttribute. When a member has no
 * description, it falls back to the member name. Lookup by text accepts either a description or a
 * member name, and throws when neither matches.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Entities.Enums
{
    public static class EnumHelper
    {
        public static string GetEnumDescription(this Enum value)
        {
            // A value that is not a single named member, such as an undefined number, finds no
            // field and falls through to ToString.
            FieldInfo? field = value.GetType().GetField(value.ToString());

            if (field?.GetCustomAttributes(typeof(DescriptionAttribute), false) is DescriptionAttribute[] attributes &&
                attributes.Length > 0)
            {
                return attributes[0].Description;
            }

            return value.ToString();
        }

        public static Enum GetEnumValueFromDescriptionWithType(Type enumType, string description)
        {
            // Fields are checked in the order GetFields returns them, description first and then
            // name, so the first match wins.
            foreach (FieldInfo field in enumType.GetFields())
            {
                if (Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) is DescriptionAttribute attribute)
                {
                    if (attribute.Description == description)
                    {
                        return field.GetValue(null) as Enum;
                    }
                }

                if (field.Name == description)
                {
                    return field.GetValue(null) as Enum;
                }
            }

            // Reaching here means no member matched either way, so callers must handle this
            // exception for unknown text.
            throw new ArgumentException("Not found: " + description, nameof(description));
        }
    }
}

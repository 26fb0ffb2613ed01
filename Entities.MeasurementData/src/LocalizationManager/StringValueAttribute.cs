/*
 * Attaches a fixed text key to an enum member. The key, not the member name, is what lookups and
 * the translations (mcr-csv-config.xml) match, so a member can be renamed without losing them.
 */
namespace Entities.LocalizationManager;

[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
public sealed class StringValueAttribute : Attribute
{
    public StringValueAttribute(string value)
    {
        Value = value;
    }

    public string Value { get; }
}

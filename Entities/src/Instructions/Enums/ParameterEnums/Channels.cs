/*
 * Eight channel choices with values 0 to 7 and Description text 1 to 8, so each display number is
 * the value plus one.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    //
    // points to channel-1
    //
    public enum Channels
    {
        /// <summary>
        /// For example, C_Five is 4 and shows "5".
        /// </summary>
        [Description("1")]
        C_One = 0,
        [Description("2")]
        C_Two,
        [Description("3")]
        C_Three,
        [Description("4")]
        C_Four,
        [Description("5")]
        C_Five,
        [Description("6")]
        C_Six,
        [Description("7")]
        C_Seven,
        [Description("8")]
        C_Eight
    }
}

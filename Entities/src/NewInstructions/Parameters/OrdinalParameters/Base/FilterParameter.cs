/*
 * Selects the filter setting of a method, either automatic or one of five fixed settings, and
 * converts the chosen MethodFilter into its command byte. The default constructor fills in name,
 * help and grouping data, while the list constructor only sets the choices and enum type.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.Exceptions;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.Base
{
    /// <summary>
    /// Parameter that selects the low-pass filter cut-off.
    /// </summary>
    public class FilterParameter : GarteniaOrdinalParameter
    {
        /// <summary>
        /// MF_AUTOMATIC is first, so the default SelectedIndex of 0 picks automatic filtering.
        /// </summary>
        private static readonly List<Enum> _allEnums = new List<Enum>
        {
            MethodFilter.MF_AUTOMATIC,
            MethodFilter.MF_1M,
            MethodFilter.MF_100K,
            MethodFilter.MF_10K,
            MethodFilter.MF_1K,
            MethodFilter.MF_10
        };

        public FilterParameter() : base(_allEnums)
        {
            Name = "Filter";
            DisplayName = Name;
            ParameterID = ParameterID.PID_Filter;
            HelpID = HelpID.HLPID_2280;
            IsActiveParameter = true;
            ShowInGrid = true;
            UnitText = "";
            AccessMode = Enums.AccessMode.ADVANCED;
            SelectedIndex = 0;
            ParameterGroup = ParameterGroup.ApplyAndMeasure;
            OrdinalList = _allEnums;
            EnumType = typeof(MethodFilter);
        }

        public FilterParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
        {
            // A null list becomes an empty one; the base constructor still gets the original
            // argument.
            OrdinalList = ordinalList ?? new List<Enum>();
            EnumType = typeof(MethodFilter);
        }

        public override byte GetCommArrayValue(Enum SelectedValue)
        {
            // Throws InvalidCastException if the enum is not a MethodFilter.
            return ((MethodFilter)SelectedValue).EnumToByte();
        }
    }
}

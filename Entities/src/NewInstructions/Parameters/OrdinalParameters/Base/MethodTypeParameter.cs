/*
 * Holds the measurement method type, one of six choices, and converts the chosen MethodType into
 * its command byte. Its Name "Method" is the same key that MethodTechniqueParameter.LoadProperties
 * reads to decide which technique list applies. DeepCopy rebuilds an instance with the same list
 * and selected index.
 */
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.Base
{
    /// <summary>
    /// Parameter that defines the measurement method type (LSV, CV, transient, EA, IM, CO).
    /// </summary>
    public class MethodTypeParameter : GarteniaOrdinalParameter
    {
        /// <summary>
        /// The order sets the indexes: index 0 is MTP_LS, the default below.
        /// </summary>
        private static readonly List<Enum> _allEnums = new List<Enum>
        {
            MethodType.MTP_LS,
            MethodType.MTP_CV,
            MethodType.MTP_TR,
            MethodType.MTP_EA,
            MethodType.MTP_IM,
            MethodType.MTP_CO
        };

        public MethodTypeParameter() : base(_allEnums)
        {
            Name = "Method";
            DisplayName = Name;
            ParameterID = ParameterID.PID_MethodType;
            IsActiveParameter = true;
            ShowInGrid = false;
            SelectedIndex = 0;
            AccessMode = Enums.AccessMode.PRIMARY;
            CommArrayPriority = CommArrayPriority.First;
            ParameterGroup = ParameterGroup.Technique;
            OrdinalList = _allEnums;
            EnumType = typeof(MethodType);
        }

        public MethodTypeParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
        {
            // Null becomes an empty list for OrdinalList only.
            OrdinalList = ordinalList ?? new List<Enum>();
            EnumType = typeof(MethodType);
        }

        public override byte GetCommArrayValue(Enum SelectedValue)
        {
            // Throws InvalidCastException if the enum is not a MethodType.
            return ((MethodType)SelectedValue).EnumToByte();
        }

        public override object DeepCopy()
        {
            return new MethodTypeParameter(OrdinalList, this)
            {
                SelectedIndex = this.SelectedIndex,
            };
        }
    }
}

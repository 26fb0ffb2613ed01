/*
 * Selects the HiSens32 sensitivity level for the MultiWE32 current channel, from none down to 10
 * pA, as an inactive basic-access parameter. GetUshortValue unboxes Value as TypeHiSens32 and
 * returns its underlying number, not its position in the list. It throws if Value holds another
 * type.
 */
using Entities.Devices.Enums.DeviceProperties;
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.Base
{
    /// <summary>
    /// Parameter that selects the high-sensitivity level for the MultiWE32 current channel
    /// (HiSens32 module).
    /// </summary>
    public class MultiWE32HiSensParameter : GarteniaOrdinalParameter
    {
        /// <summary>
        /// TypeHiSens32_None is first, so the default index of 0 means no high-sensitivity level.
        /// </summary>
        private static readonly List<Enum> _allEnums = new List<Enum>
        {
            TypeHiSens32.TypeHiSens32_None,
            TypeHiSens32.TypeHiSens32_1nA,
            TypeHiSens32.TypeHiSens32_100pA,
            TypeHiSens32.TypeHiSens32_10pA
        };

        public MultiWE32HiSensParameter() : base(_allEnums)
        {
            Name = "HiSens32";
            DisplayName = Name;
            ParameterID = ParameterID.PID_MultiWE32_Hisens32;
            IsActiveParameter = false;
            ShowInGrid = true;
            AccessMode = Enums.AccessMode.BASIC;
            SelectedIndex = 0;
            OrdinalList = _allEnums;
            EnumType = typeof(TypeHiSens32);
        }

        /// <summary>
        /// Returns the selected HiSens32 level as an unsigned short.
        /// </summary>
        public ushort GetUshortValue() => (ushort)(TypeHiSens32)Value;
    }
}

/*
 * Offers the booster current choice between 40 A and 20 A, set up as an inactive, basic-access
 * parameter shown in the grid under the booster options group.
 */
using Entities.Devices.Enums.DeviceProperties;
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.Base
{
    /// <summary>
    /// Parameter that selects the booster current setting.
    /// </summary>
    internal class BoosterTypeCurrentSettingParameter : GarteniaOrdinalParameter
    {
        /// <summary>
        /// Order matters, since SelectedIndex refers to positions in this list.
        /// </summary>
        private static readonly List<System.Enum> _allRanges = new List<System.Enum>
        {
            BoosterTypeCurrentSetting.BoosterTypeCurrentSetting_40A,
            BoosterTypeCurrentSetting.BoosterTypeCurrentSetting_20A
        };

        public BoosterTypeCurrentSettingParameter() : base(_allRanges)
        {
            Name = "Current";
            DisplayName = Name;
            ParameterID = ParameterID.PID_GarteniaBoostType1_CurrentSetting;
            IsActiveParameter = false;
            ShowInGrid = true;
            UnitText = "";
            AccessMode = Enums.AccessMode.BASIC;
            // Index 0 selects the 40 A entry, the first in _allRanges.
            SelectedIndex = 0;
            ParameterGroup = ParameterGroup.OptionsAndModulesBooster;
            OrdinalList = _allRanges;
            EnumType = typeof(BoosterTypeCurrentSetting);
        }
    }
}

/*
 * Works out the offset potential between two reference electrodes and writes it to the offset spin
 * edit. InitECorrections ties the spin edit to the potential-correction parameter and then fills
 * both combo boxes from the private ElectrodePotential enum. The Calculate handler looks up each
 * selection's fixed potential in volts and sets the offset to base minus actual.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters;

namespace Entities.UIBuilder.DataOptionsForm
{
    public partial class ECorrections : XtraUserControl
    {
        public ECorrections()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run once after construction, because the combo boxes have no items or selection
        /// until it does and Calculate casts their EditValue.
        /// </summary>
        public void InitECorrections(List<GarteniaParameter> parameterList)
        {
            BindECorrectionsOptions(parameterList);
            SetOptionsParameters();
        }

        private void BindECorrectionsOptions(List<GarteniaParameter> parameterList)
        {
            DataOptionsBindingHelper.InitializeControlDataBinding(ParameterID.PID_DataOptions_PotentialCorrection, OffsetPotentialSpinEdit, parameterList, OffsetPotentiallabelControl);
            DataOptionsBindingHelper.SetSpinEdit(ParameterID.PID_DataOptions_PotentialCorrection, OffsetPotentialSpinEdit, parameterList);
        }

        private void SetOptionsParameters()
        {
            // Both lists get the same items and both start on the first one, so a Calculate before
            // any change gives an offset of 0.
            ActualREComboBoxEdit.Properties.Items.AddEnum<ElectrodePotential>();
            BaseREComboBoxEdit.Properties.Items.AddEnum<ElectrodePotential>();
            ActualREComboBoxEdit.SelectedIndex = 0;
            BaseREComboBoxEdit.SelectedIndex = 0;
        }

        private void CalculateOffSetPotentialBtn(object sender, System.EventArgs e)
        {
            double actualPotential = GetElectrodePotentialValue((ElectrodePotential)ActualREComboBoxEdit.EditValue);
            double baseRe = GetElectrodePotentialValue((ElectrodePotential)BaseREComboBoxEdit.EditValue);
            // For example, actual Ag/AgCl sat KCl (0.1988) with base NHE (0.0) gives -0.1988,
            // which the f3 mask shows as -0.199.
            double value =  -actualPotential + baseRe;
            OffsetPotentialSpinEdit.Value = (decimal)value;
        }
        
        /// <summary>
        /// NHE is the zero point of the table. An enum value with no case here throws
        /// ArgumentOutOfRangeException, so every new member needs an entry.
        /// </summary>
        private static double GetElectrodePotentialValue(ElectrodePotential electrode)=>
            electrode switch
            {
                ElectrodePotential.NHE => 0.0,
                ElectrodePotential.HGHG2CL2SATKCL => 0.2412,
                ElectrodePotential.HGHG2CL21MKCL => 0.2801,
                ElectrodePotential.AGAGCLSATKCL => 0.1988,
                ElectrodePotential.AGAGCL1MKCL => 0.2350,
                ElectrodePotential.AGAGCLSEAWATER => 0.2500,
                ElectrodePotential.HGHGSO4SOSATK2SO4 => 0.6400,
                ElectrodePotential.HGHGSO45MH2SO4 => 0.6820,
                ElectrodePotential.CUCUSO4SATCUSO4 => 0.3160,
                _ => throw new System.ArgumentOutOfRangeException(nameof(electrode), electrode, null)
            };

        /// <summary>
        /// Private to this control; its members feed both combo boxes and are the only keys of the
        /// lookup table.
        /// </summary>
        private enum ElectrodePotential
        {
            [Description("NHE")]
            NHE,
            [Description("Hg/Hg₂Cl₂ sat KCl")]
            HGHG2CL2SATKCL,
            [Description("Hg/Hg₂Cl₂ 1M KCl")]
            HGHG2CL21MKCL,
            [Description("Ag/AgCl sat KCl")]
            AGAGCLSATKCL,
            [Description("Ag/AgCl 1M KCl")]
            AGAGCL1MKCL,
            [Description("Ag/AgCl seawater")]
            AGAGCLSEAWATER,
            [Description("Hg/HgSO₄ sat K₂SO₄")]
            HGHGSO4SOSATK2SO4,
            [Description("Hg/HgSO₄ .5M H₂SO₄")]
            HGHGSO45MH2SO4,
            [Description("Cu/CuSO₄ sat CuSO₄")]
            CUCUSO4SATCUSO4
        }
    }
}

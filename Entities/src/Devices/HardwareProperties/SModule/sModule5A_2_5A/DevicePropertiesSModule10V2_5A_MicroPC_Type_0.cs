/*
 * Builds the capability record for the 2.5A/10V sModule with a MicroPC controller (the Type 0
 * variant) by passing one fixed positional argument list to the DeviceHardwareProperties
 * constructor. DevicePropertiesHelperMethodsSModule returns this for
 * DeviceType.SModule10V2_5A_MicroPC_Type_0. Each call constructs a new object from literals alone,
 * so nothing is shared or cached between callers. The enum names appear without a type prefix
 * because of the using static directive for DeviceProperties.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;
namespace Entities.Devices.HardwareProperties.SModule.sModule5A_2_5A
    {
    #pragma warning disable IDE1006
    internal static class DevicePropertiesSModule10V2_5A_MicroPC_Type_0
        {

        /// <summary>
        /// No parameters and no side effects, so repeated calls return equal contents. The
        /// arguments match those of the Type_1 and PIP_MicroPC tables for this module value for
        /// value, so an edit meant for all three has to be repeated in each file.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
            {
            // Arguments bind by position, so their order must follow the constructor's parameter
            // list. Shifting one value moves every later one, and inside the long bool runs such a
            // slip still compiles. Several bools carry no label and can only be checked by
            // counting. Ranges: high current range CR_D_10A, low and lowest CR_D_100pA, measuring
            // circuit CR_D_10nA, current bounds AC_POS_2_5A and AC_NEG_2_5A, potential bounds
            // AP_POS_10V and AP_NEG_10V. Like the other 10V tables it sets
            // SupportsSubCforSpecialPixel to true, whereas the 20V, 30V and 50V tables set it to
            // false.
            return (new DeviceHardwareProperties(
                        "sModule 2.5A/10V",                                        //  string _DeviceInstanceType
                        ControllerType.CT_MicroPC,                                //  ControllerType _ControllerType,                          
                        CurrentRange.CR_D_10A,                                    //  CurrentRange _AllowedHighCurrentRange
                        CurrentRange.CR_D_100pA,                                   //  CurrentRange _AllowedLowCurrentRange    
                        CurrentRange.CR_D_100pA,                                   //  CurrentRange _AllowedLowestCurrentRange  
                        CurrentRange.CR_D_10nA,                                   //  CurrentRange _CurrentRangeMeasuringCircuit 
                        AppliedCurrent.AC_POS_2_5A,                               //  AppliedCurrent _MinimumCurrent 
                        AppliedCurrent.AC_NEG_2_5A,                               //  AppliedCurrent _MaximumCurrent
                        AppliedPotential.AP_POS_10V,                                 //  AppliedPotential PotentialUpLimit      
                        AppliedPotential.AP_NEG_10V,                                 //  AppliedPotential _PotentialDownLimit
                        DirectConnectStateType.csd_0,                             //  DirectConnectStateType _DirectStateType
                        true, //  Targeting           
                        true, //  Z-raster
                        true,  //  XY-raster
                        false , //  pixel
                        1.00,  //  Xincrement 
                        1.00,  //  Yincrement
                        true, //  SUBRasterMachineEnabled
                        false,  //  IdleRasterMachineEnabled
                        AnalogOutType.AnaOut_10, //  AnalogOutType  
                        false, //  UsesLithoPotential
                        2,     //  DefaultLithoDelayMs
                        true,
                        true,                                                                   //  _LithoDependent
                        true,  //  DisplayCurrent 
                        true,  //  DisplayPotential
                        false, //  Has DAtoChannel
                        true,  //  HasSMU
                        true,  //  Has_Tip
                        true,                     //  UsesDACHOrtipNrForSetCurrentRange 
                        true,
                        AppliedPotential.AP_POS_10V,              //  AppliedPotential  _MinimumPotential 
                        AppliedPotential.AP_NEG_10V,              //  AppliedPotential _MaximumPotential
                        true,                       //  _UsesRasterDependentPotentialRanges
                        PotentialRangeType.PRT_DEFAULT, //  Default PotentialRangeType in dependent raster
                        true,                     // TipNr is executed at Z_strobe (false = Xiasmos and others with TipNr 0 )
                        true,                   // Uses Direct AtoD
                        true,                   // use DAC2 for oszi.
                        true,

                        CurrentRangeBiStat.CRB_10nA,    // _MinimumCurrentRange 
                        CurrentRangeBiStat.CRB_100pA,   // _MaximumCurrentRange  ( the extendet biStat)

                        CurrentRangeBiStat.CRB_10mA,    // MinimumCurrentRangeNoSwitch 

                        false,                          //  NeedsUnitForeProgramming
                        false,                          //  NeedsDataSender
                        true,                           //  AppliedPotential_CanBeNegativeInInverseOperation

                        false,                          //  SupportsKillFunction
                        true,                           //  _SupportsSurfacePotentialInXYandIdle;
                        true,                           //  SupportsZField
                        false,                          //  SP_Needs_Offset_AtStrip 
                        false,                          //  SubStrip_SubC_NewMethod
                        true,                           //  SubstitutionTriggersSubC_UnconditionedInherited
                        true,                           //  SupportsSubstitutionStripWise
                        false,                          //  UsesPixelSubC
                        false,                          //  SupportsSubstitutionPixelWiseWithParameterInterface
                        true,                           //  Substitution_SubC_UnconditionedPerStrip
                        true,                           //  Substitution_SubC_UnconditionedPerXY_line
                        false,                          //  SupportsBackMinus
                        false,                          //  SupportsObjectiveRetractOnSubC
                        true,                           //  SupportsSubCforSpecialPixel
                        false,                          //  PIP_SupportsPileOfPointOnOff
                        true,                           //  SupportsSubC_InSubstitution

                        true,                           //  PointLiftAsPointKillType
                        false,                          //  PointLiftAllowsTipNrTurnWithOffSettling
                        false,                          //  PointLiftAsAcRoutine
                        false,                          //  SubCIsPureZafterXYreached
                        false,
                        false,
                        false,
                        false,
                        false,
                        true,
                        false,
                        false,
                        false,
                        true,
                        true,

                        DeviceDummyResistorSet.DRS_None,//   HasDummyLoadResistance

                        true,                           //  DirectCurrentMeasurementPossible
                        true,                           //  ProvidesDirectCurrentMeasurement
                        true,                           //  ProvidesDirectPotentialMeasurement
                        true,                           //  SupportsPostMeasureSettling
                        true,                           //  SupportsPreMeasureSettling
                        true                            //  SupportsConductionTest
                    ));
            }
        }
    #pragma warning restore IDE1006
    }

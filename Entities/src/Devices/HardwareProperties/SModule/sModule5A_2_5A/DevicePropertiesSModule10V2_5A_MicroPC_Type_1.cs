/*
 * Builds the capability record for the 2.5A/10V sModule with a MicroPC controller (the Type 1
 * variant), returned by the SModule dispatcher for DeviceType.SModule10V2_5A_MicroPC_Type_1. It
 * hands a fixed positional argument list to the DeviceHardwareProperties constructor and returns
 * the new object, keeping nothing. The class sits in the sModule5A_2_5A namespace, which the
 * dispatcher imports, and it relies on using static DeviceProperties to name the enums without
 * prefixes.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;
namespace Entities.Devices.HardwareProperties.SModule.sModule5A_2_5A
    {
    #pragma warning disable IDE1006
    internal static class DevicePropertiesSModule10V2_5A_MicroPC_Type_1
        {
        /// <summary>
        /// Returns a new object on every call and reads no external state. Its argument list is the
        /// same as that of the Type_0 and PIP_MicroPC tables for this module. The two DeviceType
        /// values stay distinct only because the dispatcher routes them to separate methods, so a
        /// later change to one variant can be made here alone.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
            {
            // The order of the values is the contract with the constructor, since none is named. A
            // missing or extra bool shifts everything after it without a compile error whenever
            // the shifted types still line up. The trailing comments label most positions. The
            // eleven unlabeled bools before DRS_None read false, false, false, false, false, true,
            // false, false, false, true, true here, which is the MicroPC pattern for the 10V
            // tables. Current bounds are AC_POS_2_5A and AC_NEG_2_5A, with CR_D_10A as the high
            // current range.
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

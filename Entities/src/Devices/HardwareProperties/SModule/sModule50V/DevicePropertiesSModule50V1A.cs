/*
 * Builds the capability record for the 1A/50V sModule with an Atmel controller, returned by the
 * SModule dispatcher for DeviceType.SModule50V1A. A fixed positional argument list goes to the
 * DeviceHardwareProperties constructor, and each call returns a new object with nothing cached.
 * The enum names rely on the using static directive for DeviceProperties. The class lives in its
 * own sModule50V namespace, which the dispatcher imports.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.SModule.sModule50V
    {
    #pragma warning disable IDE1006

    internal static class DevicePropertiesSModule50V1A
        {
        /// <summary>
        /// Deterministic, with no parameters. This table matches the 30V2A table except for the
        /// instance text sModule 1A/50V and the current bounds AC_POS_1A and AC_NEG_1A. It shares
        /// the Atmel pattern of unlabeled bools with the PIP_Atmel tables, but sets
        /// SupportsSubCforSpecialPixel to false, whereas the 10V tables set it to true.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
            {
            // Arguments are matched to constructor parameters purely by order. Inserting or
            // dropping one shifts all later values, and the bool runs let that compile. Unlabeled
            // bools have to be found by counting. The values passed are high current range
            // CR_D_10A, low and lowest CR_D_100pA, measuring circuit CR_D_10nA, and potential
            // bounds AP_POS_10V and AP_NEG_10V, the same potential pair the other tables use. The
            // eleven unlabeled bools before DRS_None read false, true, true, false, false, true,
            // false, false, false, true, true.
            return (new DeviceHardwareProperties(
                        "sModule 1A/50V",                                       //  string _DeviceInstanceType
                        ControllerType.CT_Atmel,                                //  ControllerType _ControllerType,                          
                        CurrentRange.CR_D_10A,                                    //  CurrentRange _AllowedHighCurrentRange
                        CurrentRange.CR_D_100pA,                                   //  CurrentRange _AllowedLowCurrentRange    
                        CurrentRange.CR_D_100pA,                                   //  CurrentRange _AllowedLowestCurrentRange  
                        CurrentRange.CR_D_10nA,                                   //  CurrentRange _CurrentRangeMeasuringCircuit 
                        AppliedCurrent.AC_POS_1A,                                //  AppliedCurrent _MinimumCurrent 
                        AppliedCurrent.AC_NEG_1A,                                //  AppliedCurrent _MaximumCurrent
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
                        false,                          //  SupportsSubCforSpecialPixel
                        false,                          //  PIP_SupportsPileOfPointOnOff
                        true,                           //  SupportsSubC_InSubstitution

                        true,                           //  PointLiftAsPointKillType
                        false,                          //  PointLiftAllowsTipNrTurnWithOffSettling
                        false,                          //  PointLiftAsAcRoutine
                        false,                          //  SubCIsPureZafterXYreached
                        false,
                        true,
                        true,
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

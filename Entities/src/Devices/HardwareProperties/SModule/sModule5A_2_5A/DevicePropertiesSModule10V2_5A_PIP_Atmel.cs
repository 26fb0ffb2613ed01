/*
 * Builds the capability record for the 2.5A/10V sModule driven by an Atmel controller, returned by
 * the SModule dispatcher for DeviceType.SModule10V2_5A_PIP_Atmel. A single constructor call with
 * fixed positional arguments produces a new DeviceHardwareProperties on each call, with no state
 * kept. The enum names come through the using static directive for DeviceProperties, and the class
 * lives in the sModule5A_2_5A namespace that the dispatcher imports.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;
namespace Entities.Devices.HardwareProperties.SModule.sModule5A_2_5A
    {
    #pragma warning disable IDE1006
    internal static class DevicePropertiesSModule10V2_5A_PIP_Atmel
        {

        /// <summary>
        /// Deterministic and input-free. Compared with the MicroPC tables for this module, only two
        /// things change: ControllerType is CT_Atmel, and the second and third of the eleven
        /// unlabeled bools before DRS_None are true instead of false. Everything else, including
        /// the ranges, matches them.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
            {
            // Positional arguments, so order is everything. Adding or removing a value shifts all
            // later values, and a run of bools absorbs the shift without a compile error. The
            // unlabeled bools can be checked only by counting. To carry a change across the 10V
            // family, compare position by position with the sibling tables rather than by the
            // comments. The unlabeled run here is false, true, true, false, false, true, false,
            // false, false, true, true. Current bounds are AC_POS_2_5A and AC_NEG_2_5A, and
            // potential bounds are AP_POS_10V and AP_NEG_10V.
            return (new DeviceHardwareProperties(
                        "sModule 2.5A/10V",                                        //  string _DeviceInstanceType
                        ControllerType.CT_Atmel,                                //  ControllerType _ControllerType,                          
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

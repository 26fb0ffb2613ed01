/*
 * Builds the capability record for the PipTestBoard device by passing one long, fixed argument
 * list to the DeviceHardwareProperties constructor. Nothing is read, stored or cached, and every
 * call constructs a new object with the same contents, so no two callers ever share an instance
 * from here. The SModule dispatcher in this document has no case that returns this table. The enum
 * values are written without a type prefix, so the using static directive for DeviceProperties has
 * to stay.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.TestBoards
{
    #pragma warning disable IDE1006
    internal static class DevicePropertiesPipTestBoard
    {
        /// <summary>
        /// Takes no input and cannot fail on bad input, because the result depends only on the
        /// literals below. Its ranges are smaller than those of every sModule table. The high
        /// current range is CR_D_10mA rather than CR_D_10A or CR_D_1A, the low range is CR_D_10nA
        /// rather than CR_D_100pA, and the current bounds are AC_POS_0_03A and AC_NEG_0_03A rather
        /// than whole amperes.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
            {
            // Every argument is positional, so the order must match the constructor's parameter
            // list exactly. If one value is inserted, dropped or swapped, every later value
            // shifts. Among neighbours of the same type, such as the long runs of bools, the code
            // still compiles but feeds values to the wrong settings. The trailing comments are the
            // only labels, and several bools have none, so check those by counting against another
            // table. Other differences from the sModule tables: use DAC2 for oszi is false,
            // AppliedPotential_CanBeNegativeInInverseOperation is false, and the eleven unlabeled
            // bools before DRS_None end in false, false where theirs end in true, true.
            return (new DeviceHardwareProperties(
                        "PipTestBoard",                                         //  string _DeviceInstanceType
                        ControllerType.CT_Atmel,                                //  ControllerType _ControllerType,                          
                        CurrentRange.CR_D_10mA,                                 //  CurrentRange _AllowedHighCurrentRange
                        CurrentRange.CR_D_10nA,                                 //  CurrentRange _AllowedLowCurrentRange    
                        CurrentRange.CR_D_100pA,                                //  CurrentRange _AllowedLowestCurrentRange  
                        CurrentRange.CR_D_10nA,                                 //  CurrentRange _CurrentRangeMeasuringCircuit 
                        AppliedCurrent.AC_POS_0_03A,                            //  AppliedCurrent _MinimumCurrent 
                        AppliedCurrent.AC_NEG_0_03A,                            //  AppliedCurrent _MaximumCurrent
                        AppliedPotential.AP_POS_10V,                            //  AppliedPotential PotentialUpLimit      
                        AppliedPotential.AP_NEG_10V,                            //  AppliedPotential _PotentialDownLimit
                        DirectConnectStateType.csd_0,                           //  DirectConnectStateType _DirectStateType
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
                        true,                                                                   //  DisplayCurrent 
                        true,                                                                   //  DisplayPotential
                        false,                                                                  //  Has DAtoChannel
                        true,                                                                   //  HasSMU
                        true,                                                                   //  Has_Tip
                        true,                                                                   //  UsesDACHOrtipNrForSetCurrentRange 
                        true,
                        AppliedPotential.AP_POS_10V,                                            //  AppliedPotential  _MinimumPotential 
                        AppliedPotential.AP_NEG_10V,                                            //  AppliedPotential _MaximumPotential
                        true,                                                                   //  _UsesRasterDependentPotentialRanges
                        PotentialRangeType.PRT_DEFAULT,                                         //  Default PotentialRangeType in dependent raster
                        true,                                                                   // TipNr is executed at Z_strobe (false = Xiasmos and others with TipNr 0 )
                        true,                                                                   // Uses Direct AtoD
                        false,                                                                  // use DAC2 for oszi.
                        true,

                        CurrentRangeBiStat.CRB_10nA,                                            // _MinimumCurrentRange 
                        CurrentRangeBiStat.CRB_100pA,                                           // _MaximumCurrentRange  ( the extendet biStat)

                        CurrentRangeBiStat.CRB_10mA,                                            // MinimumCurrentRangeNoSwitch 

                        false,                          //  NeedsUnitForeProgramming
                        false,                          //  NeedsDataSender
                        false,                          //  AppliedPotential_CanBeNegativeInInverseOperation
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
                        false,
                        false,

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

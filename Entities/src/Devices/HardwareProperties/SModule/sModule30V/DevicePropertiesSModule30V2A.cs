/*
 * Builds the capability record for the 2A/30V sModule with an Atmel controller, returned by the
 * SModule dispatcher for DeviceType.SModule30V2A. The constructor receives a fixed positional
 * argument list, and each call returns a new object with no state kept. The enum names are reached
 * through the using static directive for DeviceProperties, and the class sits in the sModule30V
 * namespace that the dispatcher imports.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.SModule.sModule30V
    {
    #pragma warning disable IDE1006

    internal static class DevicePropertiesSModule30V2A
        {
        /// <summary>
        /// Input-free and repeatable. The values passed are the same as in the 50V1A table except
        /// for the instance text sModule 2A/30V and the current bounds AC_POS_2_5A and AC_NEG_2_5A.
        /// It also shares SupportsSubCforSpecialPixel false and the Atmel-style unlabeled bools
        /// with that table.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
            {
            // Nothing is named, so the position of each value decides which parameter receives it.
            // One extra or missing value shifts all later ones, and bool runs hide the shift from
            // the compiler. Count from a labelled position to reach an unlabeled bool. The values
            // passed are high current range CR_D_10A, low and lowest CR_D_100pA, measuring circuit
            // CR_D_10nA, current bounds AC_POS_2_5A and AC_NEG_2_5A, and potential bounds
            // AP_POS_10V and AP_NEG_10V. Use DAC2 for oszi is true, and
            // AppliedPotential_CanBeNegativeInInverseOperation is true.
            return (new DeviceHardwareProperties(
                        "sModule 2A/30V",                                       //  string _DeviceInstanceType
                        ControllerType.CT_Atmel,                                //  ControllerType _ControllerType,                          
                        CurrentRange.CR_D_10A,                                   //  CurrentRange _AllowedHighCurrentRange
                        CurrentRange.CR_D_100pA,                                   //  CurrentRange _AllowedLowCurrentRange    
                        CurrentRange.CR_D_100pA,                                   //  CurrentRange _AllowedLowestCurrentRange  
                        CurrentRange.CR_D_10nA,                                   //  CurrentRange _CurrentRangeMeasuringCircuit 
                        AppliedCurrent.AC_POS_2_5A,                               //  AppliedCurrent _MinimumCurrent 
                        AppliedCurrent.AC_NEG_2_5A,                               //  AppliedCurrent _MaximumCurrent
                        AppliedPotential.AP_POS_10V,                              //  AppliedPotential PotentialUpLimit      
                        AppliedPotential.AP_NEG_10V,                              //  AppliedPotential _PotentialDownLimit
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

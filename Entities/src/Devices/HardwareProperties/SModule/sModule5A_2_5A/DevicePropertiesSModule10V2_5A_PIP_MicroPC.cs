/*
 * Builds the capability record for the PIP variant of the 2.5A/10V sModule with a MicroPC
 * controller, returned by the SModule dispatcher for DeviceType.SModule10V2_5A_PIP_MicroPC. One
 * constructor call with fixed positional values yields a new object on each call, and nothing is
 * stored. The enums are named without prefixes through the using static directive for
 * DeviceProperties, and the class is declared in the sModule5A_2_5A namespace.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;
namespace Entities.Devices.HardwareProperties.SModule.sModule5A_2_5A
    {
    #pragma warning disable IDE1006
    internal static class DevicePropertiesSModule10V2_5A_PIP_MicroPC
        {

        /// <summary>
        /// Reads nothing and changes nothing, so its output is fixed. Although its DeviceType
        /// carries PIP in the name, its arguments equal those of the Type_0 and Type_1 MicroPC
        /// tables for this module. It does not share the CT_Atmel controller or the true, true pair
        /// of unlabeled bools found in the PIP_Atmel table.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
            {
            // The values bind to constructor parameters purely by order, so inserting or removing
            // one misaligns all later values. Same-typed neighbours keep that compiling. Positions
            // without a trailing label must be identified by counting from a labelled one. Ranges
            // are high current range CR_D_10A, low and lowest range CR_D_100pA, measuring circuit
            // CR_D_10nA, current bounds AC_POS_2_5A and AC_NEG_2_5A, and potential bounds
            // AP_POS_10V and AP_NEG_10V. SupportsSubCforSpecialPixel is true, as in all 10V
            // tables.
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

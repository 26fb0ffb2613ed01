/*
 * Builds the capability record for the PIP variant of the 2A/20V sModule with a MicroPC
 * controller, returned by the SModule dispatcher for DeviceType.SModule20V2A_PIP_MicroPC. It
 * passes fixed positional values to the DeviceHardwareProperties constructor and returns a new
 * object per call, storing nothing. The enum names are used unprefixed through the using static
 * directive for DeviceProperties, and the class sits in the sModule20V namespace.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.SModule.sModule20V
    {
    #pragma warning disable IDE1006

    internal static class DevicePropertiesSModule20V2A_PIP_MicroPC
        {
        /// <summary>
        /// Parameterless and deterministic. Its values are identical to those of the 20V2A_MicroPC
        /// table, which only differs in naming four arguments. Against the 20V2A_PIP_Atmel table,
        /// only ControllerType differs, so a change meant for the whole 20V group belongs in all
        /// three files.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
            {

            // All values bind by order, so the count of earlier arguments decides where each later
            // one lands. A slip inside the bool runs compiles and silently swaps settings. Bools
            // without trailing comments have to be located by counting. The values passed are high
            // current range CR_D_1A, low and lowest CR_D_100pA, measuring circuit CR_D_10nA,
            // current bounds AC_POS_2_5A and AC_NEG_2_5A, and potential bounds AP_POS_10V and
            // AP_NEG_10V. SupportsSubCforSpecialPixel is false and use DAC2 for oszi is true.
            return (new DeviceHardwareProperties(
                        "sModule 2A/20V",                                        //  string _DeviceInstanceType
                        ControllerType.CT_MicroPC,                                //  ControllerType _ControllerType,                          
                        CurrentRange.CR_D_1A,                                    //  CurrentRange _AllowedHighCurrentRange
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

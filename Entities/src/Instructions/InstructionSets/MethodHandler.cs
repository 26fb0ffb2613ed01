/*
 * Turns a method type and technique pair into a method object for the instrument. CreateMethod
 * first builds the starting parameter list through GetInitParameters. That step takes the shared
 * defaults from BaseParameterHandler, applies any access mode and device configuration in
 * SetDConfig, and writes the chosen type and technique into their parameters. GetMethod then picks
 * the concrete method class with a nested switch and passes it the seeded list and the one
 * ParameterHandler held by this instance. Each call builds a new list and a new method, so results
 * share nothing but that handler.
 */
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets.Methods;
using Entities.Instructions.ParameterHandlers;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.IntParameters.Base;
using Entities.NewInstructions.Parameters.OrdinalParameters.Base;
using Entities.NewInstructions.Parameters.ParameterHandlers;

namespace Entities.Instructions.InstructionSets;

/// <summary>
/// Holds no per-call state, so one instance can create any number of methods in turn.
/// </summary>
public class MethodHandler
{
    /// <summary>
    /// This single handler is given to every method this instance creates.
    /// </summary>
    private readonly ParameterHandler _parameterHandler;

    public MethodHandler(ParameterHandler parameterHandler)
    {
        _parameterHandler = parameterHandler;
    }

    /// <summary>
    /// The optional arguments stay null unless the caller has a device setting to impose; null
    /// leaves the default access mode and DConfig value untouched. A type and technique pair with
    /// no matching class throws ArgumentOutOfRangeException before any method exists.
    /// </summary>
    public Methods.Method CreateMethod(ParameterEnums.MethodType methodType, ParameterEnums.MethodTechnique methodTechnique, AccessMode? accessMode = null, int? Dconfig = null)
    {
        var baseParameters = GetInitParameters(
            methodType,
            methodTechnique,
            accessMode,
            Dconfig
        );

        // The parameters are built before the method, so the constructor receives a list whose
        // type, technique and DConfig are already set.
        return GetMethod(methodType, methodTechnique, baseParameters);
    }

    private Methods.Method GetMethod(ParameterEnums.MethodType methodType, ParameterEnums.MethodTechnique methodTechnique,
        List<GarteniaParameter> baseParameters)
    {
        // The outer switch selects by type and the inner one by technique, so a technique must
        // belong to its type. For example, MTP_CV with MT_LS_STANDARD reaches the inner default
        // arm and throws "Could not map: MTP_CV, MT_LS_STANDARD". Adding a technique needs an arm
        // here under its own type.
        return methodType switch
        {
            ParameterEnums.MethodType.MTP_LS => methodTechnique switch
            {
                ParameterEnums.MethodTechnique.MT_LS_STANDARD => new Methods.Method.LinearSweepStandardMethod(_parameterHandler, baseParameters),
                ParameterEnums.MethodTechnique.MT_LS_CURRAVG => new Methods.Method.LinearSweepCurrentAveragingMethod(_parameterHandler,
                    baseParameters),
                ParameterEnums.MethodTechnique.MT_LS_TRUELIN => new Methods.Method.LinearSweepTrueLinearMethod(_parameterHandler, baseParameters),
                ParameterEnums.MethodTechnique.MT_LS_GALV => new Methods.Method.LinearSweepGalvanostaticMethod(_parameterHandler,
                    baseParameters),
                _ => throw new ArgumentOutOfRangeException($"Could not map: {methodType}, {methodTechnique}")
            },
            ParameterEnums.MethodType.MTP_CV => methodTechnique switch
            {
                ParameterEnums.MethodTechnique.MT_CV_STANDARD => new Methods.Method.CyclicVoltammetryStandardMethod(_parameterHandler,
                    baseParameters),
                ParameterEnums.MethodTechnique.MT_CV_CURRAVG => new Methods.Method.CyclicVoltammetryCurrentAveragingMethod(_parameterHandler,
                    baseParameters),
                ParameterEnums.MethodTechnique.MT_CV_TRUELIN => new Methods.Method.CyclicVoltammetryTrueLinearMethod(_parameterHandler,
                    baseParameters),
                ParameterEnums.MethodTechnique.MT_CV_GALV => new Methods.Method.CyclicVoltammetryGalvanostaticMethod(_parameterHandler,
                    baseParameters),
                _ => throw new ArgumentOutOfRangeException($"Could not map: {methodType}, {methodTechnique}")
            },
            ParameterEnums.MethodType.MTP_TR => methodTechnique switch
            {
                ParameterEnums.MethodTechnique.MT_TR_CHRONOAMP => new Methods.Method.TransientsChronoAmperometryMethod(_parameterHandler,
                    baseParameters),
                ParameterEnums.MethodTechnique.MT_TR_CHRONOPOT => new Methods.Method.TransientsChronoPotentiometryMethod(_parameterHandler,
                    baseParameters),
                ParameterEnums.MethodTechnique.MT_TR_MIXEDMODE => new Methods.Method.TransientsMixedModeMethod(_parameterHandler,
                    baseParameters),
                ParameterEnums.MethodTechnique.MT_TR_ELECNOISE => new Methods.Method.TransientsChronoElectrochemicalNoiseMethod(_parameterHandler,
                    baseParameters),
                _ => throw new ArgumentOutOfRangeException($"Could not map: {methodType}, {methodTechnique}")
            },
            ParameterEnums.MethodType.MTP_EA => methodTechnique switch
            {
                ParameterEnums.MethodTechnique.MT_EA_AMPDETECTION => new Methods.Method.ElectroAnalysisAmperometricDetectionMethod(_parameterHandler,
                    baseParameters),
                ParameterEnums.MethodTechnique.MT_EA_DIFFERENTIALPULSE => new Methods.Method.ElectroAnalysisDifferentialPulseMethod(_parameterHandler,
                    baseParameters),
                ParameterEnums.MethodTechnique.MT_EA_SQUAREWAVE => new Methods.Method.ElectroAnalysisSquareWaveMethod(_parameterHandler, baseParameters),
                ParameterEnums.MethodTechnique.MT_EA_ACVOLTAMMETRY => new Methods.Method.ElectroAnalysisACVoltammetryMethod(_parameterHandler,
                    baseParameters),
                ParameterEnums.MethodTechnique.MT_EA_POTSTRIPPING => new Methods.Method.ElectroAnalysisPotentiometricStrippingMethod(_parameterHandler,
                    baseParameters),
                ParameterEnums.MethodTechnique.MT_EA_ACDETECTION => new Methods.Method.ElectroAnalysisACDetectionMethod(_parameterHandler, baseParameters),
                ParameterEnums.MethodTechnique.MT_EA_NORMALPULSEVOLTAMMETRY => new Methods.Method.ElectroAnalysisNormalPulseVoltammetryMethod(
                    _parameterHandler,
                    baseParameters),
                ParameterEnums.MethodTechnique.MT_EA_VOLTAMMETRICPULSEBUILDER => new Methods.Method.ElectroAnalysisVoltammetricPulseBuilderMethod(
                    _parameterHandler,
                    baseParameters),
                ParameterEnums.MethodTechnique.MT_EA_ACVOLTAMMETRY2 => new Methods.Method.ElectroAnalysisACVoltammetryChronoMethod(_parameterHandler,
                    baseParameters),
                _ => throw new ArgumentOutOfRangeException($"Could not map: {methodType}, {methodTechnique}")
            },
            ParameterEnums.MethodType.MTP_IM => methodTechnique switch
            {
                ParameterEnums.MethodTechnique.MT_IM_CONSTANTE => new Methods.Method.ImpedanceConstantEMethod(_parameterHandler, baseParameters),
                ParameterEnums.MethodTechnique.MT_IM_CONSTANTI => new Methods.Method.ImpedanceConstantIMethod(_parameterHandler, baseParameters),
                ParameterEnums.MethodTechnique.MT_IM_POTENTIALSCAN => new Methods.Method.ImpedancePotentialScanMethod(_parameterHandler,
                    baseParameters),
                ParameterEnums.MethodTechnique.MT_IM_CURRENTSCAN => new Methods.Method.ImpedanceCurrentScanMethod(_parameterHandler,
                    baseParameters),
                _ => throw new ArgumentOutOfRangeException($"Could not map: {methodType}, {methodTechnique}")
            },
            ParameterEnums.MethodType.MTP_CO => methodTechnique switch
            {
                ParameterEnums.MethodTechnique.MT_CO_EOCMONITOR => new Methods.Method.CorrosionEocMonitorMethod(_parameterHandler, baseParameters),
                ParameterEnums.MethodTechnique.MT_CO_POLARIZATIONRESISTANCE => new Methods.Method.CorrosionPolarizationResistanceMethod(
                    _parameterHandler,
                    baseParameters),
                ParameterEnums.MethodTechnique.MT_CO_TAFELPLOT => new Methods.Method.CorrosionTafelPlotMethod(_parameterHandler, baseParameters),
                ParameterEnums.MethodTechnique.MT_CO_POTENTIODYNAMIC => new Methods.Method.CorrosionPotentiodynamicMethod(_parameterHandler,
                    baseParameters),
                ParameterEnums.MethodTechnique.MT_CO_CYCLICPOLARIZATION => new Methods.Method.CorrosionCyclicPolarizationMethod(_parameterHandler,
                    baseParameters),
                ParameterEnums.MethodTechnique.MT_CO_GALVANICCORROSION => new Methods.Method.CorrosionGalvanicCorrosionMethod(_parameterHandler,
                    baseParameters),
                ParameterEnums.MethodTechnique.MT_CO_CORROSIONRATEMONITOR => new Methods.Method.CorrosionCorrosionRateMonitorMethod(_parameterHandler,
                    baseParameters),
                _ => throw new ArgumentOutOfRangeException($"Could not map: {methodType}, {methodTechnique}")
            },
            _ => throw new ArgumentOutOfRangeException($"Could not map: {methodType}, {methodTechnique}")
        };
    }

    /// <summary>
    /// Returns a new list on each call, filled in three steps: defaults, then device configuration,
    /// then method type and technique.
    /// </summary>
    private static List<GarteniaParameter> GetInitParameters(ParameterEnums.MethodType methodType, ParameterEnums.MethodTechnique methodTechnique,
        AccessMode? accessMode = null, int? dConfig = null)
    {
        var initParameters = BaseParameterHandler.GetInitParameters();

        // Device configuration is applied before type and technique, so it is in place when the
        // technique parameter is filled.
        SetDConfig(initParameters, accessMode, dConfig);

        // Find returns the first parameter with this ID. The type pattern skips the step silently
        // if there is no such parameter or it is not a MethodTypeParameter.
        if (initParameters.Find(x => x.ParameterID == ParameterID.PID_MethodType) is MethodTypeParameter methodTypeParameter)
        {
            methodTypeParameter.Value = methodType;
        }

        if (initParameters.Find(x => x.ParameterID == ParameterID.PID_MethodTechnique) is MethodTechniqueParameter methodTechniqueParameter)
        {
            // Loads the techniques allowed for this type before the value is assigned, so the
            // technique is set against the list for its own type. Keep this order.
            methodTechniqueParameter.GetAndSetMethodTechniqueEnumsForMethodType(methodType);
            methodTechniqueParameter.Value = methodTechnique;
        }

        return initParameters;
    }

    /// <summary>
    /// Changes the DConfig parameter in place in the list it is given, and returns nothing.
    /// </summary>
    private static void SetDConfig(List<GarteniaParameter> baseParameters, AccessMode? accessMode = null, int? dConfig = null)
    {
        // If the list has no DConfig parameter of the expected class, both optional settings are
        // ignored without error.
        if (baseParameters.Find(x => x.ParameterID == ParameterID.PID_DConfig) is not DConfigParameter dConfigParameter)
        {
            return;
        }

        // Access mode is applied before the explicit value, and each step runs only when its
        // argument is non-null.
        if (accessMode != null)
        {
            dConfigParameter.SetAccessModeDConfig(accessMode.Value);
        }

        if (dConfig != null)
        {
            // An explicit DConfig value is written last, so it overrides whatever the defaults or
            // the access mode step left.
            dConfigParameter.Value = dConfig.Value;
        }
    }
}

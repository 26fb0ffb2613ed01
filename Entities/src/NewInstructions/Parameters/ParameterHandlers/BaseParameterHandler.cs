/*
 * Builds the fresh parameter lists a method starts from: a short list naming the method's type,
 * technique and configuration, and a longer list of data-handling text fields followed by report,
 * filter, stability, hardware-option, data and auxiliary parameters. Every call constructs new
 * instances, so a caller can change the returned objects without affecting a list returned to
 * another caller.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.BoolParameters.Base;
using Entities.NewInstructions.Parameters.DialogParameters.Base;
using Entities.NewInstructions.Parameters.IntParameters.Base;
using Entities.NewInstructions.Parameters.OrdinalParameters.Base;
using Entities.NewInstructions.Parameters.StringParameters;
using Entities.NewInstructions.Parameters.SubListParameters.Base;
using Entities.NewInstructions.Parameters.SubListParameters.Method;

namespace Entities.NewInstructions.Parameters.ParameterHandlers;

internal static class BaseParameterHandler
{
    /// <summary>
    /// The returned list keeps the order written here: type first, technique second, configuration
    /// third.
    /// </summary>
    public static List<GarteniaParameter> GetInitParameters()
    {
        List<GarteniaParameter> parameters = new List<GarteniaParameter>
        {
            new MethodTypeParameter(),
            new MethodTechniqueParameter(),
            new DConfigParameter()
        };
        return parameters;
    }

    public static List<GarteniaParameter> GetBaseParameters()
    {
       
        List<GarteniaParameter> baseParameters = new List<GarteniaParameter>
        {
            new GarteniaStringParameter{Name = "Title", DisplayName = "Title", ParameterID = ParameterID.PID_Title, HelpID = HelpID.HLPID_2020, IsActiveParameter = false, ShowInGrid = true, UnitText = "", Value = "Scan 1",  AccessMode =Entities.Enums.AccessMode.PRIMARY, ParameterGroup = ParameterGroup.DataHandling},
            new RedefineFileNameParameter(),
            new GarteniaStringParameter{Name = "Library", DisplayName = "Library", ParameterID = ParameterID.PID_Library, IsActiveParameter = false, ShowInGrid = true,  Value = "Primary", ParameterGroup = ParameterGroup.DataHandling},
            new GarteniaStringParameter{Name = "Project", DisplayName = "Project", ParameterID = ParameterID.PID_Project, IsActiveParameter = false, ShowInGrid = true,  Value = "Project_1", ParameterGroup = ParameterGroup.DataHandling},
           
            
            new ReportParameter(),
            new FilterParameter(),
            new StabilityParameter(),
            new WE2AsAnalogOutputEnabledParameter(),
            new EAtWE2EnabledParameter(),
            new FloatingEnabledParameter(),
            new EExtendedRangeEnabledParameter(),
            new EDoublerEnabledParameter(),
            new EExtender50VEnabledParameter(),
            new CompactStatPlusType1EnabledParameter(),
            new CompactStatPlusType2EnabledParameter(),
            new GarteniaBoostType1Parameter(),
            new GarteniaBoostType2Parameter(),
            new MeaMux32EnabledParameter(),
            new MultiWE32Parameter(),
            new ExternalBipotentiostatEnabledParameter(),
            new ACInputEnabledParameter(),
            new StackAnalyserEnabledParameter(),
            new GarteniaBoost10012Parameter(),
            new DataOptionsParameter(),
            new AuxParameter(),
        };
        return baseParameters;
    }
}

/*
 * Computes derived values from one parameter of the set found for the procedure and level,
 * choosing the calculation by resolver type. The interval types divide a float parameter by an
 * interval from ProcessHelpers. RepeatInt derives a count from duration and scan time, PulseTime
 * works from the pulse level count, and MethodConfig refreshes a config parameter from its method.
 * A mismatch of set, parameter type or method type yields null.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets.Methods;
using Entities.Instructions.CommArray.CommArrayValues.Helpers;
using Entities.Instructions.Procedures;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.FloatParameters;
using Entities.NewInstructions.Parameters.IntParameters;
using Entities.NewInstructions.Parameters.IntParameters.Base;
using Entities.NewInstructions.ParameterSets;

namespace Entities.Instructions.CommArray.CommArrayValues
{
    public class CommArrayCustomParameterValue : CommArrayValue
    {
        private readonly ParameterID _parameterID;
        private readonly CustomResolverType _parameterResolverType;

        public CommArrayCustomParameterValue(ParameterID ParameterID, InstructionSetType instructionSetType, CustomResolverType ParameterResolverType) : base(instructionSetType)
        {
            _parameterID = ParameterID;
            _parameterResolverType = ParameterResolverType;
        }

        /// <summary>
        /// Without an explicit set type, the parameter is looked up in MethodWrapper.
        /// </summary>
        public CommArrayCustomParameterValue(ParameterID ParameterID, CustomResolverType ParameterResolverType) : base(InstructionSetType.MethodWrapper)
        {
            _parameterID = ParameterID;
            _parameterResolverType = ParameterResolverType;
        }

        public override object? ResolveValue(Procedure procedure) => ResolveValue(procedure, 1);

        public override object? ResolveValue(Procedure procedure, int level)
        {
            // If no set is found for this procedure and level, null is returned at once. A missing
            // parameter is handled by each resolver type below.
            IGarteniaParameterSet? instructionSetBase = RetrieveInstructionSet(procedure, level);

            if (instructionSetBase != null)
            {
                GarteniaParameter? parameter = instructionSetBase.GetParameter(_parameterID);

                if (_parameterResolverType == CustomResolverType.ProcessInterval_runtime)
                {
                    if (parameter as GarteniaFloatParameter is GarteniaFloatParameter fp)
                    {
                        // The EOC monitor method divides by eocinterv and the three methods below
                        // divide by intertime. Any other set, or a parameter that is not a float,
                        // falls through to null.
                        if (instructionSetBase is Method.CorrosionEocMonitorMethod)
                        {
                            float eocinterv = ProcessHelpers.GetProcessInterval_eocinterv(instructionSetBase, _parameterID);
                            // Example: 60 divided by an eocinterv of 0.5 gives 120.
                            return fp.Value / eocinterv;
                        }
                        else if (instructionSetBase is Method.ElectroAnalysisACDetectionMethod || instructionSetBase is Method.CorrosionGalvanicCorrosionMethod || instructionSetBase is Method.TransientsChronoElectrochemicalNoiseMethod)
                        {
                            float intertime = ProcessHelpers.GetProcessInterval_intertime(instructionSetBase, _parameterID);
                            return fp.Value / intertime;
                        }
                    }
                }
                else if (_parameterResolverType == CustomResolverType.ProcessInterval_intertime || _parameterResolverType == CustomResolverType.ProcessInterval_datareduc)
                {
                    if (parameter as GarteniaFloatParameter is GarteniaFloatParameter fp)
                    {
                        // Both resolver types use the same formula, the float value over
                        // intertime, for any method type. Example: 30 over an intertime of 2 gives
                        // 15.
                        float intertime = ProcessHelpers.GetProcessInterval_intertime(instructionSetBase, _parameterID);
                        return fp.Value / intertime;
                    }
                }
                else if (_parameterResolverType == CustomResolverType.RepeatInt)
                {
                    if (parameter as GarteniaIntParameter is GarteniaIntParameter ip)
                    {
                        // Computes 60 times the process duration, divided by the scan time plus
                        // this parameter's value, then rounds. Example: duration 10, scan time 1.5
                        // and value 0.5 give 600 / 2 = 300.
                        return Math.Round(60 * ProcessHelpers.GetProcessDuration(instructionSetBase, _parameterID) / (ProcessHelpers.GetProcessScanTime(instructionSetBase, _parameterID) + ip.Value));
                    }
                }
                else if (_parameterResolverType == CustomResolverType.PulseTime)
                {
                    // Ignores the configured parameter ID and reads PID_PulseDefinition_NLevels
                    // instead; the pulse time is computed from that parameter.
                    if (instructionSetBase.GetParameter(ParameterID.PID_PulseDefinition_NLevels) as GarteniaIntParameter is GarteniaIntParameter ip)
                    {
                        return ProcessHelpers.GetPulseTimePulseDefinition(instructionSetBase, ip);
                    }
                }
                else if (_parameterResolverType == CustomResolverType.MethodConfig)
                {
                    if (parameter is DConfigParameter dc)
                    {
                        if (instructionSetBase is Method method)
                        {
                            // SetValueDConfig is called with the method before Value is read, so
                            // the returned value reflects that call.
                            dc.SetValueDConfig(method);

                            return dc.Value;
                        }
                    }
                }
                // Reached when the resolver type matches no branch or when its type checks fail.
                return null;
            }
            return null;
        }
    }
}

/*
 * Reads a parameter from the set found for the procedure and level and returns a value chosen by
 * resolver type. By default this is the raw value. Other types give a value gated on visibility,
 * an ordinal value that depends on access mode, an RDE speed converted by the device's analog
 * output type, or an ordinal's selected index.
 */
using Entities.Devices.Enums.DeviceProperties;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.Procedures;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.OrdinalParameters;
using Entities.NewInstructions.ParameterSets;

namespace Entities.Instructions.CommArray.CommArrayValues
{
    public class CommArrayParameterValue : CommArrayValue
    {
        private readonly ParameterID _parameterID;
        private readonly ParameterValueResolverType _parameterResolverType;

        public CommArrayParameterValue(ParameterID ParameterID, InstructionSetType instructionSetType, ParameterValueResolverType ParameterResolverType = ParameterValueResolverType.Value) : base(instructionSetType)
        {
            _parameterID = ParameterID;
            _parameterResolverType = ParameterResolverType;
        }

        public CommArrayParameterValue(ParameterID ParameterID, ParameterValueResolverType ParameterResolverType = ParameterValueResolverType.Value) : base(InstructionSetType.MethodWrapper)
        {
            _parameterID = ParameterID;
            _parameterResolverType = ParameterResolverType;
        }

        public override object? ResolveValue(Procedure procedure) => ResolveValue(procedure, 1);

        public override object? ResolveValue(Procedure procedure, int level)
        {
            // An Undefined ID returns null without looking up any set.
            if (_parameterID != ParameterID.PID_Undefined)
            {
                GarteniaParameter? parameter = RetrieveInstructionSet(procedure, level)?.GetParameter(_parameterID);

                return ResolveBasedOnResolverType(parameter, procedure);
            }

            return null;
        }

        private object? ResolveBasedOnResolverType(GarteniaParameter? parameter, Procedure procedure)
        {
            // Returns false, not null, when the parameter is missing, inactive or not shown in the
            // grid.
            if (_parameterResolverType == ParameterValueResolverType.ValueVisibleAndActive)
            {
                if (parameter != null && parameter.IsActiveParameter && parameter.ShowInGrid)
                {
                    return parameter.Value;
                }
                return false;
            }

            if (_parameterResolverType == ParameterValueResolverType.AutoCrMin)
            {
                if (parameter is GarteniaOrdinalParameter iop)
                {
                    // Doctor mode takes the last entry of the ordinal list regardless of the
                    // current selection; other modes use the selected value.
                    if (procedure.AccessMode == AccessMode.SERVICE)
                    {
                        return iop?.GetCommArrayValue(iop.OrdinalList.LastOrDefault());
                    }
                    else
                    {
                        return iop?.GetCommArrayValue();
                    }
                }
                else
                {
                    // AutoCrMin and AutoCrMax throw when the parameter is missing or not ordinal.
                    throw new NotImplementedException($"Cannot retrieve CommArray value for non-ordinal parameter {_parameterID}");
                }
            }


            if (_parameterResolverType == ParameterValueResolverType.AutoCrMax)
            {
                if (parameter is GarteniaOrdinalParameter iop)
                {
                    // Mirrors AutoCrMin, except that Doctor mode takes the first entry of the
                    // list.
                    if (procedure.AccessMode == AccessMode.SERVICE)
                    {
                        return iop?.GetCommArrayValue(iop.OrdinalList.FirstOrDefault());
                    }
                    else
                    {
                        return iop?.GetCommArrayValue();
                    }
                }
                else
                {
                    throw new NotImplementedException($"Cannot retrieve CommArray value for non-ordinal parameter {_parameterID}");
                }
            }

            // For RDE procedures the analog out signal that is returned by the deviceInfo

            if (_parameterResolverType == ParameterValueResolverType.RdeSpeed)
            {
                // The result depends on the device's analog output type as well as on the speed.
                AnalogOutType analogOutType = procedure.DeviceInfo.AnalogOutputType;
                float speed = (float)(parameter?.Value);
                return analogOutType.CalculateRdeSpeed(speed);
            }

            // Return index instead of value, used for ordinalStringParameters

            if (_parameterResolverType == ParameterValueResolverType.OrdinalTypeIndex)
            {
                // Under OrdinalTypeIndex, parameters that are not ordinal fall through to their
                // raw value.
                if (parameter is GarteniaOrdinalParameter iop)
                {
                    return iop.SelectedIndex;
                }
            }

            // The default path, also used by the Value type; a missing parameter gives null.
            return parameter?.Value;
        }
    }
}

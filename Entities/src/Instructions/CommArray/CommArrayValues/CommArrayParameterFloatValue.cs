/*
 * Reads a parameter from the set found for the procedure and level. When it is a float parameter,
 * its value is converted with FloatValueHelpers.GetFloatTuple, and some resolver types force the
 * sign first. Parameters of other types fall back to their raw value.
 */
using Entities.Instructions.CommArray.CommArrayValues.Helpers;
using Entities.Instructions.Enums;
using Entities.Instructions.Procedures;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.FloatParameters;
using Entities.NewInstructions.ParameterSets;

namespace Entities.Instructions.CommArray.CommArrayValues
{
    public class CommArrayParameterFloatValue : CommArrayValue
    {
        private readonly ParameterID _parameterID;
        private readonly ParameterFloatValueResolverType _parameterResolverType;

        public CommArrayParameterFloatValue(ParameterID ParameterID, InstructionSetType instructionSetType, ParameterFloatValueResolverType ParameterResolverType = ParameterFloatValueResolverType.Float2Words) : base(instructionSetType)
        {
            _parameterID = ParameterID;
            _parameterResolverType = ParameterResolverType;
        }

        /// <summary>
        /// Without an explicit set type, the parameter is looked up in MethodWrapper, and the
        /// resolver type defaults to Float2Words.
        /// </summary>
        public CommArrayParameterFloatValue(ParameterID ParameterID, ParameterFloatValueResolverType ParameterResolverType = ParameterFloatValueResolverType.Float2Words) : base(InstructionSetType.MethodWrapper)
        {
            _parameterID = ParameterID;
            _parameterResolverType = ParameterResolverType;
        }

        public override object? ResolveValue(Procedure procedure) => ResolveValue(procedure, 1);

        public override object? ResolveValue(Procedure procedure, int level)
        {
            // A missing set or parameter gives null here, which leads to a null result.
            GarteniaParameter? parameter = RetrieveInstructionSet(procedure, level)?.GetParameter(_parameterID);

            return ResolveBasedOnResolverType(parameter);
        }

        private object? ResolveBasedOnResolverType(GarteniaParameter? parameter)
        {
            if (_parameterResolverType == ParameterFloatValueResolverType.Float2Words)
            {
                if (parameter as GarteniaFloatParameter is GarteniaFloatParameter fp)
                {
                    return FloatValueHelpers.GetFloatTuple(fp.Value);
                }
            }
            if (_parameterResolverType == ParameterFloatValueResolverType.Float2WordsAbsNegative)
            {
                if (parameter as GarteniaFloatParameter is GarteniaFloatParameter fp)
                {
                    // Forces the value to be non-positive before conversion: 2.5 and -2.5 both
                    // become -2.5.
                    return FloatValueHelpers.GetFloatTuple(-Math.Abs(fp.Value));
                }
            }

            if (_parameterResolverType == ParameterFloatValueResolverType.Float2WordsAbsPositive)
            {
                if (parameter as GarteniaFloatParameter is GarteniaFloatParameter fp)
                {
                    // Forces the value to be non-negative: -2.5 and 2.5 both become 2.5.
                    return FloatValueHelpers.GetFloatTuple(Math.Abs(fp.Value));
                }
            }
            // Reached by parameters that are not floats, under any resolver type, and returns
            // their raw value.
            return parameter?.Value;
        }
    }
}

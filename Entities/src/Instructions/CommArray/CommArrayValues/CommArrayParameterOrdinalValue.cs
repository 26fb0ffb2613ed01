/*
 * Returns the value of an ordinal or ordinal-string parameter, taken from the set found for the
 * procedure and level, through that parameter's own GetCommArrayValue.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.Procedures;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.OrdinalParameters;
using Entities.NewInstructions.Parameters.OrdinalStringParameters;
using Entities.NewInstructions.ParameterSets;

namespace Entities.Instructions.CommArray.CommArrayValues
{
    public class CommArrayParameterOrdinalValue : CommArrayValue
    {
        private readonly ParameterID _parameterID;

        public CommArrayParameterOrdinalValue(ParameterID ParameterID, InstructionSetType instructionSetType) : base(instructionSetType)
        {
            _parameterID = ParameterID;
        }

        /// <summary>
        /// Without an explicit set type, the parameter is looked up in MethodWrapper.
        /// </summary>
        public CommArrayParameterOrdinalValue(ParameterID ParameterID) : base(InstructionSetType.MethodWrapper)
        {
            _parameterID = ParameterID;
        }

        public override object? ResolveValue(Procedure procedure) => ResolveValue(procedure, 1);

        public override object? ResolveValue(Procedure procedure, int level)
        {
            GarteniaParameter? parameter = RetrieveInstructionSet(procedure, level)?.GetParameter(_parameterID);

            if (parameter is GarteniaOrdinalParameter iop)
            {
                return iop?.GetCommArrayValue();
            }

            if (parameter is GarteniaOrdinalStringParameter iosp)
            {
                return iosp?.GetCommArrayValue();
            }

            // Any other parameter type throws rather than returning null, and so does a missing
            // set or parameter.
            throw new NotImplementedException($"Cannot retrieve CommArray value for non-ordinal parameter {_parameterID}");
        }
    }
}

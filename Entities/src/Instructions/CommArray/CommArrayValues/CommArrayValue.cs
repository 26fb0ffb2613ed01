/*
 * Base for values that are filled in from a procedure. Each value is bound to an instruction-set
 * type at construction and uses it to find which parameter set of the procedure to read.
 * Subclasses call RetrieveInstructionSet inside ResolveValue and handle a null result themselves.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.Procedures;
using Entities.NewInstructions.ParameterSets;

namespace Entities.Instructions.CommArray.CommArrayValues;

public abstract class CommArrayValue
{
    private readonly InstructionSetType _instructionSetType;

    public abstract object ResolveValue(Procedure procedure);
    public abstract object ResolveValue(Procedure procedure, int level);

    protected CommArrayValue(InstructionSetType instructionSetType)
    {
        _instructionSetType = instructionSetType;
    }

    protected IGarteniaParameterSet? RetrieveInstructionSet(Procedure procedure, int level)
    {
        // A procedure that is not of the kind a type expects falls back to its own InstructionSet.
        // LevelWrapper reads the requested level's own set and PayLoad reads its payload, and an
        // absent level or payload gives null.
        return _instructionSetType switch
        {
            InstructionSetType.TopLevel => procedure.InstructionSet,
            InstructionSetType.MethodWrapper => procedure is MethodProcedure procedure1
                ? procedure1.GetMethod()
                : procedure.InstructionSet,
            InstructionSetType.TopLevelWrapper => GetInstructionSetFromTopLevelWrapper(procedure),
            InstructionSetType.TopLevelPayload => GetInstructionSetFromTopLevelPayload(procedure),
            InstructionSetType.LevelWrapper => procedure is MultiProcedure procedure1 ? procedure1.GetLevel(level)?.InstructionSet : procedure.InstructionSet,
            InstructionSetType.PayLoad => procedure is MultiProcedure procedure1 ? procedure1.GetLevel(level)?.Payload?.InstructionSet : procedure.InstructionSet,
            _ => null
        };
    }
    
    private static IGarteniaParameterSet? GetInstructionSetFromTopLevelWrapper(Procedure procedure)
    {
        // This is level 1's own parameter set, as opposed to its payload, which the payload
        // variant below reads.
        if (procedure is MultiProcedure multiProcedure)
            return multiProcedure.GetLevel(1)?.InstructionSet;
        if (procedure is MethodProcedure methodProcedure)
            return methodProcedure.GetMethod();
        return procedure.InstructionSet;
    }
    
    private static IGarteniaParameterSet? GetInstructionSetFromTopLevelPayload(Procedure procedure)
    {
        if (procedure is MultiProcedure multiProcedure)
            return multiProcedure.GetLevel(1)?.Payload?.InstructionSet;
        if (procedure is MethodProcedure methodProcedure)
            return methodProcedure.GetMethod();
        return procedure.InstructionSet;
    }
}

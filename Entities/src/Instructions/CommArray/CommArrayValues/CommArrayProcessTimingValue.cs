/*
 * Produces one timing value for the instrument from a procedure's parameters. The base class picks
 * the parameter set. The resolver type then chooses which setting the interval comes from, and
 * whether ProcessTimingIntervalHelpers turns it into a timing word or a mode number. A missing set
 * or an unhandled resolver type yields null, while a missing interval parameter makes the helpers
 * throw.
 */
using Entities.Instructions.CommArray.CommArrayValues.Helpers;
using Entities.Instructions.Enums;
using Entities.Instructions.Procedures;
using Entities.NewInstructions.ParameterSets;

namespace Entities.Instructions.CommArray.CommArrayValues;

public class CommArrayProcessTimingValue : CommArrayValue
{
    /// <summary>
    /// Passed to the helpers only for their error messages; the interval lookups themselves use
    /// fixed parameter IDs.
    /// </summary>
    private readonly ParameterID _parameterID;
    /// <summary>
    /// Chooses both the interval source (intertime, eocinterv, pulsedef or sqrwvfreq) and whether a
    /// word or a mode is returned.
    /// </summary>
    private readonly ProcessTimingResolverType _parameterResolverType;

    public CommArrayProcessTimingValue(ParameterID ParameterID, InstructionSetType instructionSetType, ProcessTimingResolverType ParameterResolverType) 
        : base(instructionSetType)
    {
        _parameterID = ParameterID;
        _parameterResolverType = ParameterResolverType;
    }

    /// <summary>
    /// Uses MethodWrapper, so a method procedure is read through its method and any other procedure
    /// through its own parameter set.
    /// </summary>
    public CommArrayProcessTimingValue(ParameterID ParameterID, ProcessTimingResolverType ParameterResolverType)
        : base(InstructionSetType.MethodWrapper)
    {
        _parameterID = ParameterID;
        _parameterResolverType = ParameterResolverType;
    }

    /// <summary>
    /// Resolves against level 1, which matters only for the level-based set types.
    /// </summary>
    public override object ResolveValue(Procedure procedure)
    {
        return ResolveValue(procedure, 1);
    }

    public override object ResolveValue(Procedure procedure, int level)
    {
        var instructionSet = RetrieveInstructionSet(procedure, level);
        // When no set is found, for example a missing level in a multi procedure, the result is
        // null rather than an exception.
        if (instructionSet != null)
        {
            return ResolveBasedOnResolverType(instructionSet);
        }
        return null;
    }
    
    private object? ResolveBasedOnResolverType(IGarteniaParameterSet instructionSet)
    {
        // Each branch pairs one interval source with one encoder. Word and mode for the same
        // source read the same interval, so the mode matches the range the word was scaled for.
        if (_parameterResolverType == ProcessTimingResolverType.IntervalWord_intertime)
        {
            var processInterval = ProcessHelpers.GetProcessInterval_intertime(instructionSet, _parameterID);
            return ProcessTimingIntervalHelpers.GetProcessTimingIntervalWord(instructionSet, processInterval);
        }

        if (_parameterResolverType == ProcessTimingResolverType.IntervalWord_eocinterv)
        {
            var processInterval = ProcessHelpers.GetProcessInterval_eocinterv(instructionSet, _parameterID);
            return ProcessTimingIntervalHelpers.GetProcessTimingIntervalWord(instructionSet, processInterval);
        }

        // The pulse interval is the summed pulse times divided by 1000, or 0 when the pulse
        // parameters are incomplete.
        if (_parameterResolverType == ProcessTimingResolverType.IntervalWord_pulsedef)
        {
            var processInterval = ProcessHelpers.GetProcessInterval_pulsedef(instructionSet, _parameterID);
            return ProcessTimingIntervalHelpers.GetProcessTimingIntervalWord(instructionSet, processInterval);
        }

        // The square-wave interval is the period, 1 divided by the frequency.
        if (_parameterResolverType == ProcessTimingResolverType.IntervalWord_sqrwvfreq)
        {
            var processInterval = ProcessHelpers.GetProcessInterval_sqrwvfreq(instructionSet, _parameterID);
            return ProcessTimingIntervalHelpers.GetProcessTimingIntervalWord(instructionSet, processInterval);
        }

        if (_parameterResolverType == ProcessTimingResolverType.IntervalMode_intertime)
        {
            var processInterval = ProcessHelpers.GetProcessInterval_intertime(instructionSet, _parameterID);
            return ProcessTimingIntervalHelpers.GetProcessTimingIMode(instructionSet, processInterval);
        }

        if (_parameterResolverType == ProcessTimingResolverType.IntervalMode_eocinterv)
        {
            var processInterval = ProcessHelpers.GetProcessInterval_eocinterv(instructionSet, _parameterID);
            return ProcessTimingIntervalHelpers.GetProcessTimingIMode(instructionSet, processInterval);
        }

        if (_parameterResolverType == ProcessTimingResolverType.IntervalMode_pulsedef)
        {
            var processInterval = ProcessHelpers.GetProcessInterval_pulsedef(instructionSet, _parameterID);
            return ProcessTimingIntervalHelpers.GetProcessTimingIMode(instructionSet, processInterval);
        }

        if (_parameterResolverType == ProcessTimingResolverType.IntervalMode_sqrwvfreq)
        {
            var processInterval = ProcessHelpers.GetProcessInterval_sqrwvfreq(instructionSet, _parameterID);
            return ProcessTimingIntervalHelpers.GetProcessTimingIMode(instructionSet, processInterval);
        }

        return null;
    }
}

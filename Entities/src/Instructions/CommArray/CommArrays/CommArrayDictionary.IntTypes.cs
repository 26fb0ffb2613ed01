/*
 * Fills the shared _commArrays map for integer-valued parameters. Each ParameterID maps to a list
 * of CommArrayItems, and each item names a target command array, an entry number within it and an
 * expression that computes the value to write. Most items copy the parameter's value as it is. A
 * few instead pass it through a function, a custom resolver, or a condition on this parameter or
 * another one. The method only adds to _commArrays and reads nothing back.
 */
using System;
using Entities.Instructions.CommArray.CommArrayExpressions;
using Entities.Instructions.CommArray.CommArrayValues;
using Entities.Instructions.Enums;
using Entities.Instructions.CommArray.CommArrayItems;

namespace Entities.Instructions.CommArray.CommArrays
{
    /// <summary>
    /// Static dictionary to instantiate CommArrays.
    /// </summary>
    internal partial class CommArrayDictionary
    {
        /// <summary>
        /// Construct the dictionary to instantiate CommArrays.
        /// </summary>
        private void BuildIntTypes()
        {
            // The value comes from the MethodConfig custom resolver rather than being copied, so
            // how it is derived lives in that resolver.
            _commArrays.Add(ParameterID.PID_DConfig, [
            new CommArrayItem(CommArrayID.CID_MethodConfig, 0, new CommArrayValueExpression(
                new CommArrayCustomParameterValue(ParameterID.PID_DConfig, CustomResolverType.MethodConfig))),
    ]);

            // The interval is split across entries 1 and 2 of CID_ApplyWrtOCP as low and high
            // 16-bit parts, so values above 65535 still fit. For example, 70000 gives 70000 %
            // 65536 = 4464 in entry 1 and floor(70000 / 65536) = 1 in entry 2.
            _commArrays.Add(ParameterID.PID_RepeatInterval, [

            new CommArrayItem(CommArrayID.CID_ApplyWrtOCP, 1, new CommArrayValueExpression(
                new CommArrayFunctionValue(
                    [new CommArrayParameterValue(ParameterID.PID_RepeatInterval, ParameterValueResolverType.Value)], args => (dynamic)args[0] % 65536))),
            new CommArrayItem(CommArrayID.CID_ApplyWrtOCP, 2, new CommArrayValueExpression(
                new CommArrayFunctionValue(
                    [new CommArrayParameterValue(ParameterID.PID_RepeatInterval, ParameterValueResolverType.Value)], args => Math.Floor(Convert.ToSingle(args[0]) / 65536)))),
                new CommArrayItem(CommArrayID.CID_37, 0, new CommArrayValueExpression(
                                new CommArrayCustomParameterValue(ParameterID.PID_RepeatInterval, CustomResolverType.RepeatInt))),
        ]);

            // The cycle count goes unchanged into entry 0 of CID_CYCLES.
            _commArrays.Add(ParameterID.PID_Cycles, [
            new CommArrayItem(CommArrayID.CID_CYCLES, 0, new CommArrayValueExpression(
                new CommArrayParameterValue(ParameterID.PID_Cycles, ParameterValueResolverType.Value))),
    ]);

            // These two items target the same entry and have opposite conditions on the mode's
            // ordinal index, so exactly one applies. In Standard mode the scan count is capped at
            // 65535; in any other mode it is capped at 100. For example, 250 scans stay 250 in
            // Standard mode but become 100 otherwise. CID_37 entry 0 is also
            // written by the PID_RepeatInterval registration above, so the two parameters share
            // that entry.
            _commArrays.Add(ParameterID.PID_NumberOfScans, [
            new CommArrayItem(CommArrayID.CID_37, 0, new CommArrayCondition([
                    (new CommArrayParameterValue(ParameterID.PID_Mode, ParameterValueResolverType.OrdinalTypeIndex), new CommArrayIntValue((int)ParameterEnums.MethodMode.MM_STANDARD), ComparisonType.NotEqual),
                ]),
                new CommArrayValueExpression(
                                    new CommArrayFunctionValue([new CommArrayParameterValue(ParameterID.PID_NumberOfScans, ParameterValueResolverType.Value)],
                                            args => Math.Min((dynamic)args[0], 100)))),
            new CommArrayItem(CommArrayID.CID_37, 0, new CommArrayCondition([
                    (new CommArrayParameterValue(ParameterID.PID_Mode, ParameterValueResolverType.OrdinalTypeIndex), new CommArrayIntValue((int)ParameterEnums.MethodMode.MM_STANDARD), ComparisonType.Equal),
                ]),
                new CommArrayValueExpression(
                                    new CommArrayFunctionValue([new CommArrayParameterValue(ParameterID.PID_NumberOfScans, ParameterValueResolverType.Value)],
                                args => Math.Min((dynamic)args[0], 65535)))),
        ]);

            // The sample count is copied unchanged, with no cap, unlike the scan count.
            _commArrays.Add(ParameterID.PID_NumberOfSamples, [
            new CommArrayItem(CommArrayID.CID_NSAMPLES, 0, new CommArrayValueExpression(
                new CommArrayParameterValue(ParameterID.PID_NumberOfSamples, ParameterValueResolverType.Value))),
        ]);

            // The equilibration time is copied straight into entry 0 of CID_EquiTime
            // without any scaling.
            _commArrays.Add(ParameterID.PID_EquilibrationTime, [
            new CommArrayItem(CommArrayID.CID_EquiTime, 0, new CommArrayValueExpression(
                new CommArrayParameterValue(ParameterID.PID_EquilibrationTime, ParameterValueResolverType.Value))),
        ]);

            _commArrays.Add(ParameterID.PID_DepositionTime, [
            new CommArrayItem(CommArrayID.CID_DEPOTIME, 0, new CommArrayValueExpression(
                new CommArrayParameterValue(ParameterID.PID_DepositionTime, ParameterValueResolverType.Value))),
        ]);

            // The Xgain value is written as given, with no conversion to CID_XGAIN units
            // here.
            _commArrays.Add(ParameterID.PID_Xgain, [
            new CommArrayItem(CommArrayID.CID_XGAIN, 0, new CommArrayValueExpression(
                new CommArrayParameterValue(ParameterID.PID_Xgain, ParameterValueResolverType.Value))),
        ]);

            _commArrays.Add(ParameterID.PID_CurrentFollowerFilter, [
            new CommArrayItem(CommArrayID.CID_CurrentFilter, 0, new CommArrayValueExpression(
                new CommArrayParameterValue(ParameterID.PID_CurrentFollowerFilter, ParameterValueResolverType.Value))),
        ]);

            _commArrays.Add(ParameterID.PID_Coupling, [
            new CommArrayItem(CommArrayID.CID_COUPLING, 0, new CommArrayValueExpression(
                new CommArrayParameterValue(ParameterID.PID_Coupling, ParameterValueResolverType.Value))),
        ]);

            // The condition means a dummy-cell value of 0 writes nothing, so CID_DummyCell entry 0
            // is set only when the value is non-zero. In that case the value itself, for example
            // 1, is written.
            _commArrays.Add(ParameterID.PID_DummyCell, [
            new CommArrayItem(CommArrayID.CID_DummyCell, 0, new CommArrayCondition(
                        [
                            (new CommArrayParameterValue(ParameterID.PID_DummyCell, ParameterValueResolverType.Value), new CommArrayIntValue(0), ComparisonType.NotEqual),
                        ]), new CommArrayValueExpression(
                                new CommArrayParameterValue(ParameterID.PID_DummyCell, ParameterValueResolverType.Value))),
        ]);
            // Detector configuration is copied directly, unlike PID_DConfig above, which goes
            // through a custom resolver.
            _commArrays.Add(ParameterID.PID_DetectorConfig, [
            new CommArrayItem(CommArrayID.CID_DetecConf, 0, new CommArrayValueExpression(
                new CommArrayParameterValue(ParameterID.PID_DetectorConfig, ParameterValueResolverType.Value))),
        ]);

            // The PDAC filter value goes unchanged into entry 0 of CID_PDACFilter.
            _commArrays.Add(ParameterID.PID_PdacFilter, [
            new CommArrayItem(CommArrayID.CID_PDACFilter, 0, new CommArrayValueExpression(
                new CommArrayParameterValue(ParameterID.PID_PdacFilter, ParameterValueResolverType.Value))),
        ]);
        }
    }
}

/*
 * Registers, for each measurement parameter in this group, the list of command items that carry
 * its value to the device, keyed by ParameterID in the shared _commArrays collection of this
 * partial class. Each item pairs a command id with a word index and a value
 * expression. Most items send the parameter through the Float2Words resolver. Others feed the raw
 * value or a custom or timing-resolved value into a lambda or resolver that scales, rounds or
 * splits it. A few items also carry a CommArrayCondition, so they apply only when device info,
 * access mode or the parameter value matches.
 */
using System;
using System.Collections.Generic;
using Entities.Enums;
using Entities.Instructions.CommArray.CommArrayExpressions;
using Entities.Instructions.CommArray.CommArrayItems;
using Entities.Instructions.CommArray.CommArrayValues;
using Entities.Instructions.Enums;
using Entities.UtilityClasses;

namespace Entities.Instructions.CommArray.CommArrays
{
    internal partial class CommArrayDictionary
    {
        #region Float
        /// <summary>
        /// Fills _commArrays with every float-valued parameter's items; each Add here introduces a
        /// distinct ParameterID key, so a new parameter needs its own Add rather than reusing one
        /// of these keys.
        /// </summary>
        public void BuildFloatTypes()
        {
            #region Potential
            #region StepPotential

            // The potential and current variants of a setting share one command id and index, here
            // 144 at index 0, so both fill the same device word.
            _commArrays.Add(ParameterID.PID_StartPotential, [
                new CommArrayItem(CommArrayID.CID_EStart, 0, new CommArrayValueExpression(new CommArrayParameterFloatValue(ParameterID.PID_StartPotential, ParameterFloatValueResolverType.Float2Words)))
            ]);

            _commArrays.Add(ParameterID.PID_CurrentStart, [
                new CommArrayItem(CommArrayID.CID_EStart, 0, new CommArrayValueExpression(new CommArrayParameterFloatValue(ParameterID.PID_CurrentStart, ParameterFloatValueResolverType.Float2Words)))
            ]);

            // End potential and current end share command 146 at index 0, following the same
            // pattern as the start values.
            _commArrays.Add(ParameterID.PID_EndPotential, [
                new CommArrayItem(CommArrayID.CID_EEnd, 0, new CommArrayValueExpression(new CommArrayParameterFloatValue(ParameterID.PID_EndPotential, ParameterFloatValueResolverType.Float2Words)))
            ]);

            _commArrays.Add(ParameterID.PID_CurrentEnd, [
                new CommArrayItem(CommArrayID.CID_EEnd, 0, new CommArrayValueExpression(new CommArrayParameterFloatValue(ParameterID.PID_CurrentEnd, ParameterFloatValueResolverType.Float2Words)))
            ]);

            // The potential step and the current step both go to command 142, and the two scan
            // rates below both go to command 140.
            _commArrays.Add(ParameterID.PID_PotentialStep, [
                new CommArrayItem(CommArrayID.CID_EStep, 0, new CommArrayValueExpression(new CommArrayParameterFloatValue(ParameterID.PID_PotentialStep, ParameterFloatValueResolverType.Float2Words)))
            ]);

            _commArrays.Add(ParameterID.PID_CurrentStep, [
                new CommArrayItem(CommArrayID.CID_EStep, 0, new CommArrayValueExpression(new CommArrayParameterFloatValue(ParameterID.PID_CurrentStep, ParameterFloatValueResolverType.Float2Words)))
            ]);

            _commArrays.Add(ParameterID.PID_ScanRatePotential, [
                new CommArrayItem(CommArrayID.CID_ScanRate, 0, new CommArrayValueExpression(new CommArrayParameterFloatValue(ParameterID.PID_ScanRatePotential, ParameterFloatValueResolverType.Float2Words)))
            ]);

            _commArrays.Add(ParameterID.PID_ScanRateCurrent, [
                new CommArrayItem(CommArrayID.CID_ScanRate, 0, new CommArrayValueExpression(new CommArrayParameterFloatValue(ParameterID.PID_ScanRateCurrent, ParameterFloatValueResolverType.Float2Words)))
            ]);
            #endregion
            #region NPV Wave
            // Pulse amplitude and amplitude each occupy their own command, 170 and 176, sent as
            // float words.
            _commArrays.Add(ParameterID.PID_PulseAmplitude, [
                new CommArrayItem(CommArrayID.CID_PulseAmplitude, 0, new CommArrayValueExpression(new CommArrayParameterFloatValue(ParameterID.PID_PulseAmplitude, ParameterFloatValueResolverType.Float2Words)))
            ]);
            _commArrays.Add(ParameterID.PID_Amplitude, [
                new CommArrayItem(CommArrayID.CID_Amplitude, 0, new CommArrayValueExpression(new CommArrayParameterFloatValue(ParameterID.PID_Amplitude, ParameterFloatValueResolverType.Float2Words)))
            ]);
            // The raw value is read with the Value resolver instead of being split into words, so
            // the lambda can scale it first.
            _commArrays.Add(ParameterID.PID_PulseTime, [
                new CommArrayItem(CommArrayID.CID_PulseTime, 0, new CommArrayValueExpression(new CommArrayFunctionValue([new CommArrayParameterFloatValue(ParameterID.PID_PulseTime, ParameterFloatValueResolverType.Value)], (input) =>
                {
                    // Scales by 100000; for example 0.05 becomes 5000, and the result type follows
                    // the runtime type of the input.
                    return (dynamic)input[0] * 100000;
                })))
            ]);
            #endregion
            #region SquareWaveVoltammetry
            // Vertex current and vertex potential 1 share command 148, and the second vertex
            // values share command 150.
            _commArrays.Add(ParameterID.PID_VertexCurrent1, [
                new CommArrayItem(CommArrayID.CID_IVertex1, 0, new CommArrayValueExpression(new CommArrayParameterFloatValue(ParameterID.PID_VertexCurrent1, ParameterFloatValueResolverType.Float2Words)))
            ]);
            _commArrays.Add(ParameterID.PID_VertexCurrent2, [
                new CommArrayItem(CommArrayID.CID_IVertex2, 0, new CommArrayValueExpression(new CommArrayParameterFloatValue(ParameterID.PID_VertexCurrent2, ParameterFloatValueResolverType.Float2Words)))
            ]);
            _commArrays.Add(ParameterID.PID_VertexPotential1, [
                new CommArrayItem(CommArrayID.CID_IVertex1, 0, new CommArrayValueExpression(new CommArrayParameterFloatValue(ParameterID.PID_VertexPotential1, ParameterFloatValueResolverType.Float2Words)))
            ]);
            _commArrays.Add(ParameterID.PID_VertexPotential2, [
                new CommArrayItem(CommArrayID.CID_IVertex2, 0, new CommArrayValueExpression(new CommArrayParameterFloatValue(ParameterID.PID_VertexPotential2, ParameterFloatValueResolverType.Float2Words)))
            ]);
            #endregion
            #region Current
            // Three items for one parameter: command 51 gets the constant 1, and command 158 gets
            // the Float2WordsAbsPositive result at index 1 and the Float2WordsAbsNegative result
            // at index 2.
            _commArrays.Add(ParameterID.PID_VertexCurrent, [
                new CommArrayItem(CommArrayID.CID_Threshold, 0, new CommArrayValueExpression(new CommArrayIntValue(1))),
                new CommArrayItem((CommArrayID)158, 1, new CommArrayValueExpression(new CommArrayParameterFloatValue(ParameterID.PID_VertexCurrent, ParameterFloatValueResolverType.Float2WordsAbsPositive))),
                new CommArrayItem((CommArrayID)158, 2, new CommArrayValueExpression(new CommArrayParameterFloatValue(ParameterID.PID_VertexCurrent, ParameterFloatValueResolverType.Float2WordsAbsNegative)))
            ]);
            #endregion
            #region SuccEOC Interval
            _commArrays.Add(ParameterID.PID_StopWhenDedt, [
                new CommArrayItem(CommArrayID.CID_ApplyWrtOCP, 0, new CommArrayValueExpression(new CommArrayFunctionValue([new CommArrayParameterFloatValue(ParameterID.PID_StopWhenDedt, ParameterFloatValueResolverType.Value)], (input) =>
                {
                    // Only values strictly above 0.001 are scaled; 0.001 itself, zero and negative
                    // values fall through to 0.
                    if ((dynamic)input[0] > 0.001)
                    {
                        // Converts to thousandths and rounds, so 0.004 becomes 4.
                        return Math.Round((dynamic)input[0] * 1000);
                    }

                    // The fallback is a plain integer 0, while the other branch returns the
                    // rounded result of the dynamic multiplication.
                    return 0;
                })))
                ]);
            #endregion
            #region Frequency
            // Command 71 takes two words from the same single-element input, index 0 from
            // CalculatedFrequencyWord1 and index 1 from CalculatedFrequencyWord2.
            _commArrays.Add(ParameterID.PID_Frequency, [
                new CommArrayItem(CommArrayID.CID_Frequency, 0, new CommArrayValueExpression(new CommArrayFunctionValue([new CommArrayParameterFloatValue(ParameterID.PID_Frequency, ParameterFloatValueResolverType.Value)], (input) => { return FreqCalculations.CalculatedFrequencyWord1(input); }))),
                new CommArrayItem(CommArrayID.CID_Frequency, 1, new CommArrayValueExpression(new CommArrayFunctionValue([new CommArrayParameterFloatValue(ParameterID.PID_Frequency, ParameterFloatValueResolverType.Value)], (input) => { return FreqCalculations.CalculatedFrequencyWord2(input); })))
            ]);

            // Square-wave frequency, EOC interval and interval time all write command 31, with the
            // interval word at index 0 and the interval mode at index 1, each from its own
            // ProcessTimingResolverType.
            _commArrays.Add(ParameterID.PID_SqrwFrequency, [
                new CommArrayItem((CommArrayID)31, 0, new CommArrayValueExpression(new CommArrayProcessTimingValue(ParameterID.PID_SqrwFrequency, ProcessTimingResolverType.IntervalWord_sqrwvfreq))),
                new CommArrayItem((CommArrayID)31, 1, new CommArrayValueExpression(new CommArrayProcessTimingValue(ParameterID.PID_SqrwFrequency, ProcessTimingResolverType.IntervalMode_sqrwvfreq)))
            ]);
            _commArrays.Add(ParameterID.PID_EocInterval, [
                new CommArrayItem((CommArrayID)31, 0, new CommArrayValueExpression(new CommArrayProcessTimingValue(ParameterID.PID_EocInterval, ProcessTimingResolverType.IntervalWord_eocinterv))),
                new CommArrayItem((CommArrayID)31, 1, new CommArrayValueExpression(new CommArrayProcessTimingValue(ParameterID.PID_EocInterval, ProcessTimingResolverType.IntervalMode_eocinterv)))
            ]);

            // Besides word and mode, interval time adds index 3 as float words, guarded by a
            // condition list that compares AtmelDevice device info to true and SERVICE access mode
            // to true; CommArrayCondition decides how those entries combine.
            _commArrays.Add(ParameterID.PID_IntervalTime, [
                new CommArrayItem((CommArrayID)31, 0, new CommArrayValueExpression(new CommArrayProcessTimingValue(ParameterID.PID_IntervalTime, ProcessTimingResolverType.IntervalWord_intertime))),
                new CommArrayItem((CommArrayID)31, 1, new CommArrayValueExpression(new CommArrayProcessTimingValue(ParameterID.PID_IntervalTime, ProcessTimingResolverType.IntervalMode_intertime))),
                new CommArrayItem((CommArrayID)31, 3, new CommArrayCondition(new List<(CommArrayValue, CommArrayValue, ComparisonType)>{
                    (new CommArrayDeviceInfoValue(DeviceResolveType.AtmelDevice),new CommArrayBoolValue(true), ComparisonType.Equal),
                    (new CommArrayAccessModeValue(AccessMode.SERVICE),new CommArrayBoolValue(true),ComparisonType.Equal)
                }), new CommArrayValueExpression(new CommArrayParameterFloatValue(ParameterID.PID_IntervalTime, ParameterFloatValueResolverType.Float2Words)))
            ]);
            #endregion
            #region ADC RampTime
            // Command 89 is guarded by the parameter value being greater than 0.001f, and the word
            // sent is resolved by ProcessInterval_threshOff rather than taken from the raw
            // parameter.
            _commArrays.Add(ParameterID.PID_ThresholdHoldDelay, [
                new CommArrayItem(CommArrayID.CID_ThresholdOff, 0, new CommArrayCondition(new List<(CommArrayValue, CommArrayValue, ComparisonType)>{
                    (new CommArrayParameterValue(ParameterID.PID_ThresholdHoldDelay,ParameterValueResolverType.Value), new CommArrayFloatValue(0.001f),ComparisonType.GreaterThan)
                }), new CommArrayValueExpression(new CommArrayCustomParameterValue(ParameterID.PID_ThresholdHoldDelay, CustomResolverType.ProcessInterval_threshOff))),
            ]);

            // Run time is split across two commands, both fed by the ProcessInterval_runtime
            // custom resolver, with 38 carrying the low part and 39 the high part.
            _commArrays.Add(ParameterID.PID_RunTime, [
                new CommArrayItem(CommArrayID.CID_NSAMPLES, 0, new CommArrayValueExpression(new CommArrayFunctionValue([new CommArrayCustomParameterValue(ParameterID.PID_RunTime, CustomResolverType.ProcessInterval_runtime)],(input) =>
                {
                     // Low part is the rounded value modulo 65536; for example 70000 gives 4464.
                     return Math.Round((dynamic)input[0]) % 65536;
                }))),
                new CommArrayItem((CommArrayID)39, 0, new CommArrayValueExpression(new CommArrayFunctionValue([new CommArrayCustomParameterValue(ParameterID.PID_RunTime, CustomResolverType.ProcessInterval_runtime)],(input) =>
                {
                     // High part divides the same rounded value by 65536, so the two commands
                     // together describe one value wider than a single word.
                     return Math.Round((dynamic)input[0]) / 65536;
                })))
            ]);
            #endregion
            #endregion
        }
        #endregion
    }
}

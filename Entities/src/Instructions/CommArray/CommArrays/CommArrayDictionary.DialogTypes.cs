/*
 * Builds the list of communication array slots that a dialog-type instruction fills from its
 * pulse-definition parameters, and registers it under one key in the shared _commArrays
 * collection. Array 031 gets two timing-derived words for the interval, and array 045 gets the
 * level count and a pulse time scaled by 50. Arrays 152 and 047 get one value and one scaled
 * duration per level at the same index. Each level entry carries a condition on the level count,
 * so the resolver writes only as many levels as are defined.
 */
using System;
using System.Collections.Generic;
using Entities.Instructions.CommArray.CommArrayExpressions;
using Entities.Instructions.CommArray.CommArrayItems;
using Entities.Instructions.CommArray.CommArrayValues;
using Entities.Instructions.Enums;
using static Entities.Instructions.CommArray.CommArrayCreationHelper;

namespace Entities.Instructions.CommArray.CommArrays
{
    internal partial class CommArrayDictionary
    {
        /// <summary>
        /// Adds a single entry to the partial class's _commArrays collection, keyed by
        /// PID_PulseDefinition. The items are only declarations: the arithmetic delegates passed to
        /// Lambda_Func are stored, not run, and work only when the item is evaluated against real
        /// parameter values. Items for the same array are listed in index order: 031 at 0 and 1,
        /// 045 at 0 and 1, then alternating 152 and 047 pairs for indices 1 to 4. No item here
        /// writes index 0 of arrays 152 or 047.
        /// </summary>
        public void BuildDialogTypes()
        {
            // Every duration goes through the same scaling: Math.Round((dynamic)input[0] * 50).
            // For example, a time of 0.123 becomes 6.15 and rounds to 6, and 1.5 becomes 75. The
            // dynamic cast makes the multiply and the Math.Round overload resolve at run time from
            // the parameter's actual numeric type. Level k (E_k into 152 and t_k into 047, both at
            // index k) is guarded by NLevels > k−1, which means NLevels ≥ k. So with NLevels = 2,
            // indices 1 and 2 are written and 3 and 4 are skipped. With NLevels = 0, no level
            // entries are written. Levels above 4 have no items.
            _commArrays.Add(ParameterID.PID_PulseDefinition, new List<CommArrayItem>() {
                new CommArrayItem(
                    CommArrayID.CID_31,
                    0,
                    new CommArrayValueExpression(
                        Lambda_Val(ParameterID.PID_PulseDefinition, ProcessTimingResolverType.IntervalWord_pulsedef)
                        )),
                new CommArrayItem(
                    CommArrayID.CID_31,
                    1,
                    new CommArrayValueExpression(
                        Lambda_Val(ParameterID.PID_PulseDefinition, ProcessTimingResolverType.IntervalMode_pulsedef)
                        )),
                new CommArrayItem(
                    CommArrayID.CID_45,
                    0,
                    new CommArrayValueExpression(
                        Lambda_Val(ParameterID.PID_PulseDefinition_NLevels)
                        )),
                new CommArrayItem(
                    CommArrayID.CID_45,
                    1,
                    new CommArrayValueExpression(
                        Lambda_Func(
                            new List<CommArrayValue>()
                            {
                                new CommArrayCustomParameterValue(ParameterID.PID_PulseDefinition, CustomResolverType.PulseTime)
                            },
                            (input) => Math.Round((dynamic)input[0] * 50)
                            )
                        )),
                new CommArrayItem(
                    CommArrayID.CID_152,
                    1,
                    new CommArrayCondition(
                        new List<(CommArrayValue Left, CommArrayValue Right, ComparisonType Operator)>()
                        {
                            (Lambda_Val(ParameterID.PID_PulseDefinition_NLevels), Value(0), ComparisonType.GreaterThan)
                        }
                        ),
                    new CommArrayValueExpression(
                        Lambda_Val(ParameterID.PID_PulseDefinition_E1, ParameterFloatValueResolverType.Float2Words)
                        )),
                new CommArrayItem(
                    CommArrayID.CID_47,
                    1,
                    new CommArrayCondition(
                        new List<(CommArrayValue Left, CommArrayValue Right, ComparisonType Operator)>()
                        {
                            (Lambda_Val(ParameterID.PID_PulseDefinition_NLevels), Value(0), ComparisonType.GreaterThan)
                        }
                        ),
                    new CommArrayValueExpression(
                            Lambda_Func(
                            new List<CommArrayValue>()
                            {
                                Lambda_Val(ParameterID.PID_PulseDefinition_t1)
                            },
                            (input) => Math.Round((dynamic)input[0] * 50))
                        )),
                new CommArrayItem(
                    CommArrayID.CID_152,
                    2,
                    new CommArrayCondition(
                        new List<(CommArrayValue Left, CommArrayValue Right, ComparisonType Operator)>()
                        {
                            (Lambda_Val(ParameterID.PID_PulseDefinition_NLevels), Value(1 ), ComparisonType.GreaterThan)
                        }
                        ),
                    new CommArrayValueExpression(
                        Lambda_Val(ParameterID.PID_PulseDefinition_E2, ParameterFloatValueResolverType.Float2Words)
                        )),
                new CommArrayItem(
                    CommArrayID.CID_47,
                    2,
                    new CommArrayCondition(
                        new List<(CommArrayValue Left, CommArrayValue Right, ComparisonType Operator)>()
                        {
                            (Lambda_Val(ParameterID.PID_PulseDefinition_NLevels), Value(1 ), ComparisonType.GreaterThan)
                        }
                        ),
                    new CommArrayValueExpression(
                            Lambda_Func(
                            new List<CommArrayValue>()
                            {
                                Lambda_Val(ParameterID.PID_PulseDefinition_t2)
                            },
                            (input) => Math.Round((dynamic)input[0] * 50))
                        )),
                new CommArrayItem(
                    CommArrayID.CID_152,
                    3,
                    new CommArrayCondition(
                        new List<(CommArrayValue Left, CommArrayValue Right, ComparisonType Operator)>()
                        {
                            (Lambda_Val(ParameterID.PID_PulseDefinition_NLevels), Value(2 ), ComparisonType.GreaterThan)
                        }
                        ),
                    new CommArrayValueExpression(
                            Lambda_Val(ParameterID.PID_PulseDefinition_E3, ParameterFloatValueResolverType.Float2Words)
                        )),
                new CommArrayItem(
                    CommArrayID.CID_47,
                    3,
                    new CommArrayCondition(
                        new List<(CommArrayValue Left, CommArrayValue Right, ComparisonType Operator)>()
                        {
                            (Lambda_Val(ParameterID.PID_PulseDefinition_NLevels), Value(2 ), ComparisonType.GreaterThan)
                        }
                        ),
                    new CommArrayValueExpression(
                        Lambda_Func(
                            new List<CommArrayValue>()
                            {
                                Lambda_Val(ParameterID.PID_PulseDefinition_t3)
                            },
                            (input) => Math.Round((dynamic)input[0] * 50))
                        )),
                new CommArrayItem(
                    CommArrayID.CID_152,
                    4,
                    new CommArrayCondition(
                        new List<(CommArrayValue Left, CommArrayValue Right, ComparisonType Operator)>()
                        {
                            (Lambda_Val(ParameterID.PID_PulseDefinition_NLevels), Value(3 ), ComparisonType.GreaterThan)
                        }
                        ),
                    new CommArrayValueExpression(
                         Lambda_Val(ParameterID.PID_PulseDefinition_E4, ParameterFloatValueResolverType.Float2Words)
                        )),
                new CommArrayItem(
                    CommArrayID.CID_47,
                    4,
                    new CommArrayCondition(
                        new List<(CommArrayValue Left, CommArrayValue Right, ComparisonType Operator)>()
                        {
                            (Lambda_Val(ParameterID.PID_PulseDefinition_NLevels), Value(3 ), ComparisonType.GreaterThan)
                        }
                        ),
                    new CommArrayValueExpression(
                        Lambda_Func(
                            new List<CommArrayValue>()
                            {
                                Lambda_Val(ParameterID.PID_PulseDefinition_t4)
                            },
                            (input) => Math.Round((dynamic)input[0] * 50))
                        ))
            }
            );
        }
    }
}

/*
 * Registers the sub-list parameters (iR feedback) and scales the first input value by 100 and
 * 32767.5, rounding it into a 16-bit feedback word.
 */
using Entities.Instructions.CommArray.CommArrayExpressions;
using Entities.Instructions.CommArray.CommArrayItems;
using Entities.Instructions.CommArray.CommArrayValues;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.DynamicParameters;
using Entities.NewInstructions.ParameterSets;
using System;
using System.Runtime.CompilerServices;

namespace Entities.Instructions.CommArray.CommArrays
{
    internal partial class CommArrayDictionary
        {
        /// <summary>
        /// Sub-list parameters whose children feed one command: the iR compensation fraction of the
        /// iR feedback sub-list goes as one feedback word into CID_IRFeedback.
        /// </summary>
        private void BuildSubTypes()
        {
            _commArrays.Add(ParameterID.PID_IrFeedback, [
                new CommArrayItem(CommArrayID.CID_IRFeedback, 0, new CommArrayValueExpression(new CommArrayFunctionValue(
                    [new CommArrayParameterValue(ParameterID.PID_IrFeedback_Compensation, ParameterValueResolverType.Value)],
                    input => CalculateIRFeedbackValue(input))))
            ]);
        }

        private static ushort CalculateIRFeedbackValue(List<dynamic> input)
        {
            // For example, 0.01 gives 32767.5, which rounds to 32768; zero, negative values and
            // results of 65535 or more all return 0.
            dynamic val = Math.Round(input[0] * 100 * 32767.5);
            if (val > 0)
            {
                return (val < 0xFFFF) ? (ushort)val : (ushort)0;
            }
            return 0;
        }
    }
}

/*
 * Maps measured potentials to transformed values with coefficients Transform2A, Transform2B and
 * Transform2C. The form is chosen by Transform2: linear, exponential and exp10 use only the
 * potentials. dfdz combines each analog input with the potential at the same index. Every known
 * form builds a new list. Any other transform returns the potentials list instance itself.
 */
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.InstructionSets.Methods.MethodData;

namespace Entities.MeasurementData.DataContainerObjects.DataTransformations
{
    internal static class AnalogInputDataTransformations
    {
        /// <summary>
        /// Transforms analog input values that are contained in the file SysControl.par from the cycler software
        /// </summary>
        /// <param name="analogInputTransformValues"></param>
        /// <param name="valueAnalogInputs"></param>
        /// <param name="valuePotentials"></param>
        /// <returns></returns>
        public static List<double> CalculateTransformedAnalogInputValue2(AnalogInputTransformValues analogInputTransformValues, List<double> valueAnalogInputs, List<double> valuePotentials)
        {
            var transformType = analogInputTransformValues.Transform2;
            switch (transformType)
            {
                // Linear form A + pot·B, e.g. A = 1, B = 2, pot = 0.5 gives 2.
                case AnalogInputTransform.AIT_1:
                    {
                        List<double> result = [];
                        foreach (var pot in valuePotentials)
                        {
                            result.Add(analogInputTransformValues.Transform2A + (pot) * analogInputTransformValues.Transform2B);
                        }
                        return result;
                    }
                // Natural exponential of the linear term, e.g. A = 0, B = 1, pot = 0 gives e⁰ = 1.
                case AnalogInputTransform.AIT_2:
                    {
                        List<double> result = [];
                        foreach (var pot in valuePotentials)
                        {
                            result.Add(Math.Exp(analogInputTransformValues.Transform2A + (pot) * analogInputTransformValues.Transform2B));
                        }
                        return result;
                    }
                case AnalogInputTransform.AIT_3:
                    {
                        List<double> result = [];
                        foreach (var pot in valuePotentials)
                        {
                            // Math.Exp(Math.Log(10) · x) equals 10^x, so each value is A + 10^(A +
                            // pot·B)·B, e.g. A = 0, B = 1, pot = 1 gives 10.
                            result.Add(analogInputTransformValues.Transform2A + (Math.Exp(Math.Log(10) * (analogInputTransformValues.Transform2A + (pot) * analogInputTransformValues.Transform2B))) * analogInputTransformValues.Transform2B);
                        }
                        return result;
                    }
                case AnalogInputTransform.AIT_4:
                    {
                        List<double> result = [];
                        // Zip pairs by index and stops at the shorter list, so the result has the
                        // smaller of the two counts; First is the analog input (weighted by C),
                        // Second the potential (weighted by B).
                        foreach (var ai in valueAnalogInputs.Zip(valuePotentials))
                        {
                            result.Add(analogInputTransformValues.Transform2A + (ai.Second) * analogInputTransformValues.Transform2B + (ai.First) * analogInputTransformValues.Transform2C);
                        }
                        return result;
                    }
                default:
                    // The input list is handed back unchanged, so later edits to the result also
                    // change the caller's potentials.
                    return valuePotentials;
            }

        }
    }
}

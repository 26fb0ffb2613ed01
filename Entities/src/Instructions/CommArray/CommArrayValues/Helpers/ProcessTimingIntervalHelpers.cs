/*
 * Encodes an interval as the instrument's timing word and its matching mode number, with the set's
 * speed mode selecting the ranges. Both methods must use the same thresholds, since the mode says
 * which step size the word counts in.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.OrdinalParameters.Method;
using Entities.NewInstructions.ParameterSets;

namespace Entities.Instructions.CommArray.CommArrayValues.Helpers;

internal static class ProcessTimingIntervalHelpers
{
    public static float GetProcessTimingIntervalWord(IGarteniaParameterSet instructionSet, float value)
    {
        // Fast mode counts in steps of 125e-9, 10e-6 or 1e-3: 0.001 gives 8000, 0.1 gives 10000
        // and 10 gives 10000, and anything from 65 up is capped at 65535.
        if (instructionSet.GetParameter(ParameterID.PID_Mode) is MethodModeParameter {SpeedMode: true})
        {
            // fast mode
            if (value < 0.001999)
            {
                return (float)(Math.Round(value / 125e-9)); // 125ns
            }
            else if (value < 0.501)
            {
                return (float)(Math.Round(value / 10e-6));
            }
            else if (value < 65)
            {
                return (float)(Math.Round(value / 1e-3));
            }
            else
            {
                return 65535;
            }
        }
        // normal mode
        if (value < 0.601)
        {
            return (float)(Math.Round(value / 10e-6));
        }
        else if (value <= 32.768)
        {
            return (float)(Math.Round(value / 1e-3));
        }
        else 
        {
            // Above 32.768 the value is counted in halves and offset by 32768, so 40 gives 32768 +
            // 80 = 32848.
            return (float)(32768 + Math.Round(value * 2));
        }
    }

    public static float GetProcessTimingIMode(IGarteniaParameterSet instructionSet, float value)
    {
        if (instructionSet.GetParameter(ParameterID.PID_Mode) is MethodModeParameter { SpeedMode: true })
        {
            if (value < 0.001999)
            {
                return 0;
            }
            else if (value < 0.501)
            {
                return 1;
            }
            else
            {
                return 3;
            }
        }

        if (value < 0.601)
        {
            return 1;
        }
        else
        {
            return 3;
        }
    }
}

/*
 * Reads the timing inputs of a parameter set as numbers: the interval between points from one of
 * four settings, the total duration, and the time a potential scan takes. Each public lookup reads
 * fixed parameter IDs, and the parameterID argument only appears in the error message. A missing
 * or wrongly typed parameter makes most lookups throw, while the pulse-definition sum and minimum
 * log any exception and return 0 instead.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.DialogParameters;
using Entities.NewInstructions.Parameters.FloatParameters;
using Entities.NewInstructions.Parameters.IntParameters;
using Entities.NewInstructions.ParameterSets;
using NLog;

namespace Entities.Instructions.CommArray.CommArrayValues.Helpers;


internal static class ProcessHelpers
{
    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
    
    public static float GetProcessInterval_intertime(IGarteniaParameterSet instructionSet, ParameterID parameterID)
    {
        if (instructionSet.GetParameter(ParameterID.PID_IntervalTime) is GarteniaFloatParameter parameter)
            return parameter.Value;
            
        throw new ArgumentNullException($"Could not find process interval for {parameterID}");
    }
    
    public static float GetProcessInterval_sqrwvfreq(IGarteniaParameterSet instructionSet, ParameterID parameterID)
    {
        // The interval is the period of the square wave: a frequency of 1000 gives 0.001.
        if (instructionSet.GetParameter(ParameterID.PID_SqrwFrequency) is GarteniaFloatParameter parameter)
            return 1/parameter.Value;
            
        throw new ArgumentNullException($"Could not find process interval for {parameterID}");
    }
    
    public static float GetProcessInterval_pulsedef(IGarteniaParameterSet instructionSet, ParameterID parameterID)
    {
        // The pulse definition must be present as a dialog parameter and the level count as an int
        // parameter, otherwise this throws; missing pulse times only lead to 0 from the
        // calculation below.
        if (instructionSet.GetParameter(ParameterID.PID_PulseDefinition) is GarteniaDialogParameter)
        {
            if (instructionSet.GetParameter(ParameterID.PID_PulseDefinition_NLevels) is GarteniaIntParameter parameter)
                return GetProcessIntervalPulseDefinition(instructionSet, parameter);
        }
        throw new ArgumentNullException($"Could not find process interval for {parameterID}");
    }
    
    public static float GetProcessInterval_eocinterv(IGarteniaParameterSet instructionSet, ParameterID parameterID)
    {
        if (instructionSet.GetParameter(ParameterID.PID_EocInterval) is GarteniaFloatParameter parameter)
            return parameter.Value;
            
        throw new ArgumentNullException($"Could not find process interval for {parameterID}");
    }
    
    public static float GetProcessDuration(IGarteniaParameterSet instructionSet, ParameterID parameterID)
    {
        if (instructionSet.GetParameter(ParameterID.PID_Duration) is GarteniaFloatParameter parameter)
            return parameter.Value;
        
        throw new ArgumentNullException($"Could not find process duration for {parameterID}");
    }

    public static float GetProcessScanTime(IGarteniaParameterSet instructionSet, ParameterID parameterID)
    {
        if (instructionSet.GetParameter(ParameterID.PID_EndPotential) is GarteniaFloatParameter endPotential)
        {
            if (instructionSet.GetParameter(ParameterID.PID_StartPotential) is GarteniaFloatParameter startPotential)
            {
                if (instructionSet.GetParameter(ParameterID.PID_ScanRatePotential) is GarteniaFloatParameter scanRate)
                {
                    // Scan time is the potential span divided by the scan rate, whatever the
                    // direction: start -0.5, end 0.5 and rate 0.1 give 10.
                    return Math.Abs(endPotential.Value - startPotential.Value) / scanRate.Value;
                }
            }
        }
        throw new ArgumentNullException($"Could not find process scan time for {parameterID}");
    }
    
    /// <summary>
    /// Adds the delay time and the first nLevels pulse times and divides by 1000: with delay 10, t1
    /// 20, t2 30 and two levels the interval is 0.06. All five parameters must exist as float
    /// parameters even when fewer levels are used, or 0 is returned. A level count outside 1 to 4
    /// also gives 0.
    /// </summary>
    private static float GetProcessIntervalPulseDefinition(IGarteniaParameterSet instructionSet, GarteniaIntParameter nLevels)
    {
        try
        {
            if (instructionSet.GetParameter(ParameterID.PID_PulseDefinition_DelayTime) is GarteniaFloatParameter delayTime)
            {
                if (instructionSet.GetParameter(ParameterID.PID_PulseDefinition_t1) is GarteniaFloatParameter t1)
                {
                    if (instructionSet.GetParameter(ParameterID.PID_PulseDefinition_t2) is GarteniaFloatParameter t2)
                    {
                        if (instructionSet.GetParameter(ParameterID.PID_PulseDefinition_t3) is GarteniaFloatParameter t3)
                        {
                            if (instructionSet.GetParameter(ParameterID.PID_PulseDefinition_t4) is GarteniaFloatParameter t4)
                            {
                                return nLevels.Value switch
                                {
                                    1 => (delayTime.Value + t1.Value)/1000,
                                    2 => (delayTime.Value + t1.Value + t2.Value)/1000,
                                    3 => (delayTime.Value + t1.Value + t2.Value + t3.Value)/1000,
                                    4 => (delayTime.Value + t1.Value + t2.Value + t3.Value + t4.Value)/1000,
                                    _ => 0
                                };
                            }
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            // Any failure while reading the parameters is logged and turned into 0 instead of
            // reaching the caller.
            _logger.Error(e, "Could not calculate the process interval, returning 0.");
        }

        return 0f;
    }

    /// <summary>
    /// Gives the shortest of the delay time and the first nLevels pulse times. Unlike the interval,
    /// nothing is divided by 1000, so the result stays in the parameters' own unit: delay 10, t1
    /// 20, t2 5 with three levels gives 5. It needs the same five parameters and returns 0 in the
    /// same cases.
    /// </summary>
    public static float GetPulseTimePulseDefinition(IGarteniaParameterSet instructionSet, GarteniaIntParameter nLevels)
    {
        try
        {
            if (instructionSet.GetParameter(ParameterID.PID_PulseDefinition_DelayTime) is GarteniaFloatParameter delayTime)
            {
                if (instructionSet.GetParameter(ParameterID.PID_PulseDefinition_t1) is GarteniaFloatParameter t1)
                {
                    if (instructionSet.GetParameter(ParameterID.PID_PulseDefinition_t2) is GarteniaFloatParameter t2)
                    {
                        if (instructionSet.GetParameter(ParameterID.PID_PulseDefinition_t3) is GarteniaFloatParameter t3)
                        {
                            if (instructionSet.GetParameter(ParameterID.PID_PulseDefinition_t4) is GarteniaFloatParameter t4)
                            {
                                return nLevels.Value switch
                                {
                                    1 => GetMin(delayTime.Value, t1.Value),
                                    2 => GetMin(delayTime.Value, t1.Value, t2.Value),
                                    3 => GetMin(delayTime.Value, t1.Value, t2.Value, t3.Value),
                                    4 => GetMin(delayTime.Value, t1.Value, t2.Value, t3.Value, t4.Value),
                                    _ => 0
                                };
                            }
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            _logger.Error(e, "Could not calculate the process interval, returning 0.");
        }

        return 0f;
    }

    /// <summary>
    /// The overloads fold the values pairwise through Math.Min, each adding one more value to the
    /// minimum of the rest.
    /// </summary>
    private static float GetMin(float v1, float v2) { return Math.Min(v1, v2); }
    private static float GetMin(float v1, float v2, float v3) { return GetMin(v3, GetMin(v1, v2)); }
    private static float GetMin(float v1, float v2, float v3, float v4) { return GetMin(v4, GetMin(v1, v2, v3)); }
    private static float GetMin(float v1, float v2, float v3, float v4, float v5) { return GetMin(v5, GetMin(v1, v2, v3, v4)); }
}

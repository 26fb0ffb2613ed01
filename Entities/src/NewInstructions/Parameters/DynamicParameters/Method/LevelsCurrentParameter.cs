/*
 * Describes a list of applied-current levels, each row a current and a duration, edited through
 * LevelsForm among the apply-and-measure settings. The constructor builds a two-entry template
 * row. UpdateParameter reads the owning Method's current range and interval time and copies
 * matching bounds and a unit prefix onto both the template and every row stored in Levels. Because
 * bounds are copied as plain values, they stay stale until UpdateParameter runs again after either
 * setting changes. Time values are also pulled inside their new bounds.
 */
using Entities.Devices.Enums;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets.Methods;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters.FloatParameters;
using Entities.NewInstructions.Parameters.OrdinalParameters.Method;
using Entities.UIBuilder.LevelsForm;

namespace Entities.NewInstructions.Parameters.DynamicParameters.Method
{
    /// <summary>
    /// Each level row is looked up by ParameterID rather than by position, so the order of entries
    /// inside a row does not matter to the code here.
    /// </summary>
    internal class LevelsCurrentParameter : GarteniaDynamicParameter
    {
        public LevelsCurrentParameter()
        {
            Name = "I_Levels";
            DisplayName = "Levels";
            ParameterID = ParameterID.PID_CurrentLevels;
            HelpID = HelpID.HLPID_2110;
            IsActiveParameter = true;
            ShowInGrid = true;
            UnitText = "levels";
            AccessMode = AccessMode.PRIMARY;
            LowerBound = 0;
            UpperBound = 255;
            FormType = typeof(LevelsForm);
            CommArrayPriority = CommArrayPriority.Third;
            ParameterGroup = ParameterGroup.ApplyAndMeasure;

            // Template for one level row: a current entry and a time entry. The ±4 A bounds, the
            // "A" unit and the 0.2 to 1000 s time bounds hold only until UpdateParameter applies a
            // Method's current range and interval time.
            DefaultDynamicParameters = [
                new GarteniaFloatParameter
                {
                    Name = "I",
                    DisplayName = "I",
                    ParameterID = ParameterID.PID_CurrentLevels_Current,
                    IsActiveParameter = true,
                    ShowInGrid = true,
                    UnitText = "A",
                    NumberFormat = "0.0###",
                    AccessMode = AccessMode.PRIMARY,
                    LowerBound = -4,
                    UpperBound = 4,
                    Value = 0
                },
                new GarteniaFloatParameter
                {
                    Name = "time",
                    DisplayName = "time",
                    ParameterID = ParameterID.PID_CurrentLevels_Time,
                    IsActiveParameter = true,
                    ShowInGrid = true,
                    UnitText = "s",
                    NumberFormat = "0.0#####",
                    AccessMode = AccessMode.PRIMARY,
                    LowerBound = 0.2f,
                    UpperBound = 1000,
                    Value = 0.2f
                },
            ];
            // Value starts at 5, inside the 0 to 255 bounds set above, with "levels" as its unit
            // text.
            Value = 5;
        }

        /// <summary>
        /// Does nothing unless parameters is a Method. The current-range block and the
        /// interval-time block run independently, so a Method lacking one of them still gets the
        /// other applied.
        /// </summary>
        public override void UpdateParameter(IGarteniaGeneral parameters)
        {
            if (parameters is Entities.Instructions.InstructionSets.Methods.Method method)
            {
                // A missing current-range parameter, or one of another type, becomes null through
                // the as cast and skips all current updates.
                CurrentRangeParameter? currentRangeParameter = method.GetParameter(ParameterID.PID_CurrentRange, false) as CurrentRangeParameter;
                if (currentRangeParameter is not null)
                {
                    // The stored value is cast to the CurrentRange enum. Its extension methods
                    // supply the lower and upper current bounds and the unit prefix, whose
                    // description is joined to "A".
                    CurrentRange currentRange = (CurrentRange)currentRangeParameter.Value;

                    GarteniaFloatParameter? currentParameter = DefaultDynamicParameters.Find(x => x.ParameterID == ParameterID.PID_CurrentLevels_Current) as GarteniaFloatParameter;
                    if (currentParameter is not null)
                    {
                        currentParameter.LowerBound = currentRange.GetLowerBoundForCurrent();
                        currentParameter.UpperBound = currentRange.GetUpperBoundForCurrent();
                        currentParameter.UnitText = currentRange.GetCurrentRangePrefix().GetEnumDescription() + "A";
                    }

                    // Rows already stored in Levels receive the same bounds and unit as the
                    // template. A row without a current entry is skipped silently.
                    foreach (var level in Levels.Values)
                    {
                        GarteniaFloatParameter? currentParameterLevel = level.Find(x => x.ParameterID == ParameterID.PID_CurrentLevels_Current) as GarteniaFloatParameter;
                        if (currentParameterLevel is not null)
                        {
                            currentParameterLevel.LowerBound = currentRange.GetLowerBoundForCurrent();
                            currentParameterLevel.UpperBound = currentRange.GetUpperBoundForCurrent();
                            currentParameterLevel.UnitText = currentRange.GetCurrentRangePrefix().GetEnumDescription() + "A";
                        }
                    }
                }

                // Interval time drives the time bounds. The lower bound is the interval itself and
                // the upper bound is the interval times 2147483647. For example, an interval of
                // 0.5 s gives a range of 0.5 s to about 1.07e9 s.
                GarteniaFloatParameter? intervalTimeParameter = method.GetParameter(ParameterID.PID_IntervalTime, false) as GarteniaFloatParameter;
                if (intervalTimeParameter is not null)
                {
                    GarteniaFloatParameter? timeParameter = DefaultDynamicParameters.Find(x => x.ParameterID == ParameterID.PID_CurrentLevels_Time) as GarteniaFloatParameter;
                    if (timeParameter is not null)
                    {
                        timeParameter.LowerBound = intervalTimeParameter.Value;
                        timeParameter.UpperBound = intervalTimeParameter.Value * 2147483647;
                        // The value is clamped only after both bounds are replaced. With an
                        // interval of 0.5 s, the default template time of 0.2 s is raised to 0.5
                        // s.
                        if (timeParameter.Value < timeParameter.LowerBound)
                        {
                            timeParameter.Value = timeParameter.LowerBound;
                        }
                        if (timeParameter.Value > timeParameter.UpperBound)
                        {
                            timeParameter.Value = timeParameter.UpperBound;
                        }
                    }

                    // Each stored row gets the same interval-based bounds and clamping as the
                    // template. Rows without a time entry are skipped.
                    foreach (var level in Levels.Values)
                    {
                        GarteniaFloatParameter? timeParameterLevel = level.Find(x => x.ParameterID == ParameterID.PID_CurrentLevels_Time) as GarteniaFloatParameter;
                        if (timeParameterLevel is not null)
                        {
                            timeParameterLevel.LowerBound = intervalTimeParameter.Value;
                            timeParameterLevel.UpperBound = intervalTimeParameter.Value * 2147483647;
                            if (timeParameterLevel.Value < timeParameterLevel.LowerBound)
                            {
                                timeParameterLevel.Value = timeParameterLevel.LowerBound;
                            }
                            if (timeParameterLevel.Value > timeParameterLevel.UpperBound)
                            {
                                timeParameterLevel.Value = timeParameterLevel.UpperBound;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new instance through the constructor and gives it this instance's Value, bounds
        /// and rows.
        /// </summary>
        public override object DeepCopy()
        {
            return CopyStateTo(new LevelsCurrentParameter());
        }
    }
}

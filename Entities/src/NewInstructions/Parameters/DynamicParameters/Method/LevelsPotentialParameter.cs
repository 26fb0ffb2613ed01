/*
 * Describes a list of applied-potential levels, each row a potential and a duration, edited
 * through LevelsForm. The constructor builds a template row whose potential bounds stay fixed at
 * ±10.666777 V. UpdateParameter changes only time: it takes the Method's interval time as the
 * lower bound and the interval times 2147483647 as the upper bound. It then pulls the template
 * time and every stored row's time inside that range. No current range is consulted here.
 */
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets.Methods;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters.FloatParameters;
using Entities.UIBuilder.LevelsForm;

namespace Entities.NewInstructions.Parameters.DynamicParameters.Method
{
    internal class LevelsPotentialParameter : GarteniaDynamicParameter
    {
        public LevelsPotentialParameter()
        {
            Name = "Levels";
            // DisplayName copies Name, so both read "Levels".
            DisplayName = Name;
            ParameterID = ParameterID.PID_PotentialLevels;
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

            // Template for one level row, a potential entry and a time entry. Only the time
            // entry's bounds and value are later rewritten by UpdateParameter.
            DefaultDynamicParameters = [
                 new GarteniaFloatParameter
                {
                    Name = "E",
                    DisplayName = "E",
                    ParameterID = ParameterID.PID_PotentialLevels_Potential,
                    IsActiveParameter = true,
                    ShowInGrid = true,
                    UnitText = "V",
                    NumberFormat = "0.000###",
                    AccessMode = AccessMode.PRIMARY,
                    LowerBound = -10.666777f,
                    UpperBound =  10.666777f,
                    Value = 0
                },
                new GarteniaFloatParameter
                {
                    Name = "time",
                    DisplayName = "time",
                    ParameterID = ParameterID.PID_PotentialLevels_Time,
                    IsActiveParameter = true,
                    ShowInGrid = true,
                    UnitText = "s",
                    NumberFormat = "0.######",
                    AccessMode = AccessMode.PRIMARY,
                    LowerBound = 0.2f,
                    UpperBound = 1000,
                    Value = 0.2f
                },
            ];
            // Value starts at 5, inside the 0 to 255 bounds set above.
            Value = 5;
        }

        /// <summary>
        /// Returns without change when parameters is not a Method, or when it has no float
        /// interval-time parameter.
        /// </summary>
        public override void UpdateParameter(IGarteniaGeneral parameters)
        {
            if (parameters is Entities.Instructions.InstructionSets.Methods.Method method)
            {
                GarteniaFloatParameter? intervalTimeParameter = method.GetParameter(ParameterID.PID_IntervalTime, false) as GarteniaFloatParameter;
                if (intervalTimeParameter is not null)
                {
                    GarteniaFloatParameter? timeParameter = DefaultDynamicParameters.Find(x => x.ParameterID == ParameterID.PID_PotentialLevels_Time) as GarteniaFloatParameter;
                    if (timeParameter is not null)
                    {
                        // For example, an interval of 0.1 s gives bounds of 0.1 s to about 2.15e8
                        // s, so the default 0.2 s is kept unchanged.
                        timeParameter.LowerBound = intervalTimeParameter.Value;
                        timeParameter.UpperBound = intervalTimeParameter.Value * 2147483647;
                        // The lower-bound check runs first. A value below the interval is raised
                        // to it, and only a value above the upper bound is lowered.
                        if (timeParameter.Value < timeParameter.LowerBound)
                        {
                            timeParameter.Value = timeParameter.LowerBound;
                        }
                        if (timeParameter.Value > timeParameter.UpperBound)
                        {
                            timeParameter.Value = timeParameter.UpperBound;
                        }
                    }

                    // Stored rows get the same bounds and clamping as the template. A row lacking
                    // a time entry is skipped silently.
                    foreach (var level in Levels.Values)
                    {
                        GarteniaFloatParameter? timeParameterLevel = level.Find(x => x.ParameterID == ParameterID.PID_PotentialLevels_Time) as GarteniaFloatParameter;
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
        /// Returns a constructor-built instance carrying this instance's rows, with their adjusted
        /// time bounds, and Value.
        /// </summary>
        public override object DeepCopy()
        {
            return CopyStateTo(new LevelsPotentialParameter());
        }
    }
}

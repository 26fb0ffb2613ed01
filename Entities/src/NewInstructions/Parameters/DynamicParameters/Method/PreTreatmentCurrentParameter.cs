/*
 * Describes pretreatment steps at applied current, each a current and a duration, edited through
 * PretreatmentForm as an advanced pre-measurement setting with Value bounded 0 to 5.
 * UpdateParameter matches the current bounds and unit prefix of the template, and of every stored
 * step, to the Method's current range. CreateCommunicationArray turns the setting into instrument
 * entries: first a header entry carrying Value, then, for each stored step numbered from 1, the
 * entries built for its current and for its time. A step missing either entry stops the conversion
 * with an exception.
 */
using Entities.Devices.Enums;
using Entities.Enums;
using Entities.Instructions.CommArray.CommArrays;
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets.Methods;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters.FloatParameters;
using Entities.NewInstructions.Parameters.OrdinalParameters.Method;
using Entities.UIBuilder.PretreatmentForm;
using System;
using System.Collections.Generic;

namespace Entities.NewInstructions.Parameters.DynamicParameters.Method
{
    internal class PreTreatmentCurrentParameter : GarteniaDynamicParameter
    {
        public PreTreatmentCurrentParameter()
        {
            Name = "IPretreatment";
            DisplayName = "Pretreatment";
            ParameterID = ParameterID.PID_PreTreatmentCurrent;
            IsActiveParameter = true;
            ShowInGrid = true;
            UnitText = "levels";
            AccessMode = AccessMode.ADVANCED;
            // Value starts at 0 within its 0 to 5 bounds.
            Value = 0;
            LowerBound = 0;
            UpperBound = 5;
            FormType = typeof(PretreatmentForm);
            HelpID = HelpID.HLPID_2440;
            ParameterGroup = ParameterGroup.PreAndPostMeasurement;

            // Template for one step row. The time entry's lower bound is 1 s and its upper bound
            // is 2147483647. Unlike the levels lists, the code here never ties these bounds to the
            // interval time.
            DefaultDynamicParameters = [
                new GarteniaFloatParameter
                {
                    Name = "I",
                    DisplayName = "I",
                    ParameterID = ParameterID.PID_PreTreatmentCurrent_Current,
                    IsActiveParameter = true,
                    ShowInGrid = true,
                    UnitText = "A",
                    NumberFormat = "0.0###",
                    LowerBound = -4,
                    UpperBound = 4,
                    Value = 0
                },
                new GarteniaFloatParameter
                {
                    Name = "time",
                    DisplayName = "time",
                    ParameterID = ParameterID.PID_PreTreatmentCurrent_Time,
                    IsActiveParameter = true,
                    ShowInGrid = true,
                    UnitText = "s",
                    NumberFormat = "0.0#####",
                    LowerBound = 1,
                    UpperBound = int.MaxValue,
                    Value = 1
                },
            ];
        }

        /// <summary>
        /// Entry order is fixed: the header first, then per step its current entries followed by
        /// its time entries, with steps taken in the enumeration order of Levels.Values.
        /// </summary>
        public override List<CommArrayEntry> CreateCommunicationArray()
        {
            // The header entry always comes first, with hi1 0 and the parameter's Value cast to
            // ushort. It is emitted even when Levels holds no steps.
            List<CommArrayEntry> commArrayEntries = [new CommArrayEntry
            {
                lo1 = CommArrayID.CID_Pretreatment,
                hi1 = 0,
                Value = (ushort)Value
            }];

            // Step numbers start at 1 and are held in a byte. They are passed alongside each
            // step's entries.
            byte num = 1;
            foreach (var level in Levels.Values)
            {
                GarteniaFloatParameter? currentParameterLevel = level.Find(x => x.ParameterID == ParameterID.PID_PreTreatmentCurrent_Current) as GarteniaFloatParameter;
                if (currentParameterLevel is not null)
                {
                    // The current is passed as a float together with CID_156 and the step number.
                    // The entries the helper returns are appended in order.
                    commArrayEntries.AddRange(CommArrayDictionaryDynamicList.CreateCommArrayEntryFloatValue(CommArrayID.CID_156, num, currentParameterLevel.Value));
                }
                else
                {
                    // Throwing here discards the entries built so far, so a caller never receives
                    // a partial list.
                    throw new ArgumentOutOfRangeException($"Could not find {ParameterID.PID_PreTreatmentCurrent_Current} for index: {num}");
                }

                GarteniaFloatParameter? timeParameterLevel = level.Find(x => x.ParameterID == ParameterID.PID_PreTreatmentCurrent_Time) as GarteniaFloatParameter;
                if (timeParameterLevel is not null)
                {
                    // The cast to ushort drops any fractional part of the time. For example, 2.7 s
                    // is passed as 2.
                    commArrayEntries.AddRange(CommArrayDictionaryDynamicList.CreateCommArrayEntryTime(CommArrayID.CID_PretreatmentTime1, CommArrayID.CID_PretreatmentTime2, num, (ushort)timeParameterLevel.Value));
                }
                else
                {
                    throw new ArgumentOutOfRangeException($"Could not find {ParameterID.PID_PreTreatmentCurrent_Time} for index: {num}");
                }

                // The number advances once per stored step, so the second step enumerated is sent
                // as 2.
                num++;
            }

            return commArrayEntries;
        }

        /// <summary>
        /// Only current bounds and unit follow the Method's current range. Time bounds keep the
        /// values set in the constructor, and no stored value is clamped.
        /// </summary>
        public override void UpdateParameter(IGarteniaGeneral parameters)
        {
            if (parameters is Entities.Instructions.InstructionSets.Methods.Method method)
            {
                CurrentRangeParameter? currentRangeParameter = method.GetParameter(ParameterID.PID_CurrentRange, false) as CurrentRangeParameter;
                if (currentRangeParameter is not null)
                {
                    CurrentRange currentRange = (CurrentRange)currentRangeParameter.Value;

                    GarteniaFloatParameter? currentParameter = DefaultDynamicParameters.Find(x => x.ParameterID == ParameterID.PID_PreTreatmentCurrent_Current) as GarteniaFloatParameter;
                    if (currentParameter is not null)
                    {
                        currentParameter.LowerBound = currentRange.GetLowerBoundForCurrent();
                        currentParameter.UpperBound = currentRange.GetUpperBoundForCurrent();
                        currentParameter.UnitText = currentRange.GetCurrentRangePrefix().GetEnumDescription() + "A";
                    }

                    // Stored steps get the same bounds and unit as the template. Steps without a
                    // current entry are skipped here, although CreateCommunicationArray throws on
                    // them.
                    foreach (var level in Levels.Values)
                    {
                        GarteniaFloatParameter? currentParameterLevel = level.Find(x => x.ParameterID == ParameterID.PID_PreTreatmentCurrent_Current) as GarteniaFloatParameter;
                        if (currentParameterLevel is not null)
                        {
                            currentParameterLevel.LowerBound = currentRange.GetLowerBoundForCurrent();
                            currentParameterLevel.UpperBound = currentRange.GetUpperBoundForCurrent();
                            currentParameterLevel.UnitText = currentRange.GetCurrentRangePrefix().GetEnumDescription() + "A";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a constructor-built instance holding this instance's steps, with their
        /// range-based bounds, and Value.
        /// </summary>
        public override object DeepCopy()
        {
            return CopyStateTo(new PreTreatmentCurrentParameter());
        }
    }
}

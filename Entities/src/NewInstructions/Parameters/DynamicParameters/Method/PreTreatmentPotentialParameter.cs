/*
 * Describes pretreatment steps at applied potential, each a potential and a duration, edited
 * through PretreatmentForm with Value bounded 0 to 5. CreateCommunicationArray emits a header
 * entry holding Value, then, for each stored step numbered from 1, the entries for its potential
 * and its time, and throws if a step lacks either. The code here leaves the template's bounds
 * exactly as the constructor set them: ±10.666777 V and 1 to 2147483647 s.
 */
using Entities.Instructions.CommArray.CommArrays;
using Entities.Instructions.Enums;
using Entities.Enums;
using Entities.NewInstructions.Parameters.FloatParameters;
using Entities.NewInstructions.Parameters.OrdinalParameters.Method;
using System;
using System.Collections.Generic;
using Entities.UIBuilder.PretreatmentForm;

namespace Entities.NewInstructions.Parameters.DynamicParameters.Method
{
    internal class PreTreatmentPotentialParameter : GarteniaDynamicParameter
    {
        public PreTreatmentPotentialParameter()
        {
            Name = "Pretreatment";
            DisplayName = "Pretreatment";
            ParameterID = ParameterID.PID_PreTreatmentPotential;
            IsActiveParameter = true;
            ShowInGrid = true;
            HelpID = HelpID.HLPID_2440;
            UnitText = "levels";
            AccessMode = AccessMode.ADVANCED;
            // Value starts at 0 within its 0 to 5 bounds.
            Value = 0;
            LowerBound = 0;
            UpperBound = 5;
            FormType = typeof(PretreatmentForm);
            ParameterGroup = ParameterGroup.PreAndPostMeasurement;

            // Template for one step row. Both entries are found later by ParameterID, not by their
            // position in this list.
            DefaultDynamicParameters = [
                new GarteniaFloatParameter
                {
                    Name = "E",
                    ParameterID = ParameterID.PID_PreTreatmentPotential_Potential,
                    DisplayName = "E",
                    IsActiveParameter = true,
                    ShowInGrid = true,
                    UnitText = "V",
                    NumberFormat = "0.000###",
                    LowerBound = -10.666777f,
                    UpperBound = 10.666777f,
                    Value = 0
                },
                new GarteniaFloatParameter
                {
                    Name = "time",
                    ParameterID = ParameterID.PID_PreTreatmentPotential_Time,
                    DisplayName = "time",
                    IsActiveParameter = true,
                    ShowInGrid = true,
                    UnitText = "s",
                    NumberFormat = "0.######",
                    LowerBound = 1,
                    UpperBound = int.MaxValue,
                    Value = 1
                },
            ];
        }

        /// <summary>
        /// Output order: the header entry, then for each step in the enumeration order of
        /// Levels.Values its potential entries followed by its time entries.
        /// </summary>
        public override List<CommArrayEntry> CreateCommunicationArray()
        {
            // The header uses the same CID_Pretreatment id and hi1 of 0 as the current-based
            // pretreatment, with Value cast to ushort. It is present even when no steps are
            // stored.
            List<CommArrayEntry> commArrayEntries = [new CommArrayEntry
            {
                lo1 = CommArrayID.CID_Pretreatment,
                hi1 = 0,
                Value = (ushort)Value
            }];

            // Step numbers start at 1 and are held in a byte. Each step's potential and time
            // entries share its number.
            byte num = 1;
            foreach (var level in Levels.Values)
            {
                GarteniaFloatParameter? potentialParameterLevel = level.Find(x => x.ParameterID == ParameterID.PID_PreTreatmentPotential_Potential) as GarteniaFloatParameter;
                if (potentialParameterLevel is not null)
                {
                    // The potential is passed as a float with CID_156 and the step number, the
                    // same id the current-based pretreatment uses for its current.
                    commArrayEntries.AddRange(CommArrayDictionaryDynamicList.CreateCommArrayEntryFloatValue(CommArrayID.CID_156, num, potentialParameterLevel.Value));
                }
                else
                {
                    // A step without a potential entry aborts the whole conversion, and no entries
                    // are returned.
                    throw new ArgumentOutOfRangeException($"Could not find {ParameterID.PID_PreTreatmentPotential_Potential} for index: {num}");
                }

                GarteniaFloatParameter? timeParameterLevel = level.Find(x => x.ParameterID == ParameterID.PID_PreTreatmentPotential_Time) as GarteniaFloatParameter;
                if (timeParameterLevel is not null)
                {
                    // Casting the time to ushort drops its fractional part. For example, 1.5 s is
                    // passed as 1.
                    commArrayEntries.AddRange(CommArrayDictionaryDynamicList.CreateCommArrayEntryTime(CommArrayID.CID_PretreatmentTime1, CommArrayID.CID_PretreatmentTime2, num, (ushort)timeParameterLevel.Value));
                }
                else
                {
                    throw new ArgumentOutOfRangeException($"Could not find {ParameterID.PID_PreTreatmentPotential_Time} for index: {num}");
                }

                // The number advances once per step, keeping each step's potential and time
                // entries under the same index.
                num++;
            }

            return commArrayEntries;
        }

        /// <summary>
        /// Returns a constructor-built instance carrying this instance's steps and Value.
        /// </summary>
        public override object DeepCopy()
        {
            return CopyStateTo(new PreTreatmentPotentialParameter());
        }
    }
}

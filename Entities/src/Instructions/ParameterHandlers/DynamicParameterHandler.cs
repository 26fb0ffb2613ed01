/*
 * Keeps a fixed set of parameter templates, grouped by list type and keyed by integer identifiers,
 * and hands out copies of them on request. The constructor stores the ParameterHandler and fills
 * the potential list and the two frequency lists at once. The mixed-mode stage list is added only
 * when CreateData is called, because it is built from a sub-list fetched from that handler.
 * GetDynamicList is the only way out: it looks up a group and returns a new dictionary of deep
 * copies. Each group can be added only once, because a second Dictionary.Add with the same key
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters;

namespace Entities.Instructions.ParameterHandlers
{
    internal class DynamicParameterHandler
    {
        /// <summary>
        /// Source of the mixed-mode sub-list. It is read only in CreateData, so it must be able to
        /// answer GetSubList by the time that method runs.
        /// </summary>
        private readonly ParameterHandler _parameterHandler;

        /// <summary>
        /// The outer key picks the list type and the inner key is the integer identifier each
        /// template is stored under. GetDynamicList keeps these inner keys on the copies it
        /// returns.
        /// </summary>
        private readonly Dictionary<DynamicListTypes, Dictionary<int, GarteniaParameter>> _dynamicParameterDictionary =
            new Dictionary<DynamicListTypes, Dictionary<int, GarteniaParameter>>();

        public DynamicParameterHandler(ParameterHandler parameterHandler)
        {
            _parameterHandler = parameterHandler;
            // Runs after the handler is stored, though Initialise does not use it. The stage list
            // is left out here and stays absent until CreateData is called.
            Initialise();
        }

        public Dictionary<int, GarteniaParameter> GetDynamicList(DynamicListTypes type)
        {
            // Undefined is rejected even if it had an entry, and any type not yet added also fails
            // the lookup. So asking for DLT_StagesMixLevels before CreateData throws the same
            // ArgumentException.
            if (type == DynamicListTypes.DLT_UNDEFINED ||
                !_dynamicParameterDictionary.TryGetValue(type, out Dictionary<int, GarteniaParameter> dynamicList))
            {
                throw new ArgumentException($"Invalid type: {type}");
            }

            var result = new Dictionary<int, GarteniaParameter>();

            foreach (var pair in dynamicList)
            {
                // A copy that is not a GarteniaParameter is dropped without error, so the result
                // may hold fewer entries than the template group. For DLT_FreqE, entries 243 and
                // 244 both come back as new objects under the same keys.
                if (pair.Value.DeepCopy() is GarteniaParameter copy)
                {
                    result.Add(pair.Key, copy);
                }
            }

            return result;
        }

        private void Initialise()
        {
            // A single-entry list: one potential template with value 0 and bounds from -2.001 to
            // 2.001 V.
            _dynamicParameterDictionary.Add(DynamicListTypes.DLT_EList,
                new Dictionary<int, GarteniaParameter>
                {
                    {
                        41, new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                        {
                            Name = "E",
                            ParameterID = ParameterID.PID_We32Offsets_Potential,
                            IsActiveParameter = true,
                            ShowInGrid = true,
                            UnitText = "V",
                            NumberFormat = "0.0000",
                            LowerBound = -2.001f,
                            UpperBound = 2.001f,
                            Value = 0
                        }
                    }
                });

            // Frequency and amplitude for a potential-driven measurement. Unlike the
            // current-driven group below, both entries here set AccessMode to PRIMARY.
            _dynamicParameterDictionary.Add(DynamicListTypes.DLT_FreqE,
                new Dictionary<int, GarteniaParameter>
                {
                    {
                        243, new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                        {
                            Name = "freq",
                            ParameterID = ParameterID.PID_PotentialFrequency_Frequency,
                            IsActiveParameter = true,
                            ShowInGrid = true,
                            UnitText = "Hz",
                            NumberFormat = "0.",
                            AccessMode = Entities.Enums.AccessMode.PRIMARY,
                            LowerBound = 0.00001f,
                            UpperBound = 10000000f,
                            Value = 1000f
                        }
                    },
                    {
                        244, new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                        {
                            Name = "amp",
                            ParameterID = ParameterID.PID_PotentialFrequency_Amplitude,
                            IsActiveParameter = true,
                            ShowInGrid = true,
                            AccessMode = Entities.Enums.AccessMode.PRIMARY,
                            UnitText = "V",
                            NumberFormat = "0.00#",
                            Prefix = Entities.Enums.ParamPrefix.Micro,
                            LowerBound = 0.000015f,
                            UpperBound = 2.001f,
                            Value = 0.01f
                        }
                    }
                });

            // Current-driven counterpart of the group above. It uses A for amplitude, with default
            // 0.001 and lower bound 0.0001, and leaves AccessMode unset.
            _dynamicParameterDictionary.Add(DynamicListTypes.DLT_FreqI,
                new Dictionary<int, GarteniaParameter>
                {
                    {
                        246, new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                        {
                            Name = "freq",
                            ParameterID = ParameterID.PID_CurrentFrequency_Frequency,
                            IsActiveParameter = true,
                            ShowInGrid = true,
                            UnitText = "Hz",
                            NumberFormat = "0.",
                            LowerBound = 0.00001f,
                            UpperBound = 10000000f,
                            Value = 1000f
                        }
                    },
                    {
                        247, new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                        {
                            Name = "amp",
                            ParameterID = ParameterID.PID_CurrentFrequency_Amplitude,
                            IsActiveParameter = true,
                            ShowInGrid = true,
                            UnitText = "A",
                            NumberFormat = "0.0#",
                            Prefix = Entities.Enums.ParamPrefix.Micro,
                            LowerBound = 0.0001f,
                            UpperBound = 2.001f,
                            Value = 0.001f
                        }
                    }
                });
        }

        /// <summary>
        /// Adds the stage list. Calling it a second time makes Dictionary.Add throw, because
        /// DLT_StagesMixLevels is already a key.
        /// </summary>
        public void CreateData()
        {
            // Mode starts at index 0. The Properties entry receives a new list made from the
            // values of the handler's SLT_mixmode sub-list at the moment this runs, so entries
            // added to that sub-list afterwards are not in it.
            _dynamicParameterDictionary.Add(DynamicListTypes.DLT_StagesMixLevels,
                new Dictionary<int, GarteniaParameter>
                {
                    {
                        249, new NewInstructions.Parameters.OrdinalParameters.Method.MixedModeModeParameter
                        {
                            Name = "Mode",
                            ParameterID = ParameterID.PID_Stages_Mode,
                            IsActiveParameter = true,
                            ShowInGrid = true,
                            UnitText = "",
                            SelectedIndex = 0,
                        }
                    },
                    {
                        250, new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(_parameterHandler.GetSubList(SubListType.SLT_mixmode).Values.ToList())
                        {
                            Name = "Properties",
                            ParameterID = ParameterID.PID_Stages_Properties,
                            IsActiveParameter = true,
                            ShowInGrid = true,
                            UnitText = "",
                            Value = true
                        }
                    }
                });
        }
    }
}

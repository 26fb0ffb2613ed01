/*
 * Lookups go through a frozen dictionary filled once during construction, and every successful
 * lookup returns a deep copy of the stored entry.
 */
using System;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters;
using System.Collections.Frozen;

namespace Entities.Instructions.ParameterHandlers
{
    public partial class ParameterHandler
    {
        private readonly SubListParameterHandler _subListParameterHandler;
        private readonly DynamicParameterHandler _dynamicParameterHandler;
        /// <summary>
        /// GetParameter treats a null dictionary the same as a missing key.
        /// </summary>
        private FrozenDictionary<ParameterID, GarteniaParameter>? _parameterDictionary;

        public ParameterHandler()
        {
            _subListParameterHandler = new SubListParameterHandler();
            // Receives this before the constructor finishes, and its data is created before
            // CreateParameterData runs.
            _dynamicParameterHandler = new DynamicParameterHandler(this);

            _dynamicParameterHandler.CreateData();
            CreateParameterData();
        }

        public GarteniaParameter? GetParameter(ParameterID parameterID)
        {
            if (_parameterDictionary != null && _parameterDictionary.TryGetValue(parameterID, out var parameter) && parameter != null)
            {
                // the design parameter is always cloned and sent out
                return (GarteniaParameter)parameter.DeepCopy();
            }

            // Reached for a missing key, a null stored entry, or an unbuilt dictionary; the
            // procedures and payloads skip such IDs.
            return null;
        }
    }
}

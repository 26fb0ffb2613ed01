/*
 * Maps each ordinal-valued measurement setting to the one comm array item that carries its
 * selected option to the device. BuildOrdinalTypes fills the shared _commArrays map, keyed by
 * ParameterID. Each key gets a list holding a single CommArrayItem, which pairs a comm array ID
 * and the argument 0 with an expression that reads the key parameter's ordinal value.
 */
using System.Collections.Generic;
using Entities.Instructions.Enums;
using Entities.Instructions.CommArray.CommArrayItems;
using Entities.Instructions.CommArray.CommArrayValues;
using Entities.Instructions.CommArray.CommArrayExpressions;

namespace Entities.Instructions.CommArray.CommArrays
{
    internal partial class CommArrayDictionary
    {
        /// <summary>
        /// Every entry follows one pattern: the value sent is the ordinal of the parameter used as
        /// the key. When adding or changing an entry, the key and the ParameterID inside
        /// CommArrayParameterOrdinalValue must stay the same.
        /// </summary>
        public void BuildOrdinalTypes()
        {
            _commArrays.Add(ParameterID.PID_MethodType, new List<CommArrayItem> {
               new CommArrayItem(CommArrayID.CID_MethodMainID, 0, new CommArrayValueExpression(new CommArrayParameterOrdinalValue(ParameterID.PID_MethodType)))
            });

            _commArrays.Add(ParameterID.PID_MethodTechnique, new List<CommArrayItem> {
               new CommArrayItem(CommArrayID.CID_MethodTechniqueID, 0, new CommArrayValueExpression(new CommArrayParameterOrdinalValue(ParameterID.PID_MethodTechnique)))
            });

            // The selected current range option's ordinal, not a physical current value, is what
            // the CurrentRangeNoPropertiesAndValuesWithEnabled array receives.
            _commArrays.Add(ParameterID.PID_CurrentRange, new List<CommArrayItem> {
               new CommArrayItem(CommArrayID.CID_CurrentRange, 0, new CommArrayValueExpression(new CommArrayParameterOrdinalValue(ParameterID.PID_CurrentRange)))
            });

            _commArrays.Add(ParameterID.PID_PotentialRange, new List<CommArrayItem> {
               new CommArrayItem(CommArrayID.CID_PotentialRange, 0, new CommArrayValueExpression(new CommArrayParameterOrdinalValue(ParameterID.PID_PotentialRange)))
            });

            _commArrays.Add(ParameterID.PID_Filter, new List<CommArrayItem> {
               new CommArrayItem(CommArrayID.CID_Filter, 0, new CommArrayValueExpression(new CommArrayParameterOrdinalValue(ParameterID.PID_Filter)))
            });

            _commArrays.Add(ParameterID.PID_Stability, new List<CommArrayItem> {
               new CommArrayItem(CommArrayID.CID_Stability, 0, new CommArrayValueExpression(new CommArrayParameterOrdinalValue(ParameterID.PID_Stability)))
            });

            // Potential range and connection use two different
            // MedModeMethodSelectionsAndValuesWithEnabled IDs, so their ordinals go to separate
            // comm arrays.
            _commArrays.Add(ParameterID.PID_ConnectTo, new List<CommArrayItem> {
               new CommArrayItem(CommArrayID.CID_ConnectTo, 0, new CommArrayValueExpression(new CommArrayParameterOrdinalValue(ParameterID.PID_ConnectTo)))
            });

            _commArrays.Add(ParameterID.PID_AnalogInputs, new List<CommArrayItem> {
               new CommArrayItem(CommArrayID.CID_AnalogIn, 0, new CommArrayValueExpression(new CommArrayParameterOrdinalValue(ParameterID.PID_AnalogInputs)))
            });

            _commArrays.Add(ParameterID.PID_MeasConfig, new List<CommArrayItem> {
               new CommArrayItem(CommArrayID.CID_MeasConfig, 0, new CommArrayValueExpression(new CommArrayParameterOrdinalValue(ParameterID.PID_MeasConfig)))
           });

            // The impedance add-on uses the same CID_AnalogIn ID as the analog
            // inputs entry, and each supplies its own parameter's ordinal.
            _commArrays.Add(ParameterID.PID_EisPeripheral, new List<CommArrayItem> {
               new CommArrayItem(CommArrayID.CID_AnalogIn, 0, new CommArrayValueExpression(new CommArrayParameterOrdinalValue(ParameterID.PID_EisPeripheral)))
           });
        }
    }
}

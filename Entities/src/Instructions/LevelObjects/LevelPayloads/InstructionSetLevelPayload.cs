/*
 * Base for payloads whose parameters are fetched by ID from a shared parameter handler. A subclass
 * fills InstructionSetIDs and then calls InitializeInstructionSet, which looks up each ID and lets
 * the subclass turn the parameters it found into an instruction set. The assignment goes through
 * the base setter, so the set's change events are forwarded.
 */
using DevExpress.DataProcessing.InMemoryDataProcessor.GroupingAlgorithm;
using DevExpress.XtraEditors.Filtering.Templates;
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets;
using Entities.Instructions.InstructionSets.Methods;
using Entities.Instructions.ParameterHandlers;
using Entities.Instructions.Procedures;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.ParameterSets;
using System.Collections.Generic;

namespace Entities.Instructions.LevelObjects.LevelPayloads
{
    public abstract class InstructionSetLevelPayload : LevelPayload
    {
        private readonly ParameterHandler _parameterHandler;

        protected InstructionSetLevelPayload(ParameterHandler parameterHandler)
        {
            _parameterHandler = parameterHandler;
        }

        protected abstract InstructionSet GetInstructionSet(List<GarteniaParameter> parameters);

        protected void InitializeInstructionSet()
        {
            List<GarteniaParameter> parameters = [];

            foreach(ParameterID id in InstructionSetIDs)
            {
                GarteniaParameter? parameter = _parameterHandler.GetParameter(id);
                // IDs the handler returns nothing for are skipped, so the set may hold fewer
                // parameters than InstructionSetIDs, or none at all.
                if(parameter != null)
                {
                    parameters.Add(parameter);
                }
            }

            InstructionSet = GetInstructionSet(parameters);
        }

        protected void InitializeInstructionSet(Method method)
        {
            InstructionSet = method;
        }

        protected void InitializeProcedure()
        {
            Procedure = new MixedModeProcedure(_parameterHandler);
        }
    }
}

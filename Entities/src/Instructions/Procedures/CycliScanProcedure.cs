/*
 * Declares a multi-level procedure whose level factory and default-level methods both throw
 * NotSupportedException. Any inherited operation that builds a level through them, such as
 * AppendContent, InsertContent or Fill, therefore fails with that exception.
 */
using Entities.Instructions.InstructionSets;
using Entities.Instructions.LevelObjects.LevelPayloads;
using Entities.Instructions.LevelObjects.LevelPayloads.MixedModePayloads;
using Entities.Instructions.LevelObjects.LevelWrappers;
using Entities.Instructions.ParameterHandlers;
using System;

namespace Entities.Instructions.Procedures
{
    internal class CycliScanProcedure : MultiProcedure
    {
        public CycliScanProcedure(ParameterHandler parameterHandler) : base(parameterHandler)
        {
        }
        protected override LevelWrapper CreateLevelWrapper(int level, LevelPayload levelPayload)
        {
            throw new NotSupportedException();
        }

        protected override LevelWrapper GetBaseContent(int? level)
        {
            throw new NotSupportedException();
        }
    }
}

/*
 * Provides a multi-level procedure that can be built around a given instruction set and accepts
 * levels only as ready payloads. CreateLevelWrapper wraps a non-null payload in a
 * MultiLevelWrapper. GetBaseContent throws NotSupportedException, so default-level operations such
 * as the argument-free AppendContent and Fill fail.
 */
using Entities.Instructions.InstructionSets;
using Entities.Instructions.LevelObjects.LevelWrappers;
using Entities.Instructions.ParameterHandlers;
using System;

namespace Entities.Instructions.Procedures
{
    public class TestMultiProcedure : MultiProcedure
    {
        public TestMultiProcedure(ParameterHandler parameterHandler) : base(parameterHandler)
        {
        }
        public TestMultiProcedure(ParameterHandler parameterHandler, InstructionSet instructionSet) : base(parameterHandler, instructionSet)
        {
        }

        protected override LevelWrapper CreateLevelWrapper(int level, LevelObjects.LevelPayloads.LevelPayload levelPayload)
        {
            if(levelPayload is not null)
                return new MultiLevelWrapper(levelPayload, level);
            throw new ArgumentNullException();
        }

        protected override LevelWrapper GetBaseContent(int? level)
        {
            throw new NotSupportedException();
        }
    }
}

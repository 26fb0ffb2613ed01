/*
 * Base for what a level carries: a display name, an optional parameter set and an optional
 * procedure. Both are hooked through their setters. A parameter change in the set, or a content
 * change in the procedure, is raised as this payload's InstructionSetChanged. LevelWrapper passes
 * that on as its own PayloadChanged.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets;
using Entities.Instructions.InstructionSets.Methods;
using Entities.Instructions.Procedures;
using Entities.NewInstructions.ParameterSets;
using System;
using System.Collections.Generic;

namespace Entities.Instructions.LevelObjects.LevelPayloads
{
    public abstract class LevelPayload
    {
        public string Name { get; protected set; } = "Empty";

        /// <summary>
        /// These are the IDs that InstructionSetLevelPayload looks up when it builds its
        /// instruction set. The list stays empty unless a subclass adds to it.
        /// </summary>
        protected List<ParameterID> InstructionSetIDs = [];

        private IGarteniaParameterSet _instructionSet;
        public virtual IGarteniaParameterSet InstructionSet
        {
            get => _instructionSet;
            protected set
            {
                if (_instructionSet != null)
                {
                    _instructionSet.ParameterChanged -= OnInstructionSetChanged;
                }

                _instructionSet = value;

                if (_instructionSet != null)
                {
                    _instructionSet.ParameterChanged += OnInstructionSetChanged;
                }
            }
        }

        private Procedure _procedure;
        public virtual Procedure Procedure
        {
            get => _procedure;
            protected set
            {
                if (_procedure != null)
                {
                    _procedure.ProcedureContentChanged -= OnInstructionSetChanged;
                }

                _procedure = value;

                if (_procedure != null)
                {
                    _procedure.ProcedureContentChanged += OnInstructionSetChanged;
                }
            }
        }

        public event EventHandler<EventArgs> InstructionSetChanged;
        protected virtual void OnInstructionSetChanged(object? s, EventArgs e)
        {
            InstructionSetChanged?.Invoke(s, e);
        }
        public override string ToString()
        {
            // The mixed-mode payloads fall back to this empty string when they can't read their
            // key value.
            return string.Empty;
        }
    }
}

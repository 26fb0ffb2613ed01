/*
 * Wraps a level payload, and optionally a parameter set, with a level number and an enabled flag,
 * and re-raises their change notifications to the wrapper's listeners. Replacing either one
 * through its protected setter detaches the handler from the old object before attaching it to the
 * new one. Only the current payload or set then forwards events here. Header and property text
 * come straight from the payload's name and string form.
 */
using Entities.Instructions.InstructionSets;
using Entities.Instructions.LevelObjects.LevelPayloads;
using Entities.NewInstructions.Parameters;
using System;
using System.Collections.Generic;

namespace Entities.Instructions.LevelObjects.LevelWrappers
{
    public abstract class LevelWrapper
    {
        private LevelPayload _payload;
        public LevelPayload Payload
        {
            get => _payload;
            protected set
            {
                if (_payload != null)
                {
                    _payload.InstructionSetChanged -= OnPayloadChanged;
                }

                _payload = value;

                if (_payload != null)
                {
                    _payload.InstructionSetChanged += OnPayloadChanged;
                }
            }
        }
        private InstructionSet _instructionSet;
        public InstructionSet InstructionSet
        {
            get => _instructionSet;
            protected set
            {
                if (InstructionSet != null)
                {
                    InstructionSet.ParameterChanged -= OnInstructionSetChanged;
                }

                _instructionSet = value;

                if (InstructionSet != null)
                {
                    InstructionSet.ParameterChanged += OnInstructionSetChanged;
                }
            }
        }
        /// <summary>
        /// Level starts at 1. MultiLevelWrapper overwrites it with its constructor argument, and
        /// SimpleLevelWrapper keeps it.
        /// </summary>
        public int Level = 1;
        public bool Enabled = true;

        protected LevelWrapper(LevelPayload payload)
        {
            Payload = payload;
        }

        protected LevelWrapper(LevelPayload payload, List<GarteniaParameter> parameters)
        {
            Payload = payload;
            // A null parameter list becomes an empty one, so this constructor always leaves the
            // wrapper with an instruction set under a fixed label.
            InstructionSet = new SimpleInstructionSet("LevelWrapper Parameters", parameters ?? []);
        }

        protected LevelWrapper(LevelPayload payload, InstructionSet instructionSet)
        {
            Payload = payload;
            InstructionSet = instructionSet;
        }

        public void ChangePayload(LevelPayload payload)
        {
            Payload = payload;
        }

        public virtual string GetHeader()
        {
            // This assumes a non-null payload, because the name is read without a null check.
            return _payload.Name;
        }

        public virtual string GetProperty()
        {
            return _payload.ToString();
        }

        public event EventHandler<EventArgs>? InstructionSetChanged;
        protected virtual void OnInstructionSetChanged(object? s, EventArgs e)
        {
            InstructionSetChanged?.Invoke(s, e);
        }

        public event EventHandler<EventArgs>? PayloadChanged;
        protected virtual void OnPayloadChanged(object? s, EventArgs e)
        {
            PayloadChanged?.Invoke(s, e);
        }
    }
}

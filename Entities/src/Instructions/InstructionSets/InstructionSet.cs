/*
 * Base for a named set of parameters that flattens each top-level parameter, and the children of
 * its sub-list or dialog parameters, into one list. It listens to every value change in that list
 * and re-raises it as ParameterChanged. The children's IDs are remembered, so the top-level view
 * is the flat list minus any parameter whose ID belongs to a child. Gathering properties, loading
 * them, building the communication array and updating all run over that top-level view only, and
 * each parameter handles its own children.
 */
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Helpers;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.DialogParameters;
using Entities.NewInstructions.Parameters.Exceptions;
using Entities.NewInstructions.Parameters.SubListParameters;
using Entities.NewInstructions.ParameterSets;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Entities.Instructions.InstructionSets
{
    public abstract class InstructionSet : IGarteniaParameterSet, IGarteniaGeneral
    {
        public abstract List<GarteniaParameter> Parameters { get; }

        /// <summary>
        /// This list keeps insertion order, and each top-level parameter is followed directly by
        /// its children.
        /// </summary>
        protected readonly List<GarteniaParameter> parameters = [];

        /// <summary>
        /// Parameters are matched by ID, not by reference. A top-level parameter that shares an ID
        /// with some child is therefore also left out of TopLevelParameters.
        /// </summary>
        protected readonly HashSet<ParameterID> subParIDs = [];

        public Guid Guid { get; init; }

        public virtual string Name { get; init; } = "Instruction Set";

        public string DisplayName { get; init; } = string.Empty;

        public string Description { get; } = string.Empty;

        protected InstructionSet(List<GarteniaParameter> parameterList)
        {
            // This runs inside the base constructor, so the list is filled before any derived
            // constructor body runs.
            BuildParameterList(parameterList);
        }

        private void BuildParameterList(List<GarteniaParameter> parameterList)
        {
            foreach (GarteniaParameter parameter in parameterList)
            {
                // voeg de parameter bij de hele lijst
                parameters.Add(parameter);

                // listener bij alle parameters
                parameter.ValueChanged += OnValueChanged;

                if (parameter is GarteniaSubListParameter sublistPar)
                {
                    StoreSubList(sublistPar.Parameters);
                    continue;
                }

                if (parameter is GarteniaDialogParameter dialogPar)
                {
                    StoreSubList(dialogPar.Parameters);
                }
            }
        }

        /// <summary>
        /// This goes only one level deep: children of a child are neither added nor listened to.
        /// </summary>
        private void StoreSubList(List<GarteniaParameter> parameterList)
        {
            foreach (GarteniaParameter subPar in parameterList)
            {
                parameters.Add(subPar);
                subPar.ValueChanged += OnValueChanged;
                subParIDs.Add(subPar.ParameterID);
            }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// A copy with its own parameters, so changing one set leaves the other as it was.
        /// </summary>
        public abstract object DeepCopy();

        public virtual List<GarteniaParameter> TopLevelParameters => GetTopLevelParameters();

        public int Level {get; set;}

        public bool Enabled { get; set; }

        public AccessMode AccessMode { get; }

        public HelpID HelpID { get; }

        private List<GarteniaParameter> GetTopLevelParameters()
        {
            // The list is rebuilt on every access, so changing the returned list doesn't affect
            // the set. Example: A, then sub-list B with children B1 and B2, flatten to A, B, B1,
            // B2. With B1 and B2 in subParIDs, the result is A, B.
            return parameters.Where(x => !subParIDs.Contains(x.ParameterID)).ToList();
        }

        public event EventHandler<ValueChangedEventArgs> ParameterChanged;
        public event EventHandler<DescriptionChangedEventArgs> DescriptionChanged;

        protected virtual void OnValueChanged(object? s, ValueChangedEventArgs e)
        {
            ParameterChanged?.Invoke(s, e);
        }

        public Dictionary<string, string> GatherProperties(string prefix = null, string suffix = null)
        {
            Dictionary<string, string> temp = [];

            foreach (GarteniaParameter parameter in TopLevelParameters ?? [])
            {
                // Each parameter gathers its own keys with no prefix or suffix, and Merge combines
                // them into one dictionary.
                temp.Merge(parameter.GatherProperties(null, null));
            }

            return temp;
        }

        public List<InvalidParameterValue> LoadProperties(Dictionary<string, string> properties, string? prefix = null, string? suffix = null)
        {
            List<InvalidParameterValue> temp = [];

            foreach (GarteniaParameter parameter in TopLevelParameters ?? [])
            {
                // An InvalidValueException from one parameter is recorded and the loop goes on, so
                // one bad value doesn't stop the rest from loading.
                try
                {
                    temp.AddRange(parameter.LoadProperties(properties, null, null));
                }
                catch (InvalidValueException ex)
                {
                    temp.Add(ex.InvalidParameterValue);
                }
            }

            return temp;
        }

        public void SetActivenessVisibility(IGarteniaGeneral? parameters)
        {
            foreach (GarteniaParameter parameter in TopLevelParameters ?? [])
            {
                parameter.SetActivenessVisibility(parameters);
            }
        }

        public List<CommArrayEntry> CreateCommunicationArray()
        {
            List<CommArrayEntry> temp = [];

            foreach (GarteniaParameter parameter in TopLevelParameters ?? [])
            {
                temp.AddRange(parameter.CreateCommunicationArray());
            }

            return temp;
        }

        public void UpdateParameter(IGarteniaGeneral? parameters)
        {
            foreach (GarteniaParameter parameter in TopLevelParameters ?? [])
            {
                parameter.UpdateParameter(parameters);
            }
        }
    }
}

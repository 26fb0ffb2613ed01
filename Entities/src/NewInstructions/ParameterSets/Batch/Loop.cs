/*
 * Defines the batch loop step. It builds six batch parameters and watches three of them for value
 * changes. On any such change it asks every parameter to update its active and visible state
 * against this set, then raises ParameterChanged. Its description shows only the loop cycle count.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.BoolParameters.Batch;
using Entities.NewInstructions.Parameters.IntParameters.Batch;
using Entities.NewInstructions.Parameters.StringParameters.Batch;

namespace Entities.NewInstructions.ParameterSets.Batch;

public class Loop : GarteniaParameterSet
{
    /// <summary>
    /// Only parameters with these IDs get the change handler. Changes to the offset and sequence
    /// parameters neither refresh visibility nor raise ParameterChanged.
    /// </summary>
    private readonly List<ParameterID> _parameterIDsChangeEvents = new List<ParameterID>
        { ParameterID.PID_BM_SetMUXToIndex, ParameterID.PID_BM_SetWE32ToIndex, ParameterID.PID_BM_LoopCycles };

    public Loop()
    {
        Name = "Loop";
        DisplayName = Name;
        AccessMode = Enums.AccessMode.ADVANCED;
        Enabled = true;
        Parameters = new List<GarteniaParameter>
        {
            new LoopCyclesBatchParameter(),
            new SetMUXToIndexBatchParameter(),
            new MUXIndexOffsetBatchParameter(),
            new MUXSequenceBatchParameter(),
            new SetWE32ToIndexBatchParameter(),
            new WE32IndexOffsetBatchParameter()
        };
        foreach (GarteniaParameter parameter in Parameters)
        {
            if (_parameterIDsChangeEvents.Contains(parameter.ParameterID))
            {
                parameter.ValueChanged += OnValueChanged;
            }
        }
    }

    public override string Description => GetDescription();

    /// <summary>
    /// Yields just "LoopCycles=" when no LoopCyclesBatchParameter is present; with 5 cycles it
    /// reads "LoopCycles=5".
    /// </summary>
    private string GetDescription()
    {
        string description = "LoopCycles=";
        if (Parameters.Find(x => x.ParameterID == ParameterID.PID_BM_LoopCycles) is
            LoopCyclesBatchParameter loopCyclesParameter)
        {
            description += loopCyclesParameter.Value.ToString();
        }

        return description;
    }

    public event EventHandler<EventArgs>? ParameterChanged;

    private void OnValueChanged(object? sender, EventArgs e)
    {
        // Visibility is refreshed before subscribers are notified, so they see the updated state.
        Parameters.ForEach(x => x.SetActivenessVisibility(this));
        ParameterChanged?.Invoke(this, e);
    }
}

/*
 * Base of the batch lines other than Loop and LoopEnd (Empty, Define/Execute/Edit Method, Direct
 * Command). Every value change of one of its parameters first refreshes the activeness of all its
 * parameters against this line, then raises ParameterChanged, which BatchParameter passes on as
 * RedrawGrid.
 */
namespace Entities.NewInstructions.ParameterSets.Batch;

public abstract class BatchLine : GarteniaParameterSet
{
    protected BatchLine()
    {
        AccessMode = Enums.AccessMode.ADVANCED;
        Enabled = true;
        base.ParameterChanged += (_, e) =>
        {
            Parameters.ForEach(x => x.SetActivenessVisibility(this));
            ParameterChanged?.Invoke(this, e);
        };
    }

    public new event EventHandler<EventArgs>? ParameterChanged;
}

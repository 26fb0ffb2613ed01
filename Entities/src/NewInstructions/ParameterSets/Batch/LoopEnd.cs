/*
 * Closing marker of a batch loop that sets only its names, advanced access and enabled state.
 */
namespace Entities.NewInstructions.ParameterSets.Batch;

public class LoopEnd : GarteniaParameterSet
{
    public LoopEnd()
    {
        Name = "LoopEnd";
        DisplayName = "Loop End";
        AccessMode = Enums.AccessMode.ADVANCED;
        Enabled = true;
    }
}

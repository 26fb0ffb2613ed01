/*
 * Batch line that does nothing: the placeholder BatchParameter puts on every new or cleared line.
 */
namespace Entities.NewInstructions.ParameterSets.Batch;

public class Empty : BatchLine
{
    public Empty()
    {
        Name = "Empty";
        DisplayName = Name;
    }
}

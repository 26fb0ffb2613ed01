/*
 * Base for text settings. It stores a string in the inherited current value field, edits it
 * through a text row in the grid, and copies itself through the copy constructor.
 */
using Entities.UIBuilder.DevExpressGridControls.EditorRows;
using Entities.UtilityClasses;

namespace Entities.NewInstructions.Parameters.StringParameters;

public class GarteniaStringParameter : GarteniaParameter
{
    /// <summary>
    /// Hides the base Value with a string view; reading a null value gives an empty string.
    /// </summary>
    public new string Value
    {
        get => (string)(_currentValue ?? string.Empty);
        set
        {
            string oldValue = (string)_currentValue;
            // Every assignment raises the change event with the old and new text, even when the
            // text is unchanged.
            _currentValue = value;
            OnDefaultValueChanged(new ValueChangedEventArgs { NewValue = value, OldValue = oldValue });
        }
    }

    #region Constructor

    public GarteniaStringParameter()
    {
    }

    public GarteniaStringParameter(GarteniaParameter p) : base(p)
    {
    }

    #endregion

    public override GarteniaMultiEditorRow GetComponent()
    {
        return new GarteniaTextEditorRow(this);
    }

    public override object DeepCopy()
    {
        return new GarteniaStringParameter(this);
    }
}

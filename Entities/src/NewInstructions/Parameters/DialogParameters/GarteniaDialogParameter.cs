/*
 * Holds a list of child parameters that are edited together in a separate form, whose type is kept
 * in TypeForm and whose grid row is a dialog button. Saving and loading build one key from the
 * prefix and suffix and hand it to each child in list order. Loading gathers the invalid values
 * from all children instead of stopping at the first. DeepCopy copies every child and passes the
 * current instance to the base constructor.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Helpers;
using Entities.NewInstructions.Parameters.Exceptions;
using Entities.UIBuilder.DevExpressGridControls.EditorRows;

namespace Entities.NewInstructions.Parameters.DialogParameters;

internal class GarteniaDialogParameter : GarteniaParameter
{
    public Type TypeForm { get; set; }

    /// <summary>
    /// Init-only, so apart from the constructors and object initializers the list can only be
    /// changed through its contents.
    /// </summary>
    public List<GarteniaParameter> Parameters { get; init; } = new List<GarteniaParameter>();

    public GarteniaDialogParameter() : base()
    {
    }

    public GarteniaDialogParameter(List<GarteniaParameter> parameterList)
        : base()
    {
        Parameters = parameterList;
    }

    public GarteniaDialogParameter(List<GarteniaParameter> parameterList, GarteniaParameter p)
        : base(p)
    {
        Parameters = parameterList;
    }

    public override object DeepCopy()
    {
        var copyList = new List<GarteniaParameter>();
        foreach (var p in Parameters)
        {
            // The cast throws InvalidCastException if a child's copy is not a GarteniaParameter.
            copyList.Add((GarteniaParameter)p.DeepCopy());
        }

        // Passes this instance to the base constructor together with the copied children, so the
        // copy never shares child objects with the original.
        return new GarteniaDialogParameter(copyList, this) { TypeForm = TypeForm };
    }

    #region serialization

    public override Dictionary<string, string> GatherProperties(string? prefix = null, string? suffix = null)
    {
        var result = new Dictionary<string, string>();

        // The dialog's own entry has an empty value; the children's entries carry the data.
        result.Add(Name, "");

        var key = GetKey(prefix, suffix);

        foreach (var p in Parameters)
        {
            result.Merge(p.GatherProperties(key));
        }

        return result;
    }

    public override List<InvalidParameterValue> LoadProperties(Dictionary<string, string> properties,
        string? prefix = null, string? suffix = null)
    {
        var result = new List<InvalidParameterValue>();

        var key = GetKey(prefix, suffix);

        foreach (var p in Parameters)
        {
            try
            {
                result.AddRange(p.LoadProperties(properties, key));
            }
            catch (InvalidValueException ex)
            {
                // Catching per child lets the remaining children still load; each failure becomes
                // one entry in the returned list.
                result.Add(ex.InvalidParameterValue);
            }
        }

        return result;
    }

    public override GarteniaMultiEditorRow GetComponent()
    {
        return new GarteniaDialogButtonEditorRow(this);
    }

    #endregion
}

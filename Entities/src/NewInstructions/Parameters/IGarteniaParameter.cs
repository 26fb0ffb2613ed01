/*
 * Extends the general contract to a single typed parameter. Value, LowerBound and UpperBound all
 * share the type T, and the interface adds identity, grouping, display text, grid visibility and a
 * change event.
 */
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;
using Entities.UIBuilder.DevExpressGridControls.EditorRows;
using System;

namespace Entities.NewInstructions.Parameters;

public interface IGarteniaParameter<T> : IGarteniaGeneral
{
    ParameterID ParameterID { get; }

    CommArrayPriority CommArrayPriority { get; }

    ParameterGroup ParameterGroup { get; }

    bool HasSubProperties { get; }

    string Name { get; }

    string DisplayName { get; }

    string UnitText { get; }

    ParamPrefix Prefix { get; set; }

    bool IsActiveParameter { get; set; }

    bool ShowInGrid { get; set; }

    T Value { get; set; }

    T LowerBound { get; set; }

    T UpperBound { get; set; }

    event EventHandler<ValueChangedEventArgs> ValueChanged;

    GarteniaMultiEditorRow GetComponent();

    /// <summary>
    /// DeepCopy returns object, so callers must cast the copy back to the concrete parameter type.
    /// </summary>
    object DeepCopy();
}

/*
 * Links controls on the data options form to parameters found by ParameterID in a list. One method
 * sets the label to the parameter's display name and binds the control's EditValue two-way to the
 * parameter's Value, updating on every property change. The other copies a float parameter's
 * bounds into a spin editor's minimum and maximum.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.FloatParameters;

namespace Entities.UIBuilder.DataOptionsForm;

public static class DataOptionsBindingHelper
{
    public static void InitializeControlDataBinding(ParameterID parameterID, BaseControl edit, List<GarteniaParameter> parameterList, LabelControl label)
    {
        // Existing bindings are cleared first, because adding a second EditValue binding to the
        // same control would throw.
        edit.DataBindings.Clear();
        GarteniaParameter selectedObject = GetObjectByParameterID(parameterID, parameterList);
        label.Text = selectedObject.DisplayName;
        edit.DataBindings.Add("EditValue", selectedObject, "Value", false, DataSourceUpdateMode.OnPropertyChanged);
    }
    public static void SetSpinEdit(ParameterID parameterID, SpinEdit edit, List<GarteniaParameter> parameterList)
    {
        // The cast throws when the parameter found for this ID is not a float parameter.
        GarteniaFloatParameter item = (GarteniaFloatParameter)GetObjectByParameterID(parameterID, parameterList);
        edit.Properties.MinValue = (decimal)item.LowerBound;
        edit.Properties.MaxValue = (decimal)item.UpperBound;
    }
    private static GarteniaParameter GetObjectByParameterID(ParameterID parameterID, List<GarteniaParameter> parameterList)
    {
        // First throws when no parameter has this ID, and when several do, the earliest in the
        // list is used.
        return parameterList.First(x => x.ParameterID == parameterID);
    }
}

/*
 * Builds the data-options dialog: a fixed, ordered list of child parameters edited through
 * DataOptionsForm and saved and loaded through the dialog base. The list starts with two identical
 * groups for analog inputs 1 and 2, each with plot title, axis title, axis unit, a transform
 * choice and three floats A, B and C. An AnalogInputDataParameter and single-value settings for
 * the electrode, the material, corrosion slopes, temperature, EIS, compensation and scan points
 * follow them. Every child is active and shown in the grid, and each one has its own ParameterID.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.BoolParameters;
using Entities.NewInstructions.Parameters.DynamicParameters.Base;
using Entities.NewInstructions.Parameters.FloatParameters;
using Entities.NewInstructions.Parameters.IntParameters;
using Entities.NewInstructions.Parameters.OrdinalParameters.Method;
using Entities.NewInstructions.Parameters.StringParameters;
using Entities.UIBuilder.DataOptionsForm;
using Entities.Enums;

namespace Entities.NewInstructions.Parameters.DialogParameters.Base;

/// <summary>
/// All defaults are fixed in the constructor, so each new instance starts with the same values.
/// </summary>
internal class DataOptionsParameter : GarteniaDialogParameter
{
    /// <summary>
    /// The base constructor runs first; everything below then overwrites its defaults.
    /// </summary>
    public DataOptionsParameter()
        : base()
    {
        // This Name is the key the dialog base writes, with an empty value, when it saves its
        // properties.
        Name = "Data Options";
        // Only the text shown to the user; saving uses Name.
        DisplayName = "Data transformations and corrections";
        // The first of the PID_DataOptions family; each child below uses its own PID_DataOptions_
        // value.
        ParameterID = ParameterID.PID_DataOptions;
        // Active and shown in the grid, where the base shows it as a dialog button row.
        IsActiveParameter = true;
        ShowInGrid = true;
        // BASIC access, unlike the Analysis pane which is ADVANCED.
        AccessMode = AccessMode.BASIC;
        HelpID = HelpID.HLPID_2450;
        // Puts the button in the general options and modules group.
        ParameterGroup = ParameterGroup.OptionsAndModulesGeneral;

        // Only the Type is stored here; the dialog base keeps it without creating the form.
        TypeForm = typeof(DataOptionsForm);

        // Replaces the base's empty list. Order matters because saving and loading walk the list
        // in this order. Defaults: analog coefficients A=0, B=1, C=0 within ±1e20; offset
        // potential 0 within ±20; area 1 cm^2 and reference capacity 0.000001 F, both from 0;
        // battery capacity 1 C; max scan points 200000 within 2000..2000000; density 7.86 g/cm³
        // and equivalent weight 27.9 g/eq, both within 0..5000000; Ba and Bc 0.1 V/dec within
        // 0..1; permittivity 1 within 0..100; temperature 298 K within 0..1500; EIS frequency 5000
        // within 10..10000000; amplitude 0.025 V within 0.001..2; correction ratio 0.85 within
        // 0.1..1.2; nonlinear correction false.
        Parameters = new List<GarteniaParameter>()
        {
            new GarteniaStringParameter()
            {
                // The second input's group repeats this one with Names ending in 2. Its titles
                // start as "Peripheral Port", "Analog input" and "V", and its transform starts at
                // index 0. The last child, EISNonLinCorr, is the only one given no DisplayName.
                Name = "AnalogInputTitle",
                DisplayName = "Plot title",
                ParameterID = ParameterID.PID_DataOptions_AnalogInput1Title,
                IsActiveParameter = true,
                ShowInGrid = true,
                Value = "Peripheral Port"
            },
            new GarteniaStringParameter()
            {
                Name = "AnalogInputYlabel",
                DisplayName = "Axis title",
                ParameterID = ParameterID.PID_DataOptions_AnalogInput1Label,
                IsActiveParameter = true,
                ShowInGrid = true,
                Value = "Volt"
            },
            new GarteniaStringParameter()
            {
                Name = "AnalogInputYUnit",
                DisplayName = "Axis unit",
                ParameterID = ParameterID.PID_DataOptions_AnalogInput1Unit,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "",
                Value = "V"
            },
            new AnalogInputTransformParameter()
            {
                Name = "A_Transform",
                DisplayName = "Transform",
                ParameterID = ParameterID.PID_DataOptions_A1Transform,
                IsActiveParameter = true,
                ShowInGrid = true,
                SelectedIndex = 0
            },
            new GarteniaFloatParameter()
            {
                Name = "A_A",
                DisplayName = "A",
                ParameterID = ParameterID.PID_DataOptions_A1A,
                IsActiveParameter = true,
                ShowInGrid = true,
                NumberFormat = "0.0####",
                LowerBound = -1e20f,
                UpperBound = 1e20f,
                Value = 0.0f,
            },
            new GarteniaFloatParameter()
            {
                Name = "A_B",
                DisplayName = "B",
                ParameterID = ParameterID.PID_DataOptions_A1B,
                IsActiveParameter = true,
                ShowInGrid = true,
                NumberFormat = "0.0####",
                LowerBound = -1e20f,
                UpperBound = 1e20f,
                Value = 1.0f
            },
            new GarteniaFloatParameter()
            {
                Name = "A_C",
                DisplayName = "C",
                ParameterID = ParameterID.PID_DataOptions_A1C,
                IsActiveParameter = true,
                ShowInGrid = true,
                NumberFormat = "0.0####",
                LowerBound = -1e20f,
                UpperBound = 1e20f,
                Value = 0.0f
            },
            new GarteniaStringParameter()
            {
                Name = "AnalogInputTitle2",
                DisplayName = "Plot title",
                ParameterID = ParameterID.PID_DataOptions_AnalogInput2Title,
                IsActiveParameter = true,
                ShowInGrid = true,
                Value = "Peripheral Port"
            },
            new GarteniaStringParameter()
            {
                Name = "AnalogInputYlabel2",
                DisplayName = "Axis title",
                ParameterID = ParameterID.PID_DataOptions_AnalogInput2Label,
                IsActiveParameter = true,
                ShowInGrid = true,
                Value = "Analog input"
            },
            new GarteniaStringParameter()
            {
                Name = "AnalogInputYUnit2",
                DisplayName = "Axis unit",
                ParameterID = ParameterID.PID_DataOptions_AnalogInput2Unit,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "",
                Value = "V",
            },
            new AnalogInputTransformParameter()
            {
                Name = "A_Transform2",
                DisplayName = "Transform",
                ParameterID = ParameterID.PID_DataOptions_A2Transform,
                IsActiveParameter = true,
                ShowInGrid = true,
                SelectedIndex = 0
            },
            new GarteniaFloatParameter()
            {
                Name = "A_A2",
                DisplayName = "A",
                ParameterID = ParameterID.PID_DataOptions_A2A,
                IsActiveParameter = true,
                ShowInGrid = true,
                NumberFormat = "0.0####",
                LowerBound = -1e20f,
                UpperBound = 1e20f,
                Value = 0.0f
            },
            new GarteniaFloatParameter()
            {
                Name = "A_B2",
                DisplayName = "B",
                ParameterID = ParameterID.PID_DataOptions_A2B,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "",
                NumberFormat = "0.0####",
                LowerBound = -1e20f,
                UpperBound = 1e20f,
                Value = 1.0f
            },
            new GarteniaFloatParameter()
            {
                Name = "A_C2",
                DisplayName = "C",
                ParameterID = ParameterID.PID_DataOptions_A2C,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "",
                NumberFormat = "0.0####",
                LowerBound = -1e20f,
                UpperBound = 1e20f,
                Value = 0.0f,
            },
            new AnalogInputDataParameter(),
            new GarteniaFloatParameter()
            {
                Name = "E_correction",
                DisplayName = "Offset potential",
                ParameterID = ParameterID.PID_DataOptions_PotentialCorrection,
                IsActiveParameter = true,
                ShowInGrid = true,
                NumberFormat = "0.0000",
                LowerBound = -20f,
                UpperBound = 20f,
                Value = 0.0f
            },
            new GarteniaFloatParameter()
            {
                Name = "Area",
                DisplayName = "Electrode Area",
                ParameterID = ParameterID.PID_DataOptions_Area,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "cm^2",
                NumberFormat = "0.0000",
                LowerBound = 0f,
                UpperBound = 1e20f,
                Value = 1f
            },
            new GarteniaFloatParameter()
            {
                Name = "Cap0",
                DisplayName = "Electrode Reference Capacity",
                ParameterID = ParameterID.PID_DataOptions_ReferenceCapacity,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "F",
                NumberFormat = "0.0000",
                LowerBound = 0f,
                UpperBound = 1e20f,
                Value = 0.000001f
            },
            new GarteniaFloatParameter()
            {
                Name = "NominalCharge",
                DisplayName = "Battery Capacity",
                ParameterID = ParameterID.PID_DataOptions_NominalCharge,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "C",
                NumberFormat = "0.0000",
                LowerBound = -1e20f,
                UpperBound = 1e20f,
                Value = 1f
            },
            new GarteniaIntParameter()
            {
                Name = "MaxScanpoints",
                DisplayName = "Max Scan Points",
                ParameterID = ParameterID.PID_DataOptions_MaxScanPoints,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "pnts",
                LowerBound = 2000,
                UpperBound = 2000000,
                Value = 200000
            },
            new GarteniaFloatParameter()
            {
                Name = "Density",
                DisplayName = "Density",
                ParameterID = ParameterID.PID_DataOptions_Density,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "g/cm³",
                NumberFormat = "0.0000",
                LowerBound = 0f,
                UpperBound = 5000000f,
                Value = 7.86f
            },
            new GarteniaFloatParameter()
            {
                Name = "Equivalent Weight",
                DisplayName = "Equivalent weight",
                ParameterID = ParameterID.PID_DataOptions_EquivalentWeight,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "g/eq",
                NumberFormat = "0.0000",
                LowerBound = 0f,
                UpperBound = 5000000f,
                Value = 27.9f
            },
            new GarteniaFloatParameter()
            {
                Name = "Ba",
                DisplayName = "Anodic slope Ba",
                ParameterID = ParameterID.PID_DataOptions_Ba,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "V/dec",
                NumberFormat = "0.0000",
                LowerBound = 0f,
                UpperBound = 1f,
                Value = 0.1f
            },
            new GarteniaFloatParameter()
            {
                Name = "Bc",
                DisplayName = "Cathodic slope Bc",
                ParameterID = ParameterID.PID_DataOptions_Bc,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "V/dec",
                NumberFormat = "0.0000",
                LowerBound = 0f,
                UpperBound = 1f,
                Value = 0.1f
            },
            new GarteniaFloatParameter()
            {
                Name = "Permittivity",
                DisplayName = "Relative permittivity",
                ParameterID = ParameterID.PID_DataOptions_Permittivity,
                IsActiveParameter = true,
                ShowInGrid = true,
                NumberFormat = "0.0000",
                LowerBound = 0f,
                UpperBound = 100f,
                Value = 1f
            },
            new GarteniaFloatParameter()
            {
                Name = "Temperature",
                DisplayName = "Temperature",
                ParameterID = ParameterID.PID_DataOptions_Temperature,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "K",
                NumberFormat = "0.00",
                LowerBound = 0f,
                UpperBound = 1500f,
                Value = 298f
            },
            new GarteniaFloatParameter()
            {
                Name = "EISfreq",
                DisplayName = "Frequency",
                ParameterID = ParameterID.PID_DataOptions_EisFrequency,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "",
                NumberFormat = "0.",
                LowerBound = 10f,
                UpperBound = 10000000f,
                Value = 5000f
            },
            new GarteniaFloatParameter()
            {
                Name = "EISamp",
                DisplayName = "Amplitude",
                ParameterID = ParameterID.PID_DataOptions_EisAmplitude,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "V",
                NumberFormat = "0.000",
                LowerBound = 0.001f,
                UpperBound = 2f,
                Value = 0.025f
            },
            new GarteniaFloatParameter()
            {
                Name = "CompFactor",
                DisplayName = "Correction ratio",
                ParameterID = ParameterID.PID_DataOptions_CompensationFactor,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "",
                NumberFormat = "0.000",
                LowerBound = 0.1f,
                UpperBound = 1.2f,
                Value = 0.85f
            },
            new GarteniaBoolParameter()
            {
                Name = "EISNonLinCorr",
                ParameterID = ParameterID.PID_DataOptions_EisNonLinearCorr,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "",
                Value = false
            }
        };
    }
}

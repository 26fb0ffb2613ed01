/*
 * Builds a colour legend whose six panels take their caption and background colour from the
 * matching DeviceMeasurementStatus values. The legend therefore follows the descriptions and
 * colours those enum extensions supply, not the designer defaults.
 */
using Entities.Enums;
using Entities.MeasurementData.Enums;
using System.ComponentModel;

namespace CycliLab.Main.Legend;


[ToolboxItem(true)]
internal partial class Legend : UserControl
{
    public Legend()
    {
        // Must run first: the panels and labels are created only inside InitializeComponent, so
        // the calls below would otherwise hit null fields.
        InitializeComponent();


        SetText();
        SetBackgroundColor();
    }

    /// <summary>
    /// Replaces the colours set in the designer with each status's label colour.
    /// </summary>
    private void SetBackgroundColor()
    {
        IdlePanel.BackColor = DeviceMeasurementStatus.Idle.GetStatusLabelColor();
        ChargingPanel.BackColor = DeviceMeasurementStatus.Charging.GetStatusLabelColor();
        DischargingPanel.BackColor = DeviceMeasurementStatus.Discharging.GetStatusLabelColor();
        OCPPanel.BackColor = DeviceMeasurementStatus.OpenCellPotential.GetStatusLabelColor();
        EISPanel.BackColor = DeviceMeasurementStatus.EIS.GetStatusLabelColor();
        NotAvailablePanel.BackColor = DeviceMeasurementStatus.NotAvailable.GetStatusLabelColor();
    }

    private void SetText()
    {
        IdleLabel.Text = DeviceMeasurementStatus.Idle.GetEnumDescription();
        ChargingLabel.Text = DeviceMeasurementStatus.Charging.GetEnumDescription();
        DischargingLabel.Text = DeviceMeasurementStatus.Discharging.GetEnumDescription();
        OCPLabel.Text = DeviceMeasurementStatus.OpenCellPotential.GetEnumDescription();
        EISLabel.Text = DeviceMeasurementStatus.EIS.GetEnumDescription();
        NotAvailableLabel.Text = DeviceMeasurementStatus.NotAvailable.GetEnumDescription();
    }
}

/*
 * Defines ColumnInfo, which identifies a data column by its ColumnID together with an analog
 * channel, fit ID, parameter and unit. ColumnIdMapper maps a data type to the column holding it.
 * As a record, ColumnInfo compares by value over all of these members. Two instances with the same
 * ColumnID but a different FitID, Parameter or Unit are therefore unequal, which matters wherever
 * they are compared or used as keys.
 */
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.MeasurementData.Enums;
using Entities.MeasurementData.MeasurementObjects;

namespace Entities.MeasurementData.DataContainerObjects;

public record ColumnInfo(ColumnID ColumnID, int AnalogChannel = 0)
{
	/// <summary>
	/// Declaring a member with the positional parameter's name replaces the generated property.
	/// ColumnID is a readonly field set from the constructor, while AnalogChannel stays settable.
	/// </summary>
	public readonly ColumnID ColumnID = ColumnID;

	public int AnalogChannel { get; set; } = AnalogChannel;

	public int FitID { get; set; }

	public string Parameter { get; set; } = "";

	public string Unit { get; set; } = "";
}

public static class ColumnIdMapper
{
	/// <summary>
	/// Time, current and potential depend on the measurement and are resolved through
	/// measurementInfo. The remaining types map to fixed columns.
	/// </summary>
	public static ColumnID ColumnIDMapper(MeasurementInfo measurementInfo, DataType dataType)
	{
		// Undefined maps to Undefined. Any data type not listed throws
		// ArgumentOutOfRangeException, so a new DataType value needs an arm here.
		return dataType switch
		{
			DataType.Undefined => ColumnID.Undefined,
			DataType.Time => measurementInfo.GetTimeColumn(),
			DataType.RelativeTime => measurementInfo.GetTimeColumn(),
			DataType.Current => measurementInfo.GetCurrentColumn(),
			DataType.LogCurrent => measurementInfo.GetCurrentColumn(),
			DataType.CurrentDensity => measurementInfo.GetCurrentColumn(),
			DataType.LogCurrentDensity => measurementInfo.GetCurrentColumn(),
			DataType.Potential => measurementInfo.GetPotentialColumn(),
			DataType.PotentialCorrection => measurementInfo.GetPotentialColumn(),
			DataType.DeltaQDeltaE => measurementInfo.GetPotentialColumn(),
			DataType.Charge => ColumnID.Q,
			DataType.Capacity => ColumnID.Q,
			DataType.ZAbsolute => ColumnID.Z1,
			DataType.Z1 => ColumnID.Z1,
			DataType.NegativeZ2 => ColumnID.Z2,
			DataType.LogZAbsolute => ColumnID.Z1,
			DataType.Phase => ColumnID.Z2,
			DataType.Rs => ColumnID.Z1,
			DataType.Cs => ColumnID.Z1,
			DataType.Y1 => ColumnID.Z1,
			DataType.Y2 => ColumnID.Z1,
			DataType.Epsilon1 => ColumnID.Z1,
			DataType.Epsilon2 => ColumnID.Z1,
			DataType.LogEpsilon1 => ColumnID.Z1,
			DataType.LogEpsilon2 => ColumnID.Z1,
			DataType.TanDelta => ColumnID.Z1,
			DataType.CsC0 => ColumnID.Z1,
			DataType.Cole1 => ColumnID.Z1,
			DataType.Cole2 => ColumnID.Z1,
			DataType.Frequency => ColumnID.F,
			DataType.LogFrequency => ColumnID.F,
			DataType.THD => ColumnID.THD,
			DataType.TLE => ColumnID.TLE,
			DataType.Current2 => ColumnID.Z,
			DataType.AnalogInputTemperature => ColumnID.AnalogInputT,
			DataType.AnalogInputVoltage => ColumnID.AnalogInput,
			DataType.Energy => ColumnID.Energy,
			DataType.Power => ColumnID.Power,
			DataType.EnergyCharge => ColumnID.Uc,
			DataType.EnergyEfficiency => ColumnID.Uc,
			DataType.EnergyDischarge => ColumnID.Ud,
			DataType.CsCycle => ColumnID.Cd,
			DataType.ChargeCapacity => ColumnID.Qc,
			DataType.ChargeEfficiency => ColumnID.Qc,
			DataType.ChargeCapacityWeight => ColumnID.Qc,
			DataType.DischargeCapacity => ColumnID.Qd,
			DataType.DischargeCapacityWeight => ColumnID.Qd,
			DataType.ChargeCapacityVolume => ColumnID.Qc,
			DataType.DischargeCapacityVolume => ColumnID.Qd,
			DataType.Cycle => ColumnID.Qc,
			DataType.FitZ1 => ColumnID.FitZ1,
			DataType.FitLogZAbsolute => ColumnID.FitZ1,
			DataType.FitY1 => ColumnID.FitZ1,
			DataType.FitY2 => ColumnID.FitZ1,
			DataType.FitNegativeZ2 => ColumnID.FitZ2,
			DataType.FitFrequency => ColumnID.FitF,
			DataType.FitPhase => ColumnID.FitZ1,
			DataType.FitLogFrequency => ColumnID.FitF,
			DataType.KKZ1 => ColumnID.KKZ1,
			DataType.KKNegativeZ2 => ColumnID.KKZ2,
			DataType.KKLogFrequency => ColumnID.KKF,
			_ => throw new ArgumentOutOfRangeException($"could not map to ColumnID: {dataType}")
		};
	}
}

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
		// Unknown and Tstamp map to Undefined. Any data type not listed throws
		// ArgumentOutOfRangeException, so a new DataType value needs an arm here.
		return dataType switch
		{
			DataType.Unknown => ColumnID.Undefined,
			DataType.Time => measurementInfo.GetTimeColumn(),
			DataType.TimeAC => measurementInfo.GetTimeColumn(),
			DataType.Current => measurementInfo.GetCurrentColumn(),
			DataType.AutoCurrent => measurementInfo.GetCurrentColumn(),
			DataType.StrictCurrent => measurementInfo.GetCurrentColumn(),
			DataType.InitialCurrent => measurementInfo.GetCurrentColumn(),
			DataType.Potential => measurementInfo.GetPotentialColumn(),
			DataType.AutoPotential => measurementInfo.GetPotentialColumn(),
			DataType.InitialPotential => measurementInfo.GetPotentialColumn(),
			DataType.Charge => ColumnID.Q,
			DataType.AutoCharge => ColumnID.Q,
			DataType.ImpedanceAbs => ColumnID.Z1,
			DataType.ImpedanceReal => ColumnID.Z1,
			DataType.ImpedanceImag => ColumnID.Z1,
			DataType.ImpedancePre => ColumnID.Z1,
			DataType.ImpedancePhase => ColumnID.Z2,
			DataType.ImpedanceTimePre => ColumnID.Z1,
			DataType.ImpedanceTimeImag => ColumnID.Z1,
			DataType.ImpedanceTimeAbs => ColumnID.Z1,
			DataType.ImpedanceTimeReal => ColumnID.Z1,
			DataType.ImpedanceTimePhase => ColumnID.Z1,
			DataType.ImpedanceTimeAdmittanceAbs => ColumnID.Z1,
			DataType.ImpedanceTimeAdmittanceReal => ColumnID.Z1,
			DataType.ImpedanceTimeAdmittanceImag => ColumnID.Z1,
			DataType.ImpedanceTimeAdmittancePhase => ColumnID.Z1,
			DataType.ImpedanceTimeCapacitance => ColumnID.Z1,
			DataType.ImpedanceTimeCurrent => ColumnID.Z1,
			DataType.ImpedanceTimePotential => ColumnID.Z1,
			DataType.Frequency => ColumnID.F,
			DataType.AutoFrequency => ColumnID.F,
			DataType.THD => ColumnID.THD,
			DataType.TLE => ColumnID.TLE,
			DataType.Y => ColumnID.Y,
			DataType.AutoY => ColumnID.Y,
			DataType.Z => ColumnID.Z,
			DataType.AutoZ => ColumnID.Z,
			DataType.AnalogInT => ColumnID.AnalogInputT,
			DataType.AnalogIn1 => ColumnID.AnalogInput,
			DataType.Energy => ColumnID.Energy,
			DataType.Power => ColumnID.Power,
			DataType.DAUc => ColumnID.Uc,
			DataType.AutoDAUc => ColumnID.Uc,
			DataType.DAUd => ColumnID.Ud,
			DataType.DACd => ColumnID.Cd,
			DataType.DAQc => ColumnID.Qc,
			DataType.AutoDAQc => ColumnID.Qc,
			DataType.DAQc60 => ColumnID.Qc,
			DataType.DAQd => ColumnID.Qd,
			DataType.DAQc64 => ColumnID.Qd,
			DataType.ImpedanceTimeExtAC => ColumnID.Qc,
			DataType.ImpedanceTimeExtDC => ColumnID.Qd,
			DataType.SMFitResult => ColumnID.FitZ1,
			DataType.SMFitInput => ColumnID.FitZ1,
			DataType.SMFitAbs => ColumnID.FitZ1,
			DataType.SmFitPre => ColumnID.FitZ1,
			DataType.SMFitZ2 => ColumnID.FitZ2,
			DataType.SMFitF => ColumnID.FitF,
			DataType.SMFitPhase => ColumnID.FitZ1,
			DataType.SMFitReal => ColumnID.FitF,
			DataType.SMKKResult => ColumnID.KKZ1,
			DataType.SMKKZ2 => ColumnID.KKZ2,
			DataType.SMKKF => ColumnID.KKF,
			DataType.Tstamp => ColumnID.Undefined,
			_ => throw new ArgumentOutOfRangeException($"could not map to ColumnID: {dataType}")
		};
	}
}

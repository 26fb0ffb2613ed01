/*
 * Fills a mutable table from ParameterID to lists of CommArrayItem entries through a series of
 * Build methods, then copies it into a FrozenDictionary for read-only lookups. The constructor
 * runs every Build method before freezing, so entries added to _commArrays afterwards never reach
 * CommArrays.
 */
using System.Collections.Frozen;
using Entities.Instructions.CommArray.CommArrayExpressions;
using Entities.Instructions.CommArray.CommArrayItems;
using Entities.Instructions.CommArray.CommArrayValues;
using Entities.Instructions.Enums;

namespace Entities.Instructions.CommArray.CommArrays;

internal partial class CommArrayDictionary
{
	/// <summary>
	/// Staging table that the Build methods add to before it is frozen.
	/// </summary>
	readonly Dictionary<ParameterID, List<CommArrayItem>> _commArrays = new();
	public readonly FrozenDictionary<ParameterID, List<CommArrayItem>> CommArrays;

	public CommArrayDictionary()
	{
		// Dictionary.Add throws on a duplicate key, so a ParameterID registered twice across Build
		// methods makes construction fail.
		BuildIntTypes();
		BuildBoolTypes();
		BuildFloatTypes();
		BuildSubTypes();
		BuildOrdinalTypes();
		BuildDialogTypes();
		// Must run last, after every Build call has added its entries.
		CommArrays = _commArrays.ToFrozenDictionary();
	}

	public void BuildBoolTypes()
	{
		// Each entry holds one item whose value is read from another parameter. For example,
		// PID_Self is sent as PID_ID_Self, filled from PID_ContinuousAC's value.
		_commArrays.Add(ParameterID.PID_Self, [new CommArrayItem(CommArrayID.PID_ID_Self, 0, new CommArrayValueExpression(new CommArrayParameterValue(ParameterID.PID_ContinuousAC, ParameterValueResolverType.Value)))]);
		_commArrays.Add(ParameterID.PID_AcRisingEdge, [new CommArrayItem(CommArrayID.PID_ID_AcRisingEdge, 0, new CommArrayValueExpression(new CommArrayParameterValue(ParameterID.PID_AcMeanCurrent, ParameterValueResolverType.Value)))]);
		_commArrays.Add(ParameterID.PID_BridgeAcOperation, [new CommArrayItem(CommArrayID.PID_ID_BridgeAcOperation, 0, new CommArrayValueExpression(new CommArrayParameterValue(ParameterID.PID_RemoveDcInitial, ParameterValueResolverType.Value)))]);
		_commArrays.Add(ParameterID.PID_ChargeFinished, [new CommArrayItem(CommArrayID.PID_ID_ChargeFinished, 0, new CommArrayValueExpression(new CommArrayParameterValue(ParameterID.PID_AccumulateCharge, ParameterValueResolverType.Value)))]);
		_commArrays.Add(ParameterID.PID_CiLevelOn2, [new CommArrayItem(CommArrayID.PID_ID_CiLevelOn2, 0, new CommArrayValueExpression(new CommArrayParameterValue(ParameterID.PID_CIAtLevel2, ParameterValueResolverType.Value)))]);
		_commArrays.Add(ParameterID.PID_CsvClose, [new CommArrayItem(CommArrayID.PID_ID_CsvClose, 0, new CommArrayValueExpression(new CommArrayParameterValue(ParameterID.PID_PotentialAtWe2, ParameterValueResolverType.Value)))]);
		_commArrays.Add(ParameterID.PID_DischargeProcess, [new CommArrayItem(CommArrayID.PID_ID_DischargeProcess, 0, new CommArrayValueExpression(new CommArrayParameterValue(ParameterID.PID_PretreatmentEachFrequency, ParameterValueResolverType.Value)))]);
	}
}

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
		// PID_ContinuousAC is sent as CID_ContinuousAC, filled from its own value.
		_commArrays.Add(ParameterID.PID_ContinuousAC, [new CommArrayItem(CommArrayID.CID_ContinuousAC, 0, new CommArrayValueExpression(new CommArrayParameterValue(ParameterID.PID_ContinuousAC, ParameterValueResolverType.Value)))]);
		_commArrays.Add(ParameterID.PID_AcMeanCurrent, [new CommArrayItem(CommArrayID.CID_ACMeanCurrent, 0, new CommArrayValueExpression(new CommArrayParameterValue(ParameterID.PID_AcMeanCurrent, ParameterValueResolverType.Value)))]);
		_commArrays.Add(ParameterID.PID_RemoveDcInitial, [new CommArrayItem(CommArrayID.CID_RemoveDCInitial, 0, new CommArrayValueExpression(new CommArrayParameterValue(ParameterID.PID_RemoveDcInitial, ParameterValueResolverType.Value)))]);
		_commArrays.Add(ParameterID.PID_AccumulateCharge, [new CommArrayItem(CommArrayID.CID_AccumulateCharge, 0, new CommArrayValueExpression(new CommArrayParameterValue(ParameterID.PID_AccumulateCharge, ParameterValueResolverType.Value)))]);
		_commArrays.Add(ParameterID.PID_CIAtLevel2, [new CommArrayItem(CommArrayID.CID_CIAtLevel2, 0, new CommArrayValueExpression(new CommArrayParameterValue(ParameterID.PID_CIAtLevel2, ParameterValueResolverType.Value)))]);
		_commArrays.Add(ParameterID.PID_PotentialAtWe2, [new CommArrayItem(CommArrayID.CID_EAtWE2, 0, new CommArrayValueExpression(new CommArrayParameterValue(ParameterID.PID_PotentialAtWe2, ParameterValueResolverType.Value)))]);
		_commArrays.Add(ParameterID.PID_PretreatmentEachFrequency, [new CommArrayItem(CommArrayID.CID_PretreatEachFrequency, 0, new CommArrayValueExpression(new CommArrayParameterValue(ParameterID.PID_PretreatmentEachFrequency, ParameterValueResolverType.Value)))]);
	}
}

/*
 * Builds a SQL condition over measurementpart_id from a list of IDs. Runs of consecutive IDs
 * become ranges and single IDs become equality tests, all joined with OR.
 */
using NLog;

namespace Entities.MeasurementData.DataHandlers.QueryProcessors;

internal abstract class QueryProcessorHelpers
{
	protected static readonly Logger _logger = LogManager.GetCurrentClassLogger();

	/// <summary>
	/// An empty list gives an empty string. Otherwise the condition is wrapped as "AND (...)" and
	/// qualified with the part table alias.
	/// </summary>
	public static string GetImpedanceWhereStatement(List<int> ids)
	{
		string whereStatement = GetWhereStatement(ids);
		if (whereStatement.Length > 0)
		{
			whereStatement = "AND (" + whereStatement.Replace("measurementpart_id", "part.measurementpart_id") + ")";
		}
		return whereStatement;
	}

	public static string GetWhereStatement(List<int> ids)
	{
		// For example, [1,2,3,7,9,10] splits into [1,2,3], [7] and [9,10], which gives "(>= 1 AND
		// <= 3) OR = 7 OR (>= 9 AND <= 10)".
		var (sequences, outliers) = GetSequences(ids);
		List<string> statements = new List<string>();
		foreach (List<int> seq in sequences)
		{
			int min = seq.Min();
			int max = seq.Max();
			if (min == max)
			{
				statements.Add($" measurementpart_id = {min} ");
			}
			else
			{
				statements.Add($" (measurementpart_id >= {min} AND measurementpart_id <= {max}) ");
			}
		}
		if (outliers.Count > 0)
		{
			statements.Add(" measurementpart_id in (" + string.Join(",", outliers) + ") ");
		}
		return string.Join(" OR ", statements);
	}

	private static (List<List<int>> Sequences, List<int> Outliers) GetSequences(List<int> listOfInts)
	{
		List<List<int>> sequences = new List<List<int>>();
		List<int> outliers = new List<int>();
		if (listOfInts.Count > 0)
		{
			List<int> currentSequence = new List<int> { listOfInts[0] };
			for (int i = 1; i < listOfInts.Count; i++)
			{
				// Only a step of exactly +1 extends a run. Duplicates, gaps or descending values
				// start a new run, so [3,3] yields "= 3 OR = 3".
				if (listOfInts[i] == currentSequence[^1] + 1)
				{
					currentSequence.Add(listOfInts[i]);
					continue;
				}
				sequences.Add(currentSequence);
				currentSequence = new List<int> { listOfInts[i] };
			}
			sequences.Add(currentSequence);
		}
		List<int> allInts = listOfInts.Distinct().ToList();
		List<int> allSeqInts = (from seq in sequences
			from x in seq
			select x).Distinct().ToList();
		outliers.AddRange(allInts.Except(allSeqInts));
		return (Sequences: sequences, Outliers: outliers);
	}
}

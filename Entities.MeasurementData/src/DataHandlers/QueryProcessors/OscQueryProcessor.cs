/*
 * Reads the oscillogram samples (index, current and potential) of each requested point from
 * pointdata and stores them as three columns keyed by point ID. For each point it also derives the
 * first 15 harmonic amplitudes of current and potential with a forward FFT, using multiples of the
 * point's fundamental frequency from pointfra. RetrieveData drives the work and calls
 * CalculateHarmonics, which calls GetFrequency, once per point. The harmonics columns are written
 * per point inside the loop, and the three sample columns are written after all points are read.
 * RetrieveData always returns true.
 */
using System.Globalization;
using System.Numerics;
using Entities.MeasurementData.DataContainerObjects;
using Entities.MeasurementData.Enums;
using Entities.MeasurementData.MeasurementObjects;
using Entities.UtilityClasses;
using MathNet.Numerics.IntegralTransforms;

namespace Entities.MeasurementData.DataHandlers.QueryProcessors;

internal class OscQueryProcessor : IQueryProcessor
{
	public bool RetrieveData(DataRequest request, Measurement measurement, CancellationToken token = default(CancellationToken))
	{
		List<int> pointMeasPartIds = measurement.DataContainer.MeasurementPointIDLookUpTable.GetPointID(request);
		Dictionary<int, List<double>> computedIndexData = new Dictionary<int, List<double>>();
		Dictionary<int, List<double>> computedOscIECData = new Dictionary<int, List<double>>();
		Dictionary<int, List<double>> computedOscPECData = new Dictionary<int, List<double>>();
		// Holds the ROWID of the last sample read for each point, or -1 if the point has no rows.
		Dictionary<int, int> lastMeasPointdataID = new Dictionary<int, int>();
		foreach (int id in pointMeasPartIds)
		{
			computedIndexData.Add(id, new List<double>());
			computedOscIECData.Add(id, new List<double>());
			computedOscPECData.Add(id, new List<double>());
			lastMeasPointdataID.Add(id, -1);
			// The first column places each row within a block of 32 samples: ROWIDs 1 to 32 give
			// 0, 1/31, ... up to 1, and ROWID 33 starts again at 0.
			string q = "SELECT ((pointdata.ROWID-1)%32)/31.0, " + "pointdata.i, " + "pointdata.e, " + "pointdata.ROWID " + "FROM point " + "INNER JOIN pointdata " + "ON point.point_id = pointdata.point_id " + $"AND point.point_id = {id}";
			measurement.RunQueryReader(q, delegate(System.Data.SQLite.SQLiteDataReader reader)
			{
				while (reader.Read())
				{
					computedIndexData[id].Add(reader.GetValue(0).ConvertObjectToDouble());
					computedOscIECData[id].Add(reader.GetValue(1).ConvertObjectToDouble());
					computedOscPECData[id].Add(reader.GetValue(2).ConvertObjectToDouble());
					lastMeasPointdataID[id] = reader.GetValue(3).ConvertObjectToInt();
					// Cancellation stops reading rows for this point only; harmonics are still
					// computed from the samples read so far, and the loop goes on to the next ID.
					if (token.IsCancellationRequested)
					{
						break;
					}
				}
			});
			CalculateHarmonics(measurement, computedOscIECData[id], computedOscPECData[id], id);
		}
		measurement.DataContainer.AddData(new ColumnInfo(ColumnID.OscilIndex), computedIndexData, lastMeasPointdataID);
		measurement.DataContainer.AddData(new ColumnInfo(ColumnID.OscilCurrent), computedOscIECData, lastMeasPointdataID);
		measurement.DataContainer.AddData(new ColumnInfo(ColumnID.OscilPotential), computedOscPECData, lastMeasPointdataID);
		return true;
	}

	/// <summary>
	/// Fills a 32-sample buffer, transforms current and potential, and stores the magnitudes of
	/// bins 1 to 15 together with their frequencies as three harmonics columns for the point.
	/// </summary>
	private static void CalculateHarmonics(Measurement measurement, List<double> oscilCurrent, List<double> oscilPotential, int pointID)
	{
		// The buffer length is fixed at 32. Fewer samples leave the tail zero, and more than 32
		// would index past the end.
		Complex[] currentSpectrum = new Complex[32];
		Complex[] potentialSpectrum = new Complex[32];
		for (int i = 0; i < oscilCurrent.Count; i++)
		{
			// With AsymmetricScaling the forward transform is unscaled, so a sine of amplitude A
			// over 32 samples gives a bin magnitude of 16A. Dividing by 16 = 32/2 therefore yields
			// A. For example, a peak of 2.0 gives a bin 1 magnitude of 2.0.
			currentSpectrum[i] = new Complex(oscilCurrent[i] / 16.0, 0.0);
			potentialSpectrum[i] = new Complex(oscilPotential[i] / 16.0, 0.0);
		}
		Fourier.Forward(currentSpectrum, FourierOptions.AsymmetricScaling);
		Fourier.Forward(potentialSpectrum, FourierOptions.AsymmetricScaling);
		double[] currentAmplitudes = new double[16];
		double[] potentialAmplitudes = new double[16];
		// Bin 0, the DC part, is skipped, so index j holds harmonic j+1.
		for (int j = 0; j < 16; j++)
		{
			double currentReal = currentSpectrum[j + 1].Real;
			double currentImaginary = currentSpectrum[j + 1].Imaginary;
			double potentialReal = potentialSpectrum[j + 1].Real;
			double potentialImaginary = potentialSpectrum[j + 1].Imaginary;
			currentAmplitudes[j] = Math.Sqrt(currentReal * currentReal + currentImaginary * currentImaginary);
			potentialAmplitudes[j] = Math.Sqrt(potentialReal * potentialReal + potentialImaginary * potentialImaginary);
		}
		// GetFrequency returns 0 when pointfra has no value, and then every harmonic frequency is
		// 0.
		double frequency = GetFrequency(measurement, pointID);
		List<double> frequencies = new List<double>();
		List<double> currentHarmonics = currentAmplitudes.Take(15).ToList();
		List<double> potentialHarmonics = potentialAmplitudes.Take(15).ToList();
		// A fundamental of 50 gives the frequencies 50, 100, ..., 750.
		for (int k = 0; k < 15; k++)
		{
			frequencies.Add(frequency * (k + 1));
		}
		measurement.DataContainer.AddData(new ColumnInfo(ColumnID.HarmonicsFrequency), pointID, frequencies, frequencies.Count);
		measurement.DataContainer.AddData(new ColumnInfo(ColumnID.HarmonicsIAbsolute), pointID, currentHarmonics, currentHarmonics.Count);
		measurement.DataContainer.AddData(new ColumnInfo(ColumnID.HarmonicsEAbsolute), pointID, potentialHarmonics, potentialHarmonics.Count);
	}

	private static double GetFrequency(Measurement measurement, int pointID)
	{
		double result = 0.0;
		object obj = measurement.RunQuery($"SELECT f FROM pointfra WHERE point_id = {pointID}");
		// RunQuery yields null when no row matches and DBNull when f is NULL; both leave the
		// result at 0.
		if (obj != null && obj != DBNull.Value)
		{
			result = Convert.ToDouble(obj, CultureInfo.InvariantCulture);
		}
		return result;
	}
}

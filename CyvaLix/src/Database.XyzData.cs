/*
 * Reads measurement points from SQLite databases that are looked up by an integer hash, fits
 * polynomials to them, and writes stored fit parameters to a text file. Each point reader asks
 * QueryBuilder for SQL, then hands that SQL to a query helper that either fills buffers supplied
 * by the caller or returns new arrays. Some readers apply an optional transform list, and some
 * read from the point_small table when reduced data exists. Every step finds its connection
 * through GetConnection(dbHash), so the database must already be open under that hash.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using MathNet.Numerics;
using NLog;
using CyvaLix.DataTransform.Interfaces;
using System.Globalization;

namespace CyvaLix
{
	public static partial class Database
	{
        #region OUTPUT
		/// <summary>
		/// Writes one line per fit parameter with the seven fields in header order, then a blank
		/// line. When the query returns no rows, no file is created but the method still returns
		/// true. Numbers use invariant-culture exponent format with precision digits, so precision
		/// 3 turns 1234.56 into 1.235E+003.
		/// </summary>
		public static bool OutputFitData(string db, int analysisID, string filename, bool header, string delimeter, int precision)
		{
			try
			{
				var result = QueryFitData(db, analysisID, precision);
				var format = $"E{precision}";
				if (result.Count > 0)
					using (var w = new StreamWriter(filename))
					{
						if (header)
							w.WriteLine($"Par{delimeter}Fixed{delimeter}Value{delimeter}Error{delimeter}Min{delimeter}Max{delimeter}Unit");
						for (var i = 0; i < result.Count; i++)
							w.WriteLine($"{result[i].Par}{delimeter}{result[i].Fixed}{delimeter}{result[i].Value.ToString(format, CultureInfo.InvariantCulture)}{delimeter}{result[i].Error.ToString(format, CultureInfo.InvariantCulture)}{delimeter}{result[i].Min.ToString(format, CultureInfo.InvariantCulture)}{delimeter}{result[i].Max.ToString(format, CultureInfo.InvariantCulture)}{delimeter}{result[i].Unit}");
						w.WriteLine();
						w.Close();
					}
				return true;
			}
			catch (Exception ex)
			{
				// Any failure returns false after logging, whether the database read, the parsing
				// of a stored value, or opening or writing the file fails.
				logger.Fatal(ex, "Exception in OutputFitData");
				return false;
			}
		}

		/// <summary>
		/// The fit parameters are read from the calc database that sits next to the measurement
		/// file, found by swapping the ".idf.sqlite" suffix for ".calc.sqlite". When OpenDB yields
		/// a hash of zero or less, the list comes back empty.
		/// </summary>
		static List<FitDataResult> QueryFitData(string db, int analysisID, int precision)
		{
			var result = new List<FitDataResult>();
			int dbHash;
			OpenDB(db.Replace(".idf.sqlite", ".calc.sqlite"), out dbHash, true, -1);
			if (dbHash > 0)
			{
				var conn = GetConnection(dbHash);
				// The value under the 'Fit' key is the number of parameters. Each parameter's
				// fields are stored as separate text rows under keys indexed from 1.
				var o = RunQuery(conn, $"SELECT v FROM analysis_data WHERE k='Fit' AND analysis_id={analysisID}");
				// A missing or NULL count becomes 0, so the loop does not run and the list stays
				// empty.
				var count = o != null && o != DBNull.Value ? Convert.ToUInt32(o) : 0;
				for (var i = 1; i <= count; i++)
				{
					// Cross-joins seven single-value subqueries, so a complete parameter yields
					// exactly one row. If any one key is missing, the join is empty and that
					// parameter is skipped. If a key appears twice, the parameter is added more
					// than once.
					var query = $@"SELECT * FROM
(SELECT v AS Par FROM analysis_data WHERE k = 'Fit.Par[{i}]' AND analysis_id={analysisID}),
(SELECT v AS Fixed FROM analysis_data WHERE k = 'Fit.Fixed[{i}]' AND analysis_id={analysisID}),
(SELECT v AS Value FROM analysis_data WHERE k = 'Fit.Value[{i}]' AND analysis_id={analysisID}),
(SELECT v AS Error FROM analysis_data WHERE k = 'Fit.Error%[{i}]' AND analysis_id={analysisID}),
(SELECT v AS Min FROM analysis_data WHERE k = 'Fit.Min[{i}]' AND analysis_id={analysisID}),
(SELECT v AS Max FROM analysis_data WHERE k = 'Fit.Max[{i}]' AND analysis_id={analysisID}),
(SELECT v AS Unit FROM analysis_data WHERE k = 'Fit.Unit[{i}]' AND analysis_id={analysisID})";
					RunQueryReader(conn, query, reader =>
					{
						// All fields arrive as text. Fixed must parse as a bool. The four numbers
						// are parsed here, and OutputFitData formats them with precision digits.
						while (reader.Read())
							result.Add(new FitDataResult
							{
								Par = reader.GetString(0),
								Fixed = bool.Parse(reader.GetString(1)),
								Value = Double.Parse(reader.GetString(2)),
								Error = Double.Parse(reader.GetString(3)),
								Min = Double.Parse(reader.GetString(4)),
								Max = Double.Parse(reader.GetString(5)),
								Unit = reader.GetString(6)
							});
					});
				}
			}
			return result;
		}
        #endregion

        #region XYZ
		/// <summary>
		/// Managed-array form that does not filter by channel. It passes channel 0, no point IDs
		/// and no transforms.
		/// </summary>
		public static bool GetDataXYZNew(int dbHash, int measurementId, Database.Column x, Database.Column y, Database.Column z, DataPart dPart, int dSelect, int dCycle, out GarteniaPoint[] pointlist, out int recordcount, out String xyz)
		{
			return GetDataXYZInternalNew(dbHash, measurementId, x, y, z, dPart, dSelect, dCycle, out pointlist, out recordcount, out xyz);
		}

		public static bool GetDataXYZInternalNew(int dbHash, int measurementId, Database.Column x, Database.Column y, Database.Column z, DataPart dPart, int dSelect, int dCycle, out GarteniaPoint[] pointlist, out int recordcount, out String xyz)
		{
            logger.ConditionalTrace("> GetDataXYZ {0} {1} {2} {3} {4} {5}", x, y, z, dPart, dSelect, dCycle);

			// The flag is false here. The XYZI readers pass true and also receive point IDs.
			String sql = QueryBuilder(dbHash, measurementId, 0, x, y, z, dPart, dSelect, dCycle, false, out xyz);

			var ok = QueryXYZNew(dbHash, sql, out pointlist, out recordcount);

            logger.ConditionalTrace("< GetDataXYZ {0} l={1}", ok.ToString());

			return ok;
		}

		/// <summary>
		/// The caller provides the point buffer and its arraySize, and QueryXYZ receives both. The
		/// marshalling attributes let unmanaged callers pass the array in and read it back.
		/// </summary>
		public static bool GetDataXYZ(int dbHash, int measurementId, Database.Column x, Database.Column y, Database.Column z, DataPart dPart, int dSelect, int dCycle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 9)] GarteniaPoint[] pointlist, int arraySize, out int recordcount, out String xyz)
		{
			return GetDataXYZInternal(dbHash, measurementId, x, y, z, dPart, dSelect, dCycle, pointlist, arraySize, out recordcount, out xyz);
		}

		public static bool GetDataXYZInternal(int dbHash, int measurementId, Database.Column x, Database.Column y, Database.Column z, DataPart dPart, int dSelect, int dCycle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 9)] GarteniaPoint[] pointlist, int arraySize, out int recordcount, out String xyz)
		{
            logger.ConditionalTrace("> GetDataXYZ {0} {1} {2} {3} {4} {5}", x, y, z, dPart, dSelect, dCycle);

			String sql = QueryBuilder(dbHash, measurementId, 0, x, y, z, dPart, dSelect, dCycle, false, out xyz);

			var ok = QueryXYZ(dbHash, sql, pointlist, arraySize, out recordcount);

            logger.ConditionalTrace("< GetDataXYZ {0} l={1}", ok.ToString(), arraySize);

			return ok;
		}
        
		/// <summary>
		/// Adds channel selection, the reduced point set and optional transforms to the
		/// managed-array form.
		/// </summary>
		public static bool GetDataXYZ2New(int dbHash, int measurementId, int channelno, Database.Column x, Database.Column y, Database.Column z, DataPart dPart, int dSelect, int dCycle, out GarteniaPoint[] pointlist, out int recordcount, out String xyz, bool reducedSet, IDataTransformList transformList = null)
		{
            logger.ConditionalTrace("> GetDataXYZ {0} {1} {2} {3} {4} {5}", x, y, z, dPart, dSelect, dCycle);

			// The reduced table is used only when the caller asks for it and HasReducedData finds
			// rows for this measurement. Otherwise the query silently falls back to the full point
			// data.
			var useReduced = reducedSet && HasReducedData(GetConnection(dbHash), measurementId);

			String sql = QueryBuilder(dbHash, measurementId, channelno, x, y, z, dPart, dSelect, dCycle, false, out xyz, useReduced);

			// The columns are passed in X, Y, Z order alongside the transforms, so each point
			// coordinate is paired with the column it came from.
			var ok = QueryXYZNew(dbHash, sql, out pointlist, out recordcount, transformList, new Column[]{x,y,z});

            logger.ConditionalTrace("< GetDataXYZ {0} l={1}", ok.ToString());

			return ok;
		}

		/// <summary>
		/// Buffer-filling counterpart of GetDataXYZ2New. It makes the same reduced-set decision and
		/// passes the transforms and column list to QueryXYZ.
		/// </summary>
		public static bool GetDataXYZ2(int dbHash, int measurementId, int channelno, Database.Column x, Database.Column y, Database.Column z, DataPart dPart, int dSelect, int dCycle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 9)] GarteniaPoint[] pointlist, int arraySize, out int recordcount, out String xyz, bool reducedSet, IDataTransformList transformList = null)
		{
            logger.ConditionalTrace("> GetDataXYZ {0} {1} {2} {3} {4} {5}", x, y, z, dPart, dSelect, dCycle);

			var useReduced = reducedSet && HasReducedData(GetConnection(dbHash), measurementId);

			String sql = QueryBuilder(dbHash, measurementId, channelno, x, y, z, dPart, dSelect, dCycle, false, out xyz, useReduced);

			var ok = QueryXYZ(dbHash, sql, pointlist, arraySize, out recordcount, transformList, new Column[]{x,y,z});

            logger.ConditionalTrace("< GetDataXYZ {0} l={1}", ok.ToString(), arraySize);

			return ok;
		}

		/// <summary>
		/// Returns, for every point, the cycle, level, channel and sequence indices that share its
		/// array position. The final argument tells the reader whether the SQL also carries a point
		/// ID column.
		/// </summary>
		public static bool GetDataXYZC(int dbHash, int measurementId, int channelno, Database.Column x, Database.Column y, Database.Column z, DataPart dPart, int dSelect, int dCycle, out GarteniaPoint[] pointlist, out CycleIndices[] cycleIndex, out int recordcount, out String xyz, bool reducedSet, IDataTransformList transformList = null)
		{
			logger.ConditionalTrace("> GetDataXYZ {0} {1} {2} {3} {4} {5}", x, y, z, dPart, dSelect, dCycle);

			var useReduced = reducedSet && HasReducedData(GetConnection(dbHash), measurementId);

			String sql = QueryBuilder(dbHash, measurementId, channelno, x, y, z, dPart, dSelect, dCycle, false, out xyz, useReduced);

			var ok = QueryXYZC(dbHash, sql, out pointlist, out cycleIndex, out recordcount, transformList, new Column[] { x, y, z }, RequiresTable("pointfra", x, y, z));

			logger.ConditionalTrace("< GetDataXYZ {0} l={1}", ok.ToString());

			return ok;
		}

		/// <summary>
		/// The SQL must produce X, Y and Z as doubles in columns 0 to 2, then seven integer index
		/// columns in 3 to 9. When pointIDExtension is set, column 10 must also hold the point ID.
		/// </summary>
		private static bool QueryXYZC(int DbHash, String sql, out GarteniaPoint[] pointlist, out CycleIndices[] cycleIndex, out int length, IDataTransformList transformList = null, Column[] columns = null, bool pointIDExtension = false)
		{
			logger.ConditionalTrace("> QueryXYZ");
			logger.ConditionalDebug(sql);

			List<CycleIndices> listC = new List<CycleIndices>();
			List<GarteniaPoint> list = new List<GarteniaPoint>();
			// Both outputs start empty, so the caller always gets non-null arrays. This holds when
			// the SQL is empty, when no connection exists, and when an exception is caught.
			cycleIndex = new CycleIndices[0];
			pointlist = new GarteniaPoint[0];
			var ret = true;
			length = 0;

			// An empty SQL string returns true with zero points.
			if (sql.Length > 0)
			{
				try
				{
					var conn = GetConnection(DbHash);
					// A null connection skips reading, so the method returns true with empty
					// arrays.
					if (conn != null)
					{
						string recordcount;
						// Counts the rows first so that very large results can be trimmed before
						// they are read.
						ExecuteScalar(DbHash, "SELECT COUNT(*) FROM (" + sql + ")", out recordcount);
						int rc = int.Parse(recordcount);
						// The cap is 5,000,000 points. LIMIT -1 means no upper limit in SQLite,
						// and the OFFSET skips the leading rows so that only the last 5,000,000
						// are kept. For example, 6,200,000 rows skip the first 1,200,000.
						if (rc > 5000000)
						{
							sql = String.Format("SELECT * FROM ({0}) LIMIT -1 OFFSET {1}", sql, rc - 5000000);
							logger.ConditionalTrace(String.Format("> QueryXYZ exceeding max points {0}", rc));
						}

						using (var cmd = new SQLiteCommand(sql, conn))
						using (var reader = cmd.ExecuteReader())
						{
							while (reader.Read())
							{
								// Each point passes through ApplyTransforms as it is read. The
								// cycle entry added next lands at the same index as the point.
								list.Add(ApplyTransforms(new GarteniaPoint
								{
									X = reader.GetDouble(0),
									Y = reader.GetDouble(1),
									Z = reader.GetDouble(2)
								}, transformList, columns));

								listC.Add(new CycleIndices
								{
									Cycle = reader.GetInt32(3),
									Level = reader.GetInt32(4),
									ChargeCycle = reader.GetInt32(5),
									SequenceIndex = reader.GetInt32(6),
									SequenceDepth = reader.GetInt32(7),
									MuxChannel = reader.GetInt32(8),
									WexChannel = reader.GetInt32(9),
									PointID = pointIDExtension? reader.GetInt32(10):0
								});

								length++;
							}
							reader.Close();
						}
					}
					// The arrays are built only after every row has been read, so a failure
					// partway through leaves both outputs empty.
					pointlist = list.ToArray();
					cycleIndex = listC.ToArray();
				}
				catch (Exception ex)
				{
					ret = false;
					logger.Fatal(ex, "Exception in QueryXYZ");
				}
			}
			logger.ConditionalTrace("< QueryXYZ {0} {1}", ret.ToString(), length);
			return ret;
		}
        #endregion

        #region XYZI
		/// <summary>
		/// Returns true only if the point_small table exists and holds at least one row for the
		/// measurement. LIMIT 1 stops the scan at the first match.
		/// </summary>
		private static bool HasReducedData(SQLiteConnection conn, int measurementId)
		{
			var exists = ExistsTable("point_small", conn);
			if (exists)
			{
				var query = $@"SELECT * FROM point_small WHERE measurement_id = {measurementId} LIMIT 1";
				using (var cmd = new SQLiteCommand(query, conn))
				using (var r = cmd.ExecuteReader())
				{
					exists = r.HasRows;
					r.Close();
				}
			}
			return exists;
		}
        
        #endregion

		#region XYZI
		/// <summary>
		/// Same as GetDataXYZNew, but the query includes point IDs. These are returned in a
		/// parallel int array, one entry per point.
		/// </summary>
		public static bool GetDataXYZINew(int dbHash, int measurementId, Database.Column x, Database.Column y, Database.Column z, DataPart dPart, int dSelect, int dCycle, out GarteniaPoint[] pointlist, out int[] unmanagedArrayPointIDs, out int recordcount, out String xyz)
		{
			logger.ConditionalTrace("> GetDataXYZI {0} {1} {2} {3} {4} {5}", x, y, z, dPart, dSelect, dCycle);

			// Passing true asks QueryBuilder for SQL that carries the point ID column.
			String sql = QueryBuilder(dbHash, measurementId, 0, x, y, z, dPart, dSelect, dCycle, true, out xyz);

			var ok = QueryXYZINew(dbHash, sql, out pointlist, out unmanagedArrayPointIDs, out recordcount);

			logger.ConditionalTrace("< GetDataXYZI {0} l={1}", ok.ToString());

			return ok;
		}

		/// <summary>
		/// Both the point buffer and the ID buffer come from the caller. QueryXYZI receives
		/// arraySize together with both arrays.
		/// </summary>
		public static bool GetDataXYZI(int dbHash, int measurementId, Database.Column x, Database.Column y, Database.Column z, DataPart dPart, int dSelect, int dCycle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 9)] GarteniaPoint[] pointlist, int arraySize, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 9)] int[] unmanagedArrayPointIDs, out int recordcount, out String xyz)
		{
			logger.ConditionalTrace("> GetDataXYZI {0} {1} {2} {3} {4} {5}", x, y, z, dPart, dSelect, dCycle);

			String sql = QueryBuilder(dbHash, measurementId, 0, x, y, z, dPart, dSelect, dCycle, true, out xyz);

			var ok = QueryXYZI(dbHash, sql, pointlist, arraySize, unmanagedArrayPointIDs, out recordcount);

			logger.ConditionalTrace("< GetDataXYZI {0} l={1}", ok.ToString(), arraySize);

			return ok;
		}

		/// <summary>
		/// Returns points, their IDs and their cycle indices together, each array indexed the same
		/// way.
		/// </summary>
		public static bool GetDataXYZID(int dbHash, int measurementId, Database.Column x, Database.Column y, Database.Column z, DataPart dPart, int dSelect, int dCycle, out GarteniaPoint[] pointlist, out int[] unmanagedArrayPointIDs, out CycleIndices[] cycleIndex, out int recordcount, out String xyz)
		{
			logger.ConditionalTrace("> GetDataXYZI {0} {1} {2} {3} {4} {5}", x, y, z, dPart, dSelect, dCycle);

			String sql = QueryBuilder(dbHash, measurementId, 0, x, y, z, dPart, dSelect, dCycle, true, out xyz);

			var ok = QueryXYZID(dbHash, sql, out pointlist, out unmanagedArrayPointIDs, out cycleIndex, out recordcount);

			logger.ConditionalTrace("< GetDataXYZI {0} l={1}", ok.ToString());

			return ok;
		}

		/// <summary>
		/// Channel-aware, reduced-set and transform-capable version of GetDataXYZINew.
		/// </summary>
		public static bool GetDataXYZI2New(int dbHash, int measurementId, int channelno, Column x, Column y, Column z, DataPart dPart, int dSelect, int dCycle, out GarteniaPoint[] pointlist, out int[] unmanagedArrayPointIDs, out int recordcount, out String xyz, bool reducedSet, IDataTransformList transformList = null)
		{
			logger.ConditionalTrace("> GetDataXYZI2 {0} {1} {2} {3} {4} {5}", x, y, z, dPart, dSelect, dCycle);

			// Same fallback as the XYZ readers: the reduced data is used only if it exists for
			// this measurement.
			var useReduced = reducedSet && HasReducedData(GetConnection(dbHash), measurementId);
			String sql = QueryBuilder(dbHash, measurementId, channelno, x, y, z, dPart, dSelect, dCycle, true, out xyz, useReduced);

			var ok = QueryXYZINew(dbHash, sql, out pointlist, out unmanagedArrayPointIDs, out recordcount, transformList, new Column[]{x,y,z});

			logger.ConditionalTrace("< GetDataXYZI2 {0} l={1}", ok.ToString());

			return ok;
		}

		/// <summary>
		/// Buffer-filling counterpart of GetDataXYZI2New, with caller-sized point and ID arrays.
		/// </summary>
		public static bool GetDataXYZI2(int dbHash, int measurementId, int channelno, Database.Column x, Database.Column y, Database.Column z, DataPart dPart, int dSelect, int dCycle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 9)] GarteniaPoint[] pointlist, int arraySize, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 9)] int[] unmanagedArrayPointIDs, out int recordcount, out String xyz, bool reducedSet, IDataTransformList transformList = null)
		{
			logger.ConditionalTrace("> GetDataXYZI2 {0} {1} {2} {3} {4} {5}", x, y, z, dPart, dSelect, dCycle);

			var useReduced = reducedSet && HasReducedData(GetConnection(dbHash), measurementId);
			String sql = QueryBuilder(dbHash, measurementId, channelno, x, y, z, dPart, dSelect, dCycle, true, out xyz, useReduced);

			var ok = QueryXYZI(dbHash, sql, pointlist, arraySize, unmanagedArrayPointIDs, out recordcount, transformList, new Column[]{x,y,z});

			logger.ConditionalTrace("< GetDataXYZI2 {0} l={1}", ok.ToString(), arraySize);

			return ok;
		}
        #endregion

        #region Analysis
		/// <summary>
		/// Fits Y and Z each as a polynomial in X of the given order. It writes the coefficients
		/// and the fitted curve into the caller's arrays, and reports R², correlation and standard
		/// error for both fits. The XY and XZ arrays must hold at least order+1 values.
		/// dataAnalysis must hold at least as many entries as there are query points, otherwise an
		/// exception is logged and false is returned.
		/// </summary>
		public static bool GetPolynomialOfXYZ(int dbHash, int measurementId, Database.Column x, Database.Column y, Database.Column z, DataPart dPart, int dSelect, int dCycle, int order, int parameterSize, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 9)] double[] fittingParametersXY, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 9)] double[] fittingParametersXZ, out GarteniaPoint[] dataQuery, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 12)] GarteniaPoint[] dataAnalysis, out int countQuery, out int countAnalysis, out FitQuality fitQualityY, out FitQuality fitQualityZ)
		{
			logger.ConditionalTrace("> GetPolynomialOfXYZ {0} {1} {2} {3} {4} {5}", x, y, z, dPart, dSelect, dCycle);

			// Outputs are reset first, so an early return still leaves the counts at 0 and the
			// quality structs empty.
			countAnalysis = 0;
			countQuery = 0;
			fitQualityY = new FitQuality();
			fitQualityZ = new FitQuality();
			dataQuery = new GarteniaPoint[] {};
			bool ok;

			try
			{
				String xyz;
				// Channel 0, no point IDs and no transforms are used. This is the same query that
				// GetDataXYZNew builds.
				var sql = QueryBuilder(dbHash, measurementId, 0, x, y, z, dPart, dSelect, dCycle, false, out xyz);

				ok = QueryXYZNew(dbHash, sql, out dataQuery, out countQuery);

				// With no points, nothing is fitted and false is returned regardless of the query
				// result.
				if (countQuery <= 0)
					return false;
				var vectX = new double[countQuery];
				var vectY = new double[countQuery];
				var vectZ = new double[countQuery];
				for (var i = 0; i < countQuery; i++)
				{
					vectX[i] = dataQuery[i].X;
					vectY[i] = dataQuery[i].Y;
					vectZ[i] = dataQuery[i].Z;
				}

				if (countQuery > 0)
				{
					// Least-squares fit solved by QR decomposition. Coefficients come back lowest
					// power first: p0, p1 and so on.
					var fittingParameterY = Fit.Polynomial(vectX, vectY, order, MathNet.Numerics.LinearRegression.DirectRegressionMethod.QR);
					var fittingParameterZ = Fit.Polynomial(vectX, vectZ, order, MathNet.Numerics.LinearRegression.DirectRegressionMethod.QR);

					// CopyTo starts at index 0, so any slots past order+1 in the caller's arrays
					// keep their old values.
					fittingParameterY.CopyTo(fittingParametersXY, 0);
					fittingParameterZ.CopyTo(fittingParametersXZ, 0);

					if (fittingParameterY.Length != 0)
					{
						// Evaluates the polynomial at each measured X, adding p[j]·X^j term by
						// term. For coefficients [1, 2, 3] and X = 2, this gives 1 + 4 + 12 = 17.
						// The Z fit shares the loop and the powers of X.
						for (var i = 0; i < countQuery; i++)
						{
							dataAnalysis[i].X = dataQuery[i].X;
							var fitY = fittingParameterY[0];
							var fitZ = fittingParameterZ[0];
							var X = dataQuery[i].X;

							for (var j = 1; j < fittingParameterY.Length; j++)
							{
								var exp = Math.Pow(X, j);
								fitY += fittingParameterY[j] * exp;
								fitZ += fittingParameterZ[j] * exp;
							}
							dataAnalysis[i].Y = fitY;
							dataAnalysis[i].Z = fitZ;
						}
						// countAnalysis is set only when coefficients were produced. Otherwise it
						// stays 0.
						countAnalysis = countQuery;
					}



					// Fitted values are copied back out of dataAnalysis to build the modelled
					// vectors used for the quality measures.
					var vectFitY = new double[countQuery];
					var vectFitZ = new double[countQuery];
					for (var i = 0; i < countQuery; i++)
					{
						vectFitY[i] = dataAnalysis[i].Y;
						vectFitZ[i] = dataAnalysis[i].Z;
					}




					// Arguments are passed to MathNet's GoodnessOfFit as modelled values first,
					// observed values second. R is the correlation between the two, and RSquared
					// is its square.
					fitQualityY.CoefficientOfDetermination = GoodnessOfFit.CoefficientOfDetermination(vectFitY, vectY);
					fitQualityY.PopulationStandardError = GoodnessOfFit.PopulationStandardError(vectFitY, vectY);
					fitQualityY.R = GoodnessOfFit.R(vectFitY, vectY);
					fitQualityY.RSquared = GoodnessOfFit.RSquared(vectFitY, vectY);

					fitQualityZ.CoefficientOfDetermination = GoodnessOfFit.CoefficientOfDetermination(vectFitZ, vectZ);
					fitQualityZ.PopulationStandardError = GoodnessOfFit.PopulationStandardError(vectFitZ, vectZ);
					fitQualityZ.R = GoodnessOfFit.R(vectFitZ, vectZ);
					fitQualityZ.RSquared = GoodnessOfFit.RSquared(vectFitZ, vectZ);


					try
					{
						throw new Exception("Ignore this please, resetting the FPU");
					}
					catch (Exception)
					{
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error(ex, "Exception in GetPolynomialOfXYZ");
				ok = false;
			}

			logger.ConditionalTrace("< GetPolynomialOfXYZ {0} l={1} fpY={2}", ok.ToString(), fittingParametersXY.Length);

			// The returned ok is the result of the point query. Fitting itself changes it only
			// through the exception path.
			return ok;
		}

		/// <summary>
		/// Runs the same fit on points already in memory. Everything is bundled into an
		/// AnalysisData, and nothing is read from the database.
		/// </summary>
		public static AnalysisData GetPolyonomialOfData(GarteniaPoint[] dataQuery, int order)
		{
			logger.ConditionalTrace("> GetPolynomialOfXYZ");

			var countQuery = dataQuery.Length;
			var fitQualityY = new FitQuality();
			var fitQualityZ = new FitQuality();
			// Sized to order+1 so they can receive every coefficient of an order-n fit.
			var fittingParametersXY = new double[order + 1];
			var fittingParametersXZ = new double[order + 1];
			// dataAnalysis matches the input length one to one, so fitted point i corresponds to
			// input point i.
			var dataAnalysis = new GarteniaPoint[countQuery];
			try
			{
				// An empty input returns a default AnalysisData without fitting.
				if (countQuery <= 0)
					return new AnalysisData();
				var vectX = new double[countQuery];
				var vectY = new double[countQuery];
				var vectZ = new double[countQuery];
				for (var i = 0; i < countQuery; i++)
				{
					vectX[i] = dataQuery[i].X;
					vectY[i] = dataQuery[i].Y;
					vectZ[i] = dataQuery[i].Z;
				}

				if (countQuery > 0)
				{
					var fittingParameterY = Fit.Polynomial(vectX, vectY, order, MathNet.Numerics.LinearRegression.DirectRegressionMethod.QR);
					var fittingParameterZ = Fit.Polynomial(vectX, vectZ, order, MathNet.Numerics.LinearRegression.DirectRegressionMethod.QR);

					fittingParameterY.CopyTo(fittingParametersXY, 0);
					fittingParameterZ.CopyTo(fittingParametersXZ, 0);

					if (fittingParameterY.Length != 0)
					{
						for (var i = 0; i < countQuery; i++)
						{
							dataAnalysis[i].X = dataQuery[i].X;
							var y = fittingParameterY[0];
							var z = fittingParameterZ[0];
							var X = dataQuery[i].X;

							for (var j = 1; j < fittingParameterY.Length; j++)
							{
								var exp = Math.Pow(X, j);
								y += fittingParameterY[j] * exp;
								z += fittingParameterZ[j] * exp;
							}
							dataAnalysis[i].Y = y;
							dataAnalysis[i].Z = z;
						}
					}



					var vectFitY = new double[countQuery];
					var vectFitZ = new double[countQuery];
					for (var i = 0; i < countQuery; i++)
					{
						vectFitY[i] = dataAnalysis[i].Y;
						vectFitZ[i] = dataAnalysis[i].Z;
					}


					fitQualityY.CoefficientOfDetermination = GoodnessOfFit.CoefficientOfDetermination(vectFitY, vectY);
					fitQualityY.PopulationStandardError = GoodnessOfFit.PopulationStandardError(vectFitY, vectY);
					fitQualityY.R = GoodnessOfFit.R(vectFitY, vectY);
					fitQualityY.RSquared = GoodnessOfFit.RSquared(vectFitY, vectY);
					// Unlike GetPolynomialOfXYZ, this also fills StandardError, passing the number
					// of fitted coefficients as the degrees of freedom.
					fitQualityY.StandardError = GoodnessOfFit.StandardError(vectFitY, vectY, Math.Min(order + 1, countQuery - 1));

					fitQualityZ.CoefficientOfDetermination = GoodnessOfFit.CoefficientOfDetermination(vectFitZ, vectZ);
					fitQualityZ.PopulationStandardError = GoodnessOfFit.PopulationStandardError(vectFitZ, vectZ);
					fitQualityZ.R = GoodnessOfFit.R(vectFitZ, vectZ);
					fitQualityZ.RSquared = GoodnessOfFit.RSquared(vectFitZ, vectZ);
					fitQualityZ.StandardError = GoodnessOfFit.StandardError(vectFitZ, vectZ, Math.Min(order + 1, countQuery - 1));

					// A successful fit always leaves through this return. It carries the
					// coefficients, the fitted points and both quality results.
					return new AnalysisData
					{
						fitQualityY = fitQualityY,
						fitQualityZ = fitQualityZ,
						fittingParametersXY = fittingParametersXY,
						fittingParametersXZ = fittingParametersXZ,
						dataAnalysis = dataAnalysis
					};
				}
			}
			catch (Exception ex)
			{
				logger.Error(ex, "Exception in GetPolynomialOfXYZ");
			}

			// Reached only after an exception is caught. The caller then gets a default
			// AnalysisData, just as for empty input.
			logger.ConditionalTrace("< GetPolynomialOfXYZ {0} l={1} fpY={2}", fittingParametersXY.Length);

			return new AnalysisData();
		}
        #endregion
    }
}

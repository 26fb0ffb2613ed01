/*
 * Reads instrument results from an SQLite measurement file chosen by an integer hash, and turns
 * them into strings and caller-supplied arrays. GetGarteniaMethodInfo runs three queries in turn
 * on one connection and joins device, time and software fields into one semicolon-separated
 * string. PointDataRead picks one of six point queries from the file's schema version and the
 * requested point kind, then fills the caller's array row by row. Both methods catch every
 * exception, log it at Fatal and return a flag, so callers must check the result instead of
 * expecting a throw. The rest declares packed interop structs, enums, a technique axis table and
 * SI-prefix number formatting.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

using MathNet.Numerics;
using MathNet.Numerics.LinearAlgebra.Double;

using NLog;


namespace CyvaLix
{
	public static partial class Database
	{
		/// <summary>
		/// Keyed by the same integer hash that the public methods take as dbHash. A
		/// ConcurrentDictionary lets several threads add and look up entries without an explicit
		/// lock.
		/// </summary>
		private static readonly ConcurrentDictionary<int, GarteniaDatabaseInfo> DbConnectionList = new ConcurrentDictionary<int, GarteniaDatabaseInfo>();

		/// <summary>
		/// Sequential layout with Pack = 1 fixes the field order and removes padding, so arrays of
		/// this struct map byte for byte onto native buffers; one element is 8 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct GarteniaFraData
		{
			public Double Val;
		}

		/// <summary>
		/// Frequency paired with its THD value, packed like the other interop structs, so each
		/// element is exactly 16 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct GarteniaFraData_DHT
		{
			public Double Freq;
			public Double THD;
		}

		/// <summary>
		/// Analysed points plus two independent parameter sets and quality figures, matched by
		/// their Y and Z suffixes.
		/// </summary>
		public struct AnalysisData
		{
			public GarteniaPoint[] dataAnalysis;
			public Double[] fittingParametersXY;
			public Double[] fittingParametersXZ;
			public FitQuality fitQualityY;
			public FitQuality fitQualityZ;
		}

		/// <summary>
		/// Plain holder; nothing here computes these values, so any agreement between R and
		/// RSquared depends on whoever fills the struct.
		/// </summary>
		public struct FitQuality
		{
			public double CoefficientOfDetermination;
			public double PopulationStandardError;
			public double R;
			public double RSquared;
			public double StandardError;
		}

		/// <summary>
		/// An int row id followed by 60 doubles grouped in threes. With Pack = 1 the size is 4 + 60
		/// × 8 = 484 bytes, so any reader of raw records must use exactly this field order.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct FitResultRec
		{
			public int RowId;
			public Double Fdn_1;
			public Double Fdn_2;
			public Double Fdn_3;
			public Double Fdh_1;
			public Double Fdh_2;
			public Double Fdh_3;
			public Double Z2M_1;
			public Double Z2M_2;
			public Double Z2M_3;
			public Double Z2F_1;
			public Double Z2F_2;
			public Double Z2F_3;
			public Double Z3M_1;
			public Double Z3M_2;
			public Double Z3M_3;
			public Double Z3F_1;
			public Double Z3F_2;
			public Double Z3F_3;
			public Double II1_1;
			public Double II1_2;
			public Double II1_3;
			public Double II2_1;
			public Double II2_2;
			public Double II2_3;
			public Double II3_1;
			public Double II3_2;
			public Double II3_3;
			public Double IO1_1;
			public Double IO1_2;
			public Double IO1_3;
			public Double IO2_1;
			public Double IO2_2;
			public Double IO2_3;
			public Double IO3_1;
			public Double IO3_2;
			public Double IO3_3;
			public Double IOR_1;
			public Double IOR_2;
			public Double IOR_3;
			public Double VI1_1;
			public Double VI1_2;
			public Double VI1_3;
			public Double VI2_1;
			public Double VI2_2;
			public Double VI2_3;
			public Double VI3_1;
			public Double VI3_2;
			public Double VI3_3;
			public Double VO1_1;
			public Double VO1_2;
			public Double VO1_3;
			public Double VO2_1;
			public Double VO2_2;
			public Double VO2_3;
			public Double VO3_1;
			public Double VO3_2;
			public Double VO3_3;
			public Double VOR_1;
			public Double VOR_2;
			public Double VOR_3;
		}

		/// <summary>
		/// Int32 row id and three doubles, 4 + 3 × 8 = 28 bytes packed; the layout is identical to
		/// GarteniaFitResultTimePackage.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct GarteniaFitResultKKPackage
		{
			public Int32 RowId;
			public Double valX;
			public Double valY;
			public Double valZ;
		}

		/// <summary>
		/// Same 28-byte layout as the KK package, but a separate type so the two result kinds can't
		/// be swapped in a signature.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct GarteniaFitResultTimePackage
		{
			public Int32 RowId;
			public Double valX;
			public Double valY;
			public Double valZ;
		}

		/// <summary>
		/// Appends SN;PConfig1;FW;start;end;SoftwareVersion to valStr from three queries run in
		/// that order. For example, device values A1, C2 and 3.0 with software 5.1 give
		/// "A1;C2;3.0;&lt;start&gt;;&lt;end&gt;;5.1". The result turns true as soon as any query
		/// completes, even with no row, so a missing field shortens the string instead of failing.
		/// An exception keeps whatever was already appended and leaves the flag as it was. valStr
		/// is marshalled as a BSTR for native callers.
		/// </summary>
		public static bool GetGarteniaMethodInfo(
			Int32 dbHash,
			Int32 measId,
			[MarshalAs(UnmanagedType.BStr)] ref String valStr)
		{
			logger.ConditionalTrace("> GetGarteniaMethodInfo {0}", measId);

			// Cleared first so the caller's old content never leaks into the result.
			valStr = String.Empty;
			bool retVal = false;
			try
			{
				// A null connection skips every query, leaving an empty string and a false result.
				SQLiteConnection conn = GetConnection(dbHash);
				if (conn != null)
				{
					String command = String.Empty;
					Boolean debug = false;

					if (!debug)
					{
						// Self-join of the key/value devicerecord table in which each alias picks
						// one key, so one row carries all three values side by side. If any key is
						// absent the join yields no row and nothing is appended.
						command = "SELECT ";
						command += "  DevRec_Sn.v as SN, ";
						command += "  DevRec_Conf.v as PConfig1, ";
						command += "  DevRec_Fw.v as FW ";
						command += "FROM ";
						command += "  devicerecord DevRec_Sn, ";
						command += "  devicerecord DevRec_Conf, ";
						command += "  devicerecord DevRec_Fw ";
						command += "WHERE ";
						command += "  DevRec_Sn.k = 'SerialNumber' ";
						command += "AND ";
						command += "  DevRec_Conf.k = 'PConfig1' ";
						command += "AND ";
						command += "  DevRec_Fw.k = 'FirmwareVersion' ";

						using (var cmd = new SQLiteCommand(command, conn))
						{
							using (SQLiteDataReader reader = cmd.ExecuteReader())
							{
								while (reader.Read())
								{
									valStr += reader.GetString(0);
									valStr += ";";
									valStr += reader.GetString(1);
									valStr += ";";
									valStr += reader.GetString(2);
									// Only the first row is used; duplicate keys would otherwise
									// produce a cross product of rows.
									break;
								}
								// Set even when no row matched, so true means the query ran, not
								// that the device fields were found.
								retVal = true;
							}
						}

						// The separator before the times is added only when the measurement row
						// exists, so an unknown measId adds no empty fields.
						command = "SELECT ";
						command += "  measurement.start_time, ";
						command += "  measurement.end_time ";
						command += "FROM ";
						command += "  measurement ";
						command += "WHERE ";
						command += String.Format("  measurement.measurement_id = {0}", measId);

						using (var cmd = new SQLiteCommand(command, conn))
						{
							using (var reader = cmd.ExecuteReader())
							{
								while (reader.Read())
								{
									valStr += ";";
									DateTime dt;
									// A NULL or unreadable time falls back to the current local
									// time, so the field is never empty but may not hold the
									// stored value.
									if (!reader.IsDBNull(0))
									{
										try
										{
											dt = reader.GetDateTime(0);
										}
										catch
										{
											dt = DateTime.Now;
										}
									}
									else
									{
										dt = DateTime.Now;
									}
									valStr += ConvertDateTime(dt);
									valStr += ";";

									if (!reader.IsDBNull(1))
									{
										try
										{
											dt = reader.GetDateTime(1);
										}
										catch (Exception)
										{
											dt = DateTime.Now;
										}
									}
									else
									{
										dt = DateTime.Now;
									}
									valStr += ConvertDateTime(dt);
								}
								retVal = true;
							}
						}

						// Unlike the device query there is no break, so every row with this key
						// appends its own ";value".
						command = "SELECT ";
						command += "  metadata.value ";
						command += "FROM ";
						command += "  metadata ";
						command += "WHERE ";
						command += "  metadata.key = 'SoftwareVersion' ";
						using (var cmd = new SQLiteCommand(command, conn))
						{
							using (SQLiteDataReader reader = cmd.ExecuteReader())
							{
								while (reader.Read())
								{
									valStr += ";";
									valStr += reader.GetString(0);
								}
								retVal = true;
							}
						}
					}
					else
					{
						// One cross join returning all six fields in one row. If any part matches
						// nothing, no row comes back and valStr stays empty.
						command = "SELECT ";
						command += "  DevRec_Sn.v as SN, ";
						command += "  DevRec_Conf.v as PConfig1, ";
						command += "  DevRec_Fw.v as FW, ";
						command += "  measurement.start_time, ";
						command += "  measurement.end_time, ";
						command += "  metadata.value ";
						command += "FROM ";
						command += "  devicerecord DevRec_Sn, ";
						command += "  devicerecord DevRec_Conf, ";
						command += "  devicerecord DevRec_Fw, ";
						command += "  measurement, ";
						command += "  metadata ";
						command += "WHERE ";
						command += "  DevRec_Sn.k = 'SerialNumber' ";
						command += "AND ";
						command += "  DevRec_Conf.k = 'PConfig1' ";
						command += "AND ";
						command += "  DevRec_Fw.k = 'FirmwareVersion' ";
						command += "AND ";
						command += "  metadata.key = 'SoftwareVersion' ";
						command += "AND ";
						command += String.Format("  measurement.measurement_id = {0}", measId);

						using (var cmd = new SQLiteCommand(command, conn))
						{
							using (SQLiteDataReader reader = cmd.ExecuteReader())
							{
								while (reader.Read())
								{
									valStr += reader.GetString(0);
									valStr += ";";
									valStr += reader.GetString(1);
									valStr += ";";
									valStr += reader.GetString(2);
									valStr += ";";
									valStr += reader.GetString(3);
									valStr += ";";
									valStr += reader.GetString(4);
									valStr += ";";
									valStr += reader.GetString(5);
									break;
								}
								retVal = true;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.Fatal(ex, "Exception in GetGarteniaMethodInfo");
			}
			logger.ConditionalTrace("< GetGarteniaMethodInfo {0} string={1}", retVal, valStr);
			return retVal;
		}

		/// <summary>
		/// Gives a zero-padded 24-hour text, so strings in this format sort in time order. In .NET
		/// custom formats ':' is the culture's time separator, while '-' is literal.
		/// </summary>
		public static string ConvertDateTime(DateTime dateTime)
		{
			return dateTime.ToString("yyyy-MM-dd HH:mm:ss");
		}
		
		#region PointRead

		/// <summary>
		/// Per-point position fields grouped as a value type, copied on assignment.
		/// </summary>
		public struct CycleIndices
		{
			public int Cycle;
			public int Level;
			public int ChargeCycle;
			public int SequenceIndex;
			public int SequenceDepth;
			public int MuxChannel;
			public int WexChannel;
			public int PointID;
		}

		/// <summary>
		/// Forwards unchanged to PointDataRead_. The array is marshalled in and out, so a native
		/// caller's buffer receives the rows.
		/// </summary>
		public static bool PointDataRead(
			Int32 dbHash,
			PointDataType pointDataType,
			UInt32 pStart,
			UInt32 pEnd,
			[In, Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)]
			GarteniaPointData[] garteniaPointData,
			out UInt32 length)
		{
			return Database.PointDataRead_(dbHash, pointDataType, pStart, pEnd, garteniaPointData, out length);
		}

		/// <summary>
		/// Reads points whose point_id lies in the inclusive range pStart..pEnd into
		/// garteniaPointData from index 0 and reports the count in length. The caller must size the
		/// array for every matching row: pStart = 10 and pEnd = 19 allow up to ten rows. An
		/// eleventh would throw, be logged and return false, with length counting the rows already
		/// written. No ORDER BY is given, so rows arrive in the order SQLite returns them.
		/// </summary>
		public static bool PointDataRead_(
			Int32 dbHash,
			PointDataType pointDataType,
			UInt32 pStart,
			UInt32 pEnd,
			[In, Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)]
			GarteniaPointData[] garteniaPointData,
			out UInt32 length)
		{
			logger.ConditionalTrace("> PointDataRead {0} {1} {2}", pointDataType, pStart, pEnd);
			length = 0;
			bool retVal = false;
			try
			{
				SQLiteConnection conn = GetConnection(dbHash);
				if (conn != null)
				{
					// The schema version picks the query. Version 9 and above also read measvalue,
					// versions 7 and 8 read the real wexchannel, and older files select the
					// constant 1 instead. Column index 8 is therefore the channel in all versions.
					int databaseVersion = Database.GetDatabaseVersion(conn);
					String sqlCommand = "";
					if (databaseVersion >= 9)
					{
						// XYZ reads x, y and z from point. Any other kind reads Z1, Z2 and f from
						// pointfra, still taking q and the part fields through point.
						if (pointDataType == PointDataType.PointData_XYZ)
						{
							sqlCommand = "SELECT point.point_id, point.x, point.y, point.z, point.q, measurementpart.cycle, measurementpart.level, measurementpart.sequenceindex, measurementpart.wexchannel, measurementpart.measurementpart_id, measurementpart.measvalue ";
							sqlCommand += String.Format("FROM point LEFT OUTER JOIN measurementpart ON measurementpart.measurementpart_id = point.measurementpart_id " +
							                            "WHERE point.point_id >= {0} and point.point_id <= {1}", pStart, pEnd);
						}
                        else
                        {
							sqlCommand = "SELECT pointfra.point_id, pointfra.Z1, pointfra.Z2, pointfra.f, point.q, measurementpart.cycle, measurementpart.level, measurementpart.sequenceindex, measurementpart.wexchannel, measurementpart.measurementpart_id, measurementpart.measvalue ";
							// The range filter is on point.point_id for both kinds, so pStart and
							// pEnd are always point ids.
							sqlCommand += String.Format(" FROM pointfra " +
							                            "LEFT OUTER JOIN point ON point.point_id  = pointfra.point_id " +
							                            "LEFT OUTER JOIN measurementpart ON measurementpart.measurementpart_id = point.measurementpart_id " +
							                            "WHERE point.point_id >= {0} and point.point_id <= {1}", pStart, pEnd);
						}
                    }
                    else if (databaseVersion >= 7)
					{
						if (pointDataType == PointDataType.PointData_XYZ)
						{
							sqlCommand = "SELECT point.point_id, point.x, point.y, point.z, point.q, measurementpart.cycle, measurementpart.level, measurementpart.sequenceindex, measurementpart.wexchannel, measurementpart.measurementpart_id ";
							sqlCommand += String.Format("FROM point LEFT OUTER JOIN measurementpart ON measurementpart.measurementpart_id = point.measurementpart_id " +
							                            "WHERE point.point_id >= {0} and point.point_id <= {1}", pStart, pEnd);
						}
                        else
                        {
							sqlCommand = "SELECT pointfra.point_id, pointfra.Z1, pointfra.Z2, pointfra.f, point.q, measurementpart.cycle, measurementpart.level, measurementpart.sequenceindex, measurementpart.wexchannel, measurementpart.measurementpart_id ";
							sqlCommand += String.Format(" FROM pointfra " +
							                            "LEFT OUTER JOIN point ON point.point_id  = pointfra.point_id " +
							                            "LEFT OUTER JOIN measurementpart ON measurementpart.measurementpart_id = point.measurementpart_id " +
							                            "WHERE point.point_id >= {0} and point.point_id <= {1}", pStart, pEnd);
						}
                    }
                    else
                    {
						if (pointDataType == PointDataType.PointData_XYZ)
						{
							sqlCommand = "SELECT point.point_id, point.x, point.y, point.z, point.q, measurementpart.cycle, measurementpart.level, measurementpart.sequenceindex,  " +
							             " 1, measurementpart.measurementpart_id ";
							sqlCommand += String.Format(" FROM point " +
							                            "LEFT OUTER JOIN measurementpart ON measurementpart.measurementpart_id = point.measurementpart_id " +
							                            "WHERE point.point_id >= {0} and point.point_id <= {1}", pStart, pEnd);
						}
                        else
                        {
							sqlCommand = "SELECT pointfra.point_id, pointfra.Z1, pointfra.Z2, pointfra.f, point.q, measurementpart.cycle, measurementpart.level, measurementpart.sequenceindex, 1, measurementpart.measurementpart_id ";
							sqlCommand += String.Format(" FROM pointfra " +
							                            "LEFT OUTER JOIN point ON point.point_id  = pointfra.point_id " +
							                            "LEFT OUTER JOIN measurementpart ON measurementpart.measurementpart_id = point.measurementpart_id " +
							                            "WHERE point.point_id >= {0} and point.point_id <= {1}", pStart, pEnd);
						}
                    }
					using (var cmd = new SQLiteCommand(sqlCommand, conn))
					{
						using (SQLiteDataReader reader = cmd.ExecuteReader())
						{
							while (reader.Read())
							{
								garteniaPointData[length].id = reader.GetInt32(0);
								garteniaPointData[length].X = reader.GetDouble(1);
								garteniaPointData[length].Y = reader.GetDouble(2);
								garteniaPointData[length].Z = reader.GetDouble(3);
								// Only q is null-checked; a NULL q is stored as 0.
								if (!reader.IsDBNull(4))
									garteniaPointData[length].Q = reader.GetDouble(4);
								else
									garteniaPointData[length].Q = 0;
								garteniaPointData[length].Cycle = reader.GetInt32(5);
								garteniaPointData[length].Level = reader.GetInt32(6);
								garteniaPointData[length].SeqId = reader.GetInt32(7);
								garteniaPointData[length].Chan = reader.GetInt32(8);
								garteniaPointData[length].MeasPart = reader.GetInt32(9);
								// Column 10 exists only in the version 9 query, so older files get
								// MeasValue 0.
								if (databaseVersion >= 9)
								{
									garteniaPointData[length].MeasValue = reader.GetDouble(10);
								}
                                else
                                {
									garteniaPointData[length].MeasValue = 0;
								}
								length++;
							}
						}
					}
					// Also reached when no row matched, so true with length 0 means an empty
					// range, not a failure.
					retVal = true;
				}
			}
			catch (Exception ex)
			{
				logger.Fatal(ex, "Exception in PointDataRead");
			}
			logger.ConditionalTrace("< PointDataRead {0}", retVal);
			return retVal;
		}

		#endregion

		/// <summary>
		/// Values are implicit from position, so inserting a member renumbers every later one.
		/// TechniqueTable uses these to assign the X, Y and Z axes.
		/// </summary>
		public enum Column
		{
			AnalysisFitDataId,
			Analog1,
			Analog2,
			BCR,
			Capacitance,
			Capacitance2,
			Charge,
			Config2,
			Cos3x,
			Cos3y,
			CosX,
			CosY,
			CR,
			Cs,
			Current,
			Current2,
			Cycle,
			Data1,
			Data2,
			Date1,
			Date2,
			Default,
			DeviceStatus,
			Dummy,
			Duration,
			EnergyEfficiency,
			Energy,
			EnergyCharge,
			EnergyDischarge,
			Ext,
			Flags,
			FraQuality,
			Frequency,
			GainX,
			GainY,
			HarmonicsHarmonic,
			HarmonicsFrequency,
			HarmonicsEabs,
			HarmonicsIabs,
			LastEDC,
			LastIDC,
			ChargeEfficiency,
			Level,
			MeasurementPartID,
			OCP,
			Ohr,
			OscilCurrent,
			OscilIndex,
			OscilPotential,
			OverloadE,
			OverloadI,
			PointID,
			Potential,
			Power,
			Qc,
			Qd,
			QcG,
			QdG,
			QcV,
			QdV,
			Rs,
			SequenceDepth,
			SequenceIndex,
			Sin3x,
			Sin3y,
			SinX,
			SinY,
			Temperature,
			Time,
			Tstep,
			UserCycle,
			Z1,
			Z2,
			Y1,
			Y2,
			ZAbs,
			Phase,
			Zero,
            Fdn1,
            Fdn2,
            Fdn3,
            FitParameter,
            CorrosionTime,
            CorrosionRate,
            CorrosionResistance,
			DtDe,
			DtDeCorrosion,
			Capacity,
			CapacityWeight,
			CapacityVolume,
			Analog,
			RST,
			DQDE
		}

		internal class InputInfo
		{
			public Double X { get; set; }
			public Double Y { get; set; }

			public InputInfo(Double x, Double y)
			{
				X = x;
				Y = y;
			}
		}

		/// <summary>
		/// Maps an exact, case-sensitive technique name to its X, Y and Z columns, a
		/// three-character axis code and a number. The number restarts at 0 within each commented
		/// group: "Standard", "ChronoAmperometry" and "Constant E" all have 0. It is therefore not
		/// unique across the table. A duplicate key would throw when the class is first
		/// initialised.
		/// </summary>
		internal static readonly Dictionary<String, TechniqueInfo> TechniqueTable = new Dictionary<String, TechniqueInfo> 
        {
            // Voltammetric Techniques
            {"Standard",						new TechniqueInfo(Column.Potential, Column.Current, Column.Zero, "EI ", 0)},
            {"CurrentAveraging",				new TechniqueInfo(Column.Potential, Column.Current, Column.Zero, "EI ", 1)},
			{"TrueLinear",						new TechniqueInfo(Column.Potential, Column.Current, Column.Zero, "EI ", 2)},
			{"Galvanostatic",					new TechniqueInfo(Column.Potential, Column.Current, Column.Zero, "EI ", 3)},
			
			// Chronoelectrochemical Techniques
			{"ChronoAmperometry",				new TechniqueInfo(Column.Time, Column.Current, Column.Zero,		"tI ", 0)},
			{"ChronoPotentiometry",				new TechniqueInfo(Column.Time, Column.Potential, Column.Zero,	"tE ", 1)},
			{"Mixed Mode",						new TechniqueInfo(Column.Time, Column.Current, Column.Potential, "tIE", 3)},
            
			// Other Techniques
			{"Electrochemical Noise",			new TechniqueInfo(Column.Time, Column.Current, Column.Potential, "tIE", 3)},
			{"CycliScan",						new TechniqueInfo(Column.Time, Column.Current, Column.Potential, "tIE", 4)},
			{"Amperometric Detection",			new TechniqueInfo(Column.Time, Column.Current, Column.Zero,		"tI ", 0)},
			{"Differential Pulse",				new TechniqueInfo(Column.Potential, Column.Current, Column.Zero, "EI ", 1)},
			{"Square Wave",						new TechniqueInfo(Column.Potential, Column.Current, Column.Zero, "EI ", 2)},
            {"AC Voltammetry",                  new TechniqueInfo(Column.Potential, Column.Current, Column.Zero, "EI ", 3)},
			{"Potentiometric Stripping",		new TechniqueInfo(Column.Potential, Column.Zero, Column.Zero, "Ed ", 4)},
			{"AC Detection",					new TechniqueInfo(Column.Time, Column.Rs, Column.Cs,			"tRC", 5)},
			{"Normal Pulse Voltammetry",		new TechniqueInfo(Column.Potential, Column.Current, Column.Zero, "EI ", 6)},
			{"Voltammetric Pulse Builder",      new TechniqueInfo(Column.Potential, Column.Current, Column.Zero, "EI ", 7)},
			
            // Impedance Techniques
			{"Constant E",						new TechniqueInfo(Column.Z1, Column.Z2, Column.Frequency,		"12f", 0)},
			{"Constant I",						new TechniqueInfo(Column.Z1, Column.Z2, Column.Frequency,		"12f", 1)},
			{"PotentialScan",					new TechniqueInfo(Column.Z1, Column.Z2, Column.Frequency,		"12f", 2)},
			{"CurrentScan",						new TechniqueInfo(Column.Z1, Column.Z2, Column.Frequency,		"12f", 3)},

            // Liquid Corrosion Techniques
			{"Eoc monitor",		                new TechniqueInfo(Column.Time, Column.Potential, Column.Zero,		"tE ", 0)},
			{"Polarization Resistance",			new TechniqueInfo(Column.Potential, Column.Current, Column.Zero, "EI ", 1)},
			{"Tafel Plot",						new TechniqueInfo(Column.Potential, Column.Current, Column.Zero, "EI ", 2)},
			{"Potentiodynamic",					new TechniqueInfo(Column.Potential, Column.Current, Column.Zero, "EI ", 3)},
			{"Cyclic Polarization",				new TechniqueInfo(Column.Potential, Column.Current, Column.Zero, "EI ", 4)},
			{"Galvanic Corrosion",				new TechniqueInfo(Column.Potential, Column.Current, Column.Zero, "EI ", 5)},
			{"Corrosion Rate Monitor",			new TechniqueInfo(Column.Time, Column.Zero, Column.Zero,		"tRK", 6)},
        };

		/// <summary>
		/// XYZ holds one character per axis, padded with spaces where fewer are used. It is stored
		/// as given and not derived from X, Y and Z, so the two can disagree, as in "Ed " with Y
		/// set to Zero.
		/// </summary>
		internal class TechniqueInfo
		{
			public Column X { get; set; }
			public Column Y { get; set; }
			public Column Z { get; set; }
			public String XYZ { get; set; }
			public Int32 Id { get; set; }

			public TechniqueInfo(Column x, Column y, Column z, String xyz, Int32 id)
			{
				X = x;
				Y = y;
				Z = z;
				XYZ = xyz;
				Id = id;
			}
		}

		public class AssemblyVersionAttribute
		{

		}
		
		/// <summary>
		/// Pairs a parameter name with a unit and a flag saying whether numeric values get
		/// SI-prefix scaling; FormatValue is where the flag takes effect.
		/// </summary>
		internal class MethodParameterUnit
		{
			internal string Name { get; set; }
			internal string Unit { get; set; }
			internal bool Format { get; set; }

			internal MethodParameterUnit(string name, string unit, bool format)
			{
				Name = name;
				Unit = unit;
				Format = format;
			}

			/// <summary>
			/// With Format set and a value that parses as a double in the current culture, the
			/// value is scaled through ApplyFormatting. Otherwise the unit is appended after a
			/// space, or, when Unit is empty, the value is returned alone (empty for null). Any
			/// exception yields an empty string instead of propagating.
			/// </summary>
			internal string FormatValue(string value, uint decimalPlaces)
			{
				string retVal = "";
				try
				{
					double number;
					if (Format && double.TryParse(value, out number))
					{
						retVal = ApplyFormatting(number, Unit, decimalPlaces);
					}
					else
					{
						if (Unit != "")
						{
							retVal = value + " " + Unit;
                        }
                        else
                        {
							retVal = value ?? "";
						}
                    }
                }
				catch (Exception)
				{ }
				return retVal;
			}

			/// <summary>
			/// Picks a power of groupWeight so the mantissa lands in [1, 1000), then prints it with
			/// decimalPlaces digits, a space, the prefix and the unit. Example: 0.0047 A with 2
			/// places gives log1000(0.0047) ≈ -0.78, floor -1, prefix 'm', mantissa 4.7, so "4.70
			/// mA". 2500 V gives scale 1, prefix 'k' and "2.50 kV".
			/// </summary>
			private string ApplyFormatting(double number, string unitSymbol, uint decimalPlaces, int groupWeight = 1000, string unitMultipliers = " kMGTPEZY", string unitDivider = " mµnpfazy")
			{
				int scale = 0;
				// Zero has no logarithm, so it keeps scale 0 and takes unitDivider[0], a space, as
				// its prefix character.
				if (number != 0)
				{
					scale = (int)Math.Floor(Math.Log(Math.Abs(number)) / Math.Log(groupWeight));
				}
				char? groupChar;
				if (scale > 0)
				{
					// Clamped to the last prefix, so values beyond it print with a mantissa of
					// 1000 or more rather than indexing past the string.
					scale = Math.Min(scale, unitMultipliers.Length-1);
					groupChar = unitMultipliers[scale];
				}
				else
				{
					// The same clamp applies on the small side; the scale comes from the absolute
					// value, so negative numbers keep their sign in the mantissa.
					scale = -Math.Min(Math.Abs(scale), unitDivider.Length-1);
					groupChar = unitDivider[-scale];
				}

				number = number/Math.Pow(groupWeight, scale);
				// The inner Format turns doubled braces into single ones, building a pattern such
				// as "{0:F2} {1}{2}" in which decimalPlaces sets the fixed-point digits.
				var retVal = String.Format(String.Format("{{0:F{0}}} {{1}}{{2}}", decimalPlaces), number, groupChar, unitSymbol);
				return retVal;
			}
		}

		// Should be simple class and not a struct
		public class PointPagedData
		{
			/// <summary>
			/// A plain field, unlike the other members, which are properties.
			/// </summary>
			public int retries;
			public UInt32 PointID { get; set; }
			public UInt32 MeasId { get; set; }
			public UInt32 Cycle { get; set; }
			public UInt32 Task { get; set; }
			public Double Flags { get; set; }
			public Int32 EOvl { get; set; }
			public Int32 IOvl { get; set; }
			public Double Time { get; set; }
            public Double RelativeTime { get; set; }
			public Double Current { get; set; }
			public Double Potential { get; set; }
			public Double Frequency { get; set; }
			public Double Z1 { get; set; }
			public Double Z2 { get; set; }
			public String CurrentRange { get; set; }
            public String StatusString { get; set; }
		}

		#region FnParFit

		/// <summary>
		/// The parameterless constructor lets instances be created empty and filled through the
		/// setters.
		/// </summary>
		public class MethodParameter
		{
			public String Key { get; set; }
			public String Value { get; set; }

			public MethodParameter()
			{ }

			public MethodParameter(String key, String value)
			{
				Key = key;
				Value = value;
			}
		}

		/// <summary>
		/// A single byte per element, so an array of these is a raw byte buffer under its own type
		/// name.
		/// </summary>
		public struct GarteniaAnaPackage
		{
			public Byte Val;
		}

		/// <summary>
		/// One fitted parameter: name, whether it was held fixed, value, error, bounds and unit.
		/// Being private, only this class can build it.
		/// </summary>
		private struct FitDataResult
		{
			public String Par;
			public Boolean Fixed;
			public Double Value;
			public Double Error;
			public Double Min;
			public Double Max;
			public String Unit;
		}

		/// <summary>
		/// Both dictionaries are keyed by the same Int32 id. As a struct, copies share the same
		/// dictionary instances, and a default value has both fields null.
		/// </summary>
		public struct FitBreakdown
		{
			public Dictionary<Int32, String> fitInfo;
			public Dictionary<Int32, List<Int32>> idsPerFitID;
		}

		public struct ImpedanceBreakdown
		{
			public Int32 ImpedancePart;
			public Int32 Level;
			public Int32 chargeCycle;
		}

		/// <summary>
		/// A measurement part id with the first and last point ids stored for it.
		/// </summary>
		public struct ImpedancePart
		{
			public Int32 MeasurementPartId;
			public Int32 PointIdStart;
			public Int32 PointIdEnd;
		}

		/// <summary>
		/// Values are explicit, so reordering members doesn't change their numbers. All is 0 and is
		/// therefore the default of an unset field.
		/// </summary>
		public enum DataPart
		{
			UserDefined = -1,
			All = 0,
			OnlyLevel = 1,
			Cycle = 2,
			Level = 3,
			CH = 4,
			DCH = 5,
			ByChannel = 6,
			OSC = 7,
		}

		/// <summary>
		/// None is 0 and so the default, matching the "no channel selector" meaning noted in
		/// ChannelData.
		/// </summary>
		public enum ChannelType
		{
			None,
			Mux,
			Wex
		}

		/// <summary>
		/// Values follow declaration order from 0, so inserting a member shifts the number of every
		/// later one.
		/// </summary>
		public enum DataMeaningType
		{
			XYZ_Ea_Im_Em,// standard technique/DC: X=seq of ch1 params,Y=seq of ch2 params -->channel selector: all data=both channels
			XYZ_Ea_Im_I2m,// standard technique/Simulcycling:X=BCR Cycle no,Y=BCR Cycle no.-->channel selector available.Vary two techs at same cycle no.
			XYZ_Ia_Em_Im,// Reversed Standard Technique/Constant parameters for both channels/DC: X=Channel2,Y =seq and params for first technique
			XYZ_T_Im_Em,// Chrono/Chrono
			XYZ_T_Im_I2m,// Chrono/Chrono
			XYZ_T_Em_Im,// Chrono/DC
			XYZ_T_Rs_Cs,// XYZ_T_Z1_Z2_Cs
			XYZ_F_Z1_Z2,// Impedance/Constant
			XYZ_Ea_Iac,// Standard Technique/Impedance
			XYZ_Ea_DtDe,// Electro-corrosion
			XYZ_Z1_Z2_F,// Impedance/Scan future TanD
			XYZ_T_Em,// Chrono DC/Chrono DC
			XYZ_Ea_Im,// Standard technique/DC - Duplicated the existing 'standard technique', since the channel selector results in wrong color
			XYZ_T_Crate_Rp, // RCM X=Time, Y=CRate, Z=Rp
		}

		/// <summary>
		/// Two x and two y values per element, 32 bytes when packed.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct GarteniaDrtData_Eis
		{
			public Double Xaxis1;
			public Double Xaxis2;
			public Double YAxis1;
			public Double YAxis2;
		}

		/// <summary>
		/// A packed triple of doubles, 24 bytes per element.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct GarteniaDrtData_Drt
		{
			public Double Xaxis;
			public Double Yaxis;
			public Double Zaxis;
		}

		/// <summary>
		/// Numbers are fixed at 0 and 1 whatever the member order.
		/// </summary>
		public enum DrtRunType
		{
			DRT_Simple = 0,
			DRT_HBT = 1,
		}

		/// <summary>
		/// Four Int32 fields and then two doubles. With Pack = 1 the doubles start at byte 16 and
		/// one element is 32 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct GarteniaAnalogData
		{
			public Int32 pointid;
			public Int32 cycle;
			public Int32 level;
			public Int32 channel;
			public Double X;
			public Double E;
		}
		#endregion

		#region Harmonics

		/// <summary>
		/// Packed, so the UInt32 fields are not padded: offsets are 0, 4, 12, 20 and 24, for 32
		/// bytes in total.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct GarteniaFTacV_AnalyseInitialize
		{
			public UInt32 maxHarmonics; // index 1
			public Double nyquistFrequency; // max acfrequency + prefrequencycycles * acfrequency
			public Double sampleRate; // sample frequency
			public UInt32 numberOfDataPoints;
			public Double acFrequency;
		};

		/// <summary>
		/// Packed size is 56 bytes; envelopWindow sits at byte 28 between the doubles with no
		/// padding.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct GarteniaFTacV_AnalyseHarmonic
		{
			public uint harmonic;
			public Double nyquistFrequency;
			public Double acFrequency;
			public Double sampleRate;
			public UInt32 envelopWindow;
			public double eStart;
			public double vertex1;
			public double vertex2;
		};

		/// <summary>
		/// One harmonic sample as a pair of doubles, 16 bytes packed.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct GarteniaFtacV_HarmonicData
		{
			public Double dcVoltage;
			public Double current;
		};

		#endregion Harmonics

		#region FitData

		/// <summary>
		/// Value, name and unit of a fitted parameter, without the fixed flag, error or bounds that
		/// FitDataResult carries.
		/// </summary>
		public struct FitParData
		{
			public Double Value;
			public String Par;
			public string Unit;
		}

		/// <summary>
		/// Table, field and unit that locate one stored quantity.
		/// </summary>
		internal class SQLInfo
		{
			public string Table { get; set; }
			public string Field { get; set; }
			public string Unit { get; set; }

			public SQLInfo(string table, string field, string unit)
			{
				Table = table;
				Field = field;
				Unit = unit;
			}
		}
		#endregion
		#region PointData

		/// <summary>
		/// UsedChannel is null in a default instance; ChannelType tells how to read the channel
		/// numbers in it.
		/// </summary>
		public struct ChannelData
		{
			public Int32[] UsedChannel;
			public ChannelType ChannelType; //0: no channel selector available, 1:multiplex, 2: wire exchanger
		}

		/// <summary>
		/// Error is explicitly 0, so an uninitialised value reads as Error, not Idle.
		/// </summary>
		public enum DeviceState : int
		{
			Error = 0,
			Idle = 1,
			OVL = 2,
			EIS = 3,
			OCPorRest = 4,
			Charging = 5,
			DisCharging = 6
		}

        /// <summary>
        /// emOverride is 0 and therefore the default when no mode is set.
        /// </summary>
        public enum ExportMode
        {
            emOverride = 0,
            emAppend = 1
        }
        #endregion PointData
	}
}

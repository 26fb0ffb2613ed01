/*
 * Exports measurement data from the SQLite databases to delimited text files, builds the derived
 * tables those exports join against, and reads or writes per-measurement battery and fit settings.
 * The export methods first build the SQL: CreateOutputSQL or QueryBuilder works out which tables
 * the requested columns come from, and CreateCalculatedTable, CreateCycledataTable and
 * CreateHarmonicsTable are called before the query runs so the joined tables exist. Rows are then
 * read, combined or transformed per column, and appended to the file. Connections and cached
 * measurement facts are shared through DbConnectionList, keyed by the database hash, and through
 * the measurement entries held under it.
 */
using System;
using System.IO;
using System.Globalization;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;
using System.Linq;
using System.Numerics;
using System.Text;
using System.Threading.Tasks;
using MathNet.Numerics.IntegralTransforms;
using NLog;
using CyvaLix.DataTransform;
using CyvaLix.DataTransform.Service;
using CyvaLix.DataTransform.Interfaces;

namespace CyvaLix
{
	public static partial class Database
	{
		#region oldcode
		#region Functioncs

		/// <summary>
		/// Copy a record from the gartenia.configuration database to the opened calculated database (stores in gartenia.calc.sqlite)
		/// </summary>
		/// <param name="sourceId">Primary key of the record to be copied</param>
		/// <param name="dbHash">The hash of the database we're using</param>
		/// <param name="destinationId">The ID of the inserted record in the receiving database</param>
		public static void CopyFitSettingsToCalcDB(int sourceId, int dbHash, ref uint destinationId)
		{
			logger.ConditionalTrace("> CopyFitSettingsToCalcDB {0}", sourceId);

			// destinationId stays 0 when there is no config connection, no row matches sourceId,
			// or any step throws, so callers can treat 0 as "nothing copied".
			destinationId = 0;

			try
			{
				if (ConfigDBConnection != null)
				{
					// The shared config connection may be closed by other code, so it is reopened
					// here on demand and left open afterwards.
					if (ConfigDBConnection.State == ConnectionState.Closed)
					{
						ConfigDBConnection.Open();
					}

					string sqlStmt = string.Format("SELECT Description, length(Data), Data FROM analysis_FitSettings WHERE analysisfit_id={0}", sourceId);

					// copy fit settings to calc db, needed for retrieving them when the iex file is played
					using (SQLiteCommand cmd = new SQLiteCommand(sqlStmt, ConfigDBConnection))
					{
						using (SQLiteDataReader dr = cmd.ExecuteReader())
						{
							if (dr.Read())
							{
								string desc = dr.GetString(0);
								// length(Data) gives the blob size in bytes, so the buffer can be
								// sized exactly before GetBytes copies the whole blob in one call
								// from offset 0.
								int size = dr.GetInt32(1);
								byte[] blobdata = new byte[size];
								dr.GetBytes(2, 0, blobdata, 0, size);

								// The calc database connection is taken from the helper keyed by
								// dbHash, so the insert goes to that database and not to the
								// config source.
								SQLiteConnection calcDBConnection = GetCalcDBConnection(dbHash);

								// there is an unused key 'fitsettings_id' in the analysis_fitsettings table format for storing multiple records per experiment
								// a 1:1 relation so does not bother us
								sqlStmt = "INSERT INTO analysis_FitSettings (description,data) VALUES (@description,@data)";
								using (SQLiteCommand insertCmd = new SQLiteCommand(sqlStmt, calcDBConnection))
								{
									insertCmd.Parameters.Add("@description", DbType.String).Value = desc;
									insertCmd.Parameters.Add("@data", DbType.Binary).Value = blobdata;
									insertCmd.ExecuteNonQuery();
								}

								// The new row's id is taken as the largest analysisfit_id after
								// the insert, which matches the inserted row only while no other
								// insert into this table runs between the two statements.
								ExecuteScalar(dbHash, "SELECT MAX(analysisfit_id) FROM analysis_FitSettings", ref destinationId);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				// Errors are logged and swallowed; the caller sees the failure only as
				// destinationId still being 0.
				logger.Error(e, "Exception in CopyFitSettingsToCalcDB");
			}

			logger.ConditionalTrace("< CopyFitSettingsToCalcDB {0}", destinationId);
		}

		/// <summary>
		/// Exports the specified columns.
		/// </summary>
		/// <returns><c>true</c>, if columns were exported successfully, <c>false</c> otherwise.</returns>
		/// <param name="dBHash">Database hash.</param>
		/// <param name="measurementId">Measurement identifier.</param>
		/// <param name="columns">Columns.</param>
		/// <param name="filename">Filename.</param>
		/// <param name="header">If set to <c>true</c> print header.</param>
		/// <param name="delimeter">Delimeter.</param>
		/// <param name="precision">Precision.</param>
		/// <param name="cycle">Cycle.</param>
		/// <param name="task">Task.</param>
		public static bool ExportColumns(int dBHash, int measurementId, Column[] columns, string filename, bool header, string delimeter, int precision, IDataTransformList transformlist = null, int cycle = -1, int task = -1)
		{
			logger.ConditionalTrace("> ExportColumns {0} {1} {2}", filename, header, delimeter);
			
			bool success = true;
			// AnalogTransformService is created on every call, even when no transform list is
			// given, because its applicability check runs on every export.
			IDataTransformService transferService = new AnalogTransformService();

			// allColumns is the expanded column list sent to SQL: a calculated column contributes
			// its source columns and then its destination column, and a plain column contributes
			// itself. sourceColumnsCount records, per user column, how many read values feed it.
			List<Column> allColumns = new List<Column>();
			int[] sourceColumnsCount = new int[columns.Length];
			List<System.Func<double[], double>> setOperation = new List<System.Func<double[], double>>();
			
			int allColumnsCount = 0;
			// columnsCount counts only the source values read per row, while allColumnsCount also
			// counts destination columns. sourceColumnsCountIndex ends up equal to the number of
			// user columns and sizes each output row.
			int columnsCount = 0;
			int sourceColumnsCountIndex = 0;

			foreach (Column column in columns)
			{
				if (ColumnInfo.CalculationColumnTable.ContainsKey(column))
				{
					// Calculation delegates are stored in the order the calculated columns appear,
					// so setOperationIndex later walks them in that same order.
					setOperation.Add(ColumnInfo.CalculationColumnTable[column].Calculation);
					sourceColumnsCount[sourceColumnsCountIndex] = ColumnInfo.CalculationColumnTable[column].SourceColums.Count();

					foreach (Column scolumn in ColumnInfo.CalculationColumnTable[column].SourceColums)
					{
						allColumns.Add(scolumn);
						allColumnsCount++;
						columnsCount++;
					}

					allColumns.Add(ColumnInfo.CalculationColumnTable[column].DesitnationColumn);
					allColumnsCount++;
					sourceColumnsCountIndex++;
				}
				else
				{
					sourceColumnsCount[sourceColumnsCountIndex] = 1;
					allColumns.Add(column);
					allColumnsCount++;
					columnsCount++;
					sourceColumnsCountIndex++;
				}
			}

			// The caller's columns are kept for the header and the transform call, because columns
			// is replaced by the expanded list below.
			var userColumns = columns;

			columns = allColumns.ToArray();

			string sqlStmt = CreateOutputSQL(dBHash, measurementId, columns, cycle, task);

			// Only a non-empty statement is run; otherwise nothing is written and success stays
			// true.
			if (sqlStmt.Length > 0)
			{
				try
				{
					SQLiteConnection conn = DbConnectionList[dBHash]?.DBConnection;

					if (conn != null)
					{
						// The file is always opened for appending, so repeated exports add blocks
						// to an existing file instead of replacing it.
						using (StreamWriter writer = new StreamWriter(filename, true))
						{
							using (SQLiteCommand cmd = new SQLiteCommand(sqlStmt, conn))
							{
								using (SQLiteDataReader dr = cmd.ExecuteReader())
								{

									if (header)
									{
										// The header names only the user columns. A non-empty unit
										// is added in brackets, for example "X [unit]", and names
										// are separated by the chosen delimiter.
										string headerString = "";
										for (int i = 0; i < userColumns.Length; i++)
										{
											var unit = "";
											string unitstring = ColumnInfo.GetUnitString(userColumns[i], conn, measurementId);
											if (unitstring != "")
											{
												unit = " [" + unitstring + "]";
											}

											headerString += string.Format("{0}{1}", userColumns[i], unit);

											if (i < userColumns.Length - 1)
											{
												headerString += delimeter;
											}
										}

										writer.WriteLine(headerString);
									}

									int index;

									// Checks the transform list against the user columns
									// before any row is read, so the per-row loop only uses
									// transforms whose applied flag this check leaves set.
									transferService.CheckTransformListApplicable(transformlist, userColumns);
									
									// Precision is forced to at least 1 for the exponent format,
									// so precision 0 still prints one decimal in the mantissa.
									var precisionstr = string.Format("E{0}", Math.Max(precision, 1));
									while (dr.Read())
									{
										string[] rowData = new string[sourceColumnsCountIndex];
										double[] values = new double[columnsCount];
										
										//read all the data including source column data
										for (int i = 0; i < columnsCount; i++)
										{
											// Only the first columnsCount result columns are read
											// as doubles; destination columns beyond them are
											// selected but not read here.
											values[i] = dr.GetDouble(i);
										}
										
										int scount = 0;
										
										int setOperationIndex = 0;
										double[] calculatedValues = new double[sourceColumnsCountIndex];

										// Folds the read values into one value per user column.
										// For user columns [X, Y] with Y calculated from S1 and
										// S2: values are [x, s1, s2] and sourceColumnsCount is [1,
										// 2]. At i=0, x is copied into slot 0. At i=1,
										// values[1..2] go to the calculation for slot 1, and i
										// jumps to 2, which ends the loop.
										for (int i = 0; i < columnsCount; i++)
										{
											if (sourceColumnsCount[scount] > 1)
											{
												double[] calColumns = values.Skip(i).Take(sourceColumnsCount[scount]).ToArray();

												calculatedValues[scount] = setOperation[setOperationIndex].Invoke(calColumns);
												
												setOperationIndex++;
												// Skips the rest of the source values just used; the
												// loop's own i++ moves past the last one.
												i += sourceColumnsCount[scount] - 1;
												scount += 1;

											}
											else
											{ //single source column
												calculatedValues[scount] = values[i];
												scount += 1;
											}
										}
										
										// Transforms run in list order on calculatedValues in
										// place, so a later transform sees the results of earlier
										// ones.
										if ((transformlist != null) && (transformlist.Count() > 0))
										{
											for (int i = 0; i < transformlist.Count(); i++)
											{
												var utransf = transformlist.Item(i);
												if (utransf.applied)
												{

													// The transform result replaces the slot at its
													// target column's position in the user column
													// list.
													index = Array.IndexOf(userColumns, utransf.targetColumn);
													calculatedValues[index] = transferService.ApplyTransForm(utransf, calculatedValues, userColumns);
												}
											}
										}

										for (int i = 0; i < sourceColumnsCountIndex; i++)
										{
											// Values are written in exponent form with precision
											// digits using the invariant culture's decimal
											// separator. With precision 3, 0.0123456 is written as
											// 1.235E-002.
											rowData[i] = calculatedValues[i].ToString(precisionstr, CultureInfo.InvariantCulture);
										}

										writer.WriteLine(string.Join(delimeter, rowData));
									}

									// A blank line always closes the block, even when no rows were
									// written, which separates successive appended exports.
									writer.WriteLine(string.Empty);

									dr.Close();
									writer.Close();
								}
							}
						}
					}
				}
				catch (Exception e)
				{
					// Any failure, including the file being unwritable or an SQL error, is
					// reported as false; rows already written stay in the file.
					success = false;
					logger.Fatal(e, "Exception in ExportColumns");
				}
			}

			logger.ConditionalTrace("< ExportColumns");

			return success;
		}

		public static bool CreateCalcData(int dbHash, int measurementId)
		{
			try
			{
				// The data meaning is read once and passed to both builders. The calculated table
				// is built first because the cycledata table is built after it.
				DataMeaningType dm = GetDataMeaning(dbHash, measurementId);
				CreateCalculatedTable(dbHash, measurementId, dm);
				CreateCycledataTable(dbHash, measurementId, dm);
				return true;
			}
			catch (Exception e)
			{
				logger.Fatal(e, "Exception in CreateCalcData");
			}
			return false;
		}
		
		/// <summary>
		/// Predicts whether an export of this single column can run. It builds the same derived
		/// tables that CreateOutputSQL would, then checks sqlite_master for every table the query
		/// would join. One missing table makes the result false.
		/// </summary>
		public static bool ExportColumnsExist(int dBHash, int measurementId, Column column)
		{
			bool flag = true;
			bool success = true;
			bool pfraInQuery = false;
			bool analogInQuery = false;
			bool statementInQuery = false;
			bool calculatedInQuery = false;
			bool cycledataInQuery = false;
			bool pointdataInQuery = false;
			bool harmonicsInQuery = false;
			bool fitdataInQuery = false;

			//create mask
			switch (ColumnInfo.GetTable(column))
			{
				case "pointfra":
					pfraInQuery |= flag;
					break;
				case "analog":
					analogInQuery |= flag;
					break;
				case "point_expanded_status":
					statementInQuery |= flag;
					break;
				case "calculated":
					calculatedInQuery |= flag;
					break;
				case "cycledata":
					cycledataInQuery |= flag;
					break;
				case "pointdata":
					pointdataInQuery |= flag;
					break;
				case "harmonics":
					harmonicsInQuery |= flag;
					break;
                case "analysis_FitData":
                    fitdataInQuery |= flag;
                    break;
			}

			DataMeaningType dm = GetDataMeaning(dBHash, measurementId);

			if (calculatedInQuery)
			{
				CreateCalculatedTable(dBHash, measurementId, dm);
			}

			if (cycledataInQuery)
			{
				// Cycledata needs the calculated table first, so both are built in that order even
				// when only cycledata is requested.
				CreateCalculatedTable(dBHash, measurementId, dm);
				CreateCycledataTable(dBHash, measurementId, dm);
			}

			if (harmonicsInQuery)
			{
				CreateHarmonicsTable(dBHash, measurementId);
			}

            if (fitdataInQuery)
            {
                // For fit data only the calc connection is obtained, with no table building.
                GetCalcDBConnection(dBHash);
            }

			try
			{
				SQLiteConnection conn = DbConnectionList[dBHash]?.DBConnection;

				if (conn != null)
				{
					List<string> list = new List<string>();

					// The point table or its expanded-status form is always checked, together with
					// measurementpart, because every non-fit query joins them.
					string statementCheck = statementInQuery ? "point_expanded_status" : "point";

					list.Add("SELECT name FROM sqlite_master WHERE type='table' AND name='" + statementCheck + "'");
					list.Add("SELECT name FROM sqlite_master WHERE type='table' AND name='measurementpart'");

					if (pfraInQuery) list.Add("SELECT name FROM sqlite_master WHERE type='table' AND name='pointfra'");
					if (calculatedInQuery) list.Add("SELECT name FROM sqlite_master WHERE type='table' AND name='calculated'");
					if (harmonicsInQuery) list.Add("SELECT name FROM sqlite_master WHERE type='table' AND name='harmonics'");
					if (analogInQuery) list.Add("SELECT name FROM sqlite_master WHERE type='table' AND name='analog'");

					if (cycledataInQuery)
					{
						list.Add("SELECT name FROM sqlite_master WHERE type='table' AND name='batterydata'");
						list.Add("SELECT name FROM sqlite_master WHERE type='table' AND name='cycledata'");
					}
					else if (pointdataInQuery) list.Add("SELECT name FROM sqlite_master WHERE type='table' AND name='pointdata'");

					if (fitdataInQuery)
					{
						list.Add("SELECT name FROM sqlite_master WHERE type='table' AND name='analysis_FitData'");
						list.Add("SELECT name FROM sqlite_master WHERE type='table' AND name='analysis'");
					}

					SQLiteCommand cmd = new SQLiteCommand(conn);

					foreach (string s in list)
					{
						cmd.CommandText = s;
						using (SQLiteDataReader dr = cmd.ExecuteReader())
						{
							// A table that exists returns its name as a row, so an empty result
							// means that table is missing.
							if (!dr.HasRows)
							{
								success = false;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				// Exceptions, including a failed table build surfacing here, turn the result false
				// and are logged as fatal.
				success = false;
				logger.Fatal(e, "Exception in ExportColumnsExist");
			}

			return success;
		}
		
		/// <summary>
		/// Creates the output SQL.
		/// </summary>
		/// <returns>The output SQL.</returns>
		/// <param name="dBHash">Database hash.</param>
		/// <param name="measurementId">Measurement identifier.</param>
		/// <param name="columns">Columns.</param>
		/// <param name="cycle">-1 to disable filtering</param>
		private static string CreateOutputSQL(int dBHash, int measurementId, Column[] columns, int cycle = -1, int task = -1)
		{
			bool flag = true;
			bool pfraInQuery = false;
			bool analogInQuery = false;
			bool statementInQuery = false;
			bool calculatedInQuery = false;
			bool cycledataInQuery = false;
			bool pointdataInQuery = false;
			bool harmonicsInQuery = false;
			bool fitdataInQuery = false;

			//create mask
			foreach (Column column in columns)
			{
				switch (ColumnInfo.GetTable(column))
				{
					case "pointfra":
						pfraInQuery |= flag;
						break;
					case "analog":
						analogInQuery |= flag;
						break;
					case "point_expanded_status":
						statementInQuery |= flag;
						break;
					case "calculated":
						calculatedInQuery |= flag;
						break;
					case "cycledata":
						cycledataInQuery |= flag;
						break;
					case "pointdata":
						pointdataInQuery |= flag;
						break;
					case "harmonics":
						harmonicsInQuery |= flag;
						break;
					case "analysis_FitData":
						fitdataInQuery |= flag;
						break;
				}
			}

			// Derived tables are built or refreshed before the SQL is returned, so calling this
			// method has side effects on the databases even if the statement is never run.
			DataMeaningType dm = GetDataMeaning(dBHash, measurementId);

			if (calculatedInQuery)
			{
				CreateCalculatedTable(dBHash, measurementId, dm);
			}

			if (cycledataInQuery)
			{
				CreateCalculatedTable(dBHash, measurementId, dm);
				CreateCycledataTable(dBHash, measurementId, dm);
			}

			if (harmonicsInQuery)
			{
				CreateHarmonicsTable(dBHash, measurementId);
			}

			if (fitdataInQuery)
			{
				GetCalcDBConnection(dBHash);
			}

			string statement = statementInQuery ? "point_expanded_status" : "point";

			// build SQL query
			string columnNames = "";

			for (int i = 0; i < columns.Length; i++)
			{
				// A column that yields an empty name for this data meaning is left out of the
				// select list.
				string cn = GetColumnName(columns[i], dm);
				
				if (cn.Length > 0)
				{
					columnNames += cn;

					if (i < columns.Length - 1)
					{
						columnNames += ",";
					}
				}
			}

			// Removes a comma left behind when the last column had an empty name. For columns [a,
			// b, c] with c empty, "a,b," becomes "a,b".
			if (columnNames.EndsWith(","))
				columnNames = columnNames.Remove(columnNames.Length - 1);

			// The measurement filter sits in the ON clause of the measurementpart join, so the
			// cycle and task filters appended next join that same condition.
			string sqlStmt = string.Format("SELECT {0} FROM {1} AS p\r\n" +
								 "INNER JOIN measurementpart AS part ON p.measurementpart_id = part.measurementpart_id AND part.measurement_id={2} ",
										columnNames, statement, measurementId);
			// Cycle and task filters are added only for positive values, so the defaults of -1,
			// and 0, select all cycles and tasks.
			if (cycle > 0)
			{
				sqlStmt += string.Format(" AND cycle={0}", cycle);
			}
			if (task > 0)
			{
				sqlStmt += string.Format(" AND level={0}", task);
			}

			if (pfraInQuery) sqlStmt += " INNER JOIN pointfra AS pf ON p.point_id = pf.point_id";
			if (calculatedInQuery) sqlStmt += " INNER JOIN calculated AS calc ON p.point_id = calc.point_id";
			if (harmonicsInQuery) sqlStmt += " INNER JOIN harmonics AS har ON p.point_id = har.point_id";

			// Analog channels 1 and 2 are left-joined as An1 and An2, so points without analog
			// rows still appear, with NULL in those columns.
			if (analogInQuery)
				sqlStmt += " LEFT JOIN --only ch1\r\n                            (SELECT point_id, e AS An1 FROM analog WHERE channel = 1) AS c1\r\n                          ON c1.point_id = p.point_id\r\n                          LEFT JOIN --only ch2\r\n                            (SELECT point_id, e AS An2 FROM analog WHERE channel = 2) AS c2\r\n                          ON c2.point_id = p.point_id ";

			//if we have datameaning cycle filter it by cycle
			if (cycledataInQuery)
				sqlStmt += " INNER JOIN batterydata AS bd ON part.measurement_id = bd.measurement_id\r\n                          INNER JOIN cycledata AS cd ON cd.usercycle = part.usercycle AND cd.usercycle > 0 GROUP BY cd.usercycle";
			else if (pointdataInQuery) sqlStmt += " INNER JOIN pointdata AS pd ON p.point_id = pd.point_id";

			// Fit data replaces the whole statement with a query on the calcdb schema, so the
			// measurement, cycle and task filters and all other joins are dropped.
			if (fitdataInQuery) sqlStmt = "SELECT " + columnNames + " FROM calcdb.analysis_FitData AS af\r\n                         INNER JOIN calcdb.analysis AS a ON a.analysis_id = af.analysis_id";

			return sqlStmt;
		}

		/// <summary>
		/// Gets the technique info.
		/// </summary>
		/// <returns><c>true</c>, if technique info was gotten, <c>false</c> otherwise.</returns>
		/// <param name="dbHash">Db hash.</param>
		/// <param name="methodID">Method identifier.</param>
		/// <param name="techniqueID">Technique identifier.</param>
		/// <param name="analagChannels">number of analog datachannels</param>
		/// <param name="extraparts">Extra parts. 
		///                     0 = no extra part.
		///                     1 = extra analog part (without analog channel data. 
		///                     2 = extra analog part (with analog channel data)</param>
		public static bool GetTechniqueInfo(int dbHash, int measurementId, out int methodId, out int techniqueId, out int analagChannels, out int extraparts)
		{
			logger.ConditionalTrace("> GetTechniqueInfo");

			// The outputs are returned as -1, -1, 0 and 0 with false when the database hash or
			// measurement is not in the cached list.
			bool success = false;

			methodId = -1;
			techniqueId = -1;
			analagChannels = 0;
			extraparts = 0;
			
			if (DbConnectionList.ContainsKey(dbHash))
			{
				ConcurrentDictionary<int, MeasurementData> mlist = DbConnectionList[dbHash].Measurement;

				if (mlist.ContainsKey(measurementId))
				{
					methodId = mlist[measurementId].MethodId;
					techniqueId = mlist[measurementId].TechniqueId;
					// Only 0 or 1 is produced here, taken from the cached MultiChannel flag; no
					// database query is made.
					extraparts = mlist[measurementId].MultiChannel ? 1 : 0;
					analagChannels = mlist[measurementId].NumberOfAnalogInputs;
					success = true;
				}
			}

			logger.ConditionalTrace("< GetTechniqueInfo mid={0} tid={1} nanalog={2} extraparts={3}={4}", methodId, techniqueId, analagChannels, extraparts, ((ExtraDataParts)extraparts).ToString());

			return success;
		}

		/// <summary>
		/// Answers from the cached measurement entry and returns false when the entry is missing or
		/// the lookup throws.
		/// </summary>
		public static bool IsDBMultiChannel(int dbHash, int measurementID)
		{
			try
			{
				if (DbConnectionList.ContainsKey(dbHash))
				{
					ConcurrentDictionary<int, MeasurementData> mlist = DbConnectionList[dbHash].Measurement;

					if (mlist.ContainsKey(measurementID))
					{
						return mlist[measurementID].MultiChannel;
					}
				}
			}
			catch (Exception e)
			{
				logger.Error(e, "Exception in IsDBMultiChannel");
				return false;
			}

			return false;
		}

		/// <summary>
		/// Revert to the original battery data
		/// </summary>
		/// <param name="dbHash">Db hash.</param>
		/// <param name="measurementId">Measurement id.</param>
		public static bool RevertBatteryData(int dbHash, int measurementId)
		{
			logger.ConditionalTrace("> RevertBatteryData");

			// Passes true to FillBatteryDataTable and returns its result unchanged.
			bool success = FillBatteryDataTable(dbHash, measurementId, true);
			
			logger.ConditionalTrace("< RevertBatteryData {0}", success);

			return success;
		}

		/// <summary>
		/// Gets the battery data.
		/// </summary>
		/// <returns><c>true</c>, if battery data was gotten, <c>false</c> otherwise.</returns>
		/// <param name="dbHash">Db hash.</param>
		/// <param name="measurementId">Measurement id.</param>
		/// <param name="activemass">Activemass.</param>
		/// <param name="density">Density.</param>
		/// <param name="area">Area.</param>
		/// <param name="crate">Crate.</param>
		public static bool GetBatteryData(int dbHash, int measurementId, out double activemass, out double density, out double area, out double crate)
		{
			logger.ConditionalTrace("> GetBatteryData");

			bool success = false;

			activemass = 0.0;
			density = 0.0;
			area = 0.0;
			crate = 0.0;

			// Outputs stay 0.0 and the result false when there is no calc connection, no
			// batterydata table, or no row for the measurement.
			try
			{
				SQLiteConnection calcConn = DbConnectionList[dbHash]?.DBConnectionCalc;

				if (calcConn != null)
				{
					if (ExistsTable("batterydata", calcConn))
					{
						string sqlStmt = string.Format("SELECT activemass,density,area,crate FROM batterydata WHERE measurement_id={0}", measurementId);

						using (SQLiteCommand cmd = new SQLiteCommand(sqlStmt, calcConn))
						{
							using (SQLiteDataReader dr = cmd.ExecuteReader())
							{
								// If several rows match, the values of the last row read are
								// returned.
								while (dr.Read())
								{
									activemass = dr.GetDouble(0);
									density = dr.GetDouble(1);
									area = dr.GetDouble(2);
									crate = dr.GetDouble(3);
									success = true;
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				logger.Error(e, "Exception in GetBatteryData");
			}

			logger.ConditionalTrace("< GetBatteryData {0}", success);

			return success;
		}

		/// <summary>
		/// Updates battery data.
		/// </summary>
		/// <returns><c>true</c>, if data is stored, <c>false</c> otherwise.</returns>
		/// <param name="dbHash">Db hash.</param>
		/// <param name="measurementId">Measurement id.</param>
		/// <param name="activemass">Activemass.</param>
		/// <param name="density">Density.</param>
		/// <param name="area">Area.</param>
		/// <param name="crate">Crate.</param>
		public static bool SetBatteryData(int dbHash, int measurementId, double activemass, double density, double area, double crate)
		{
			logger.ConditionalTrace("> SetBatteryData");

			bool success = false;

			try
			{
				SQLiteConnection calcDBConn = DbConnectionList[dbHash]?.DBConnectionCalc;

				// The update runs only when the calc connection exists and batterydata is present;
				// otherwise false is returned and no table is created.
				if (calcDBConn != null)
				{
					if (ExistsTable("batterydata", calcDBConn))
					{
						string statement = @"UPDATE batterydata
                                        SET activemass=@activemass,
                                        density=@density,
                                        area=@area,
                                        crate=@crate
                                        WHERE measurement_id=@measurementId";
						using (SQLiteCommand cmd = new SQLiteCommand(statement,calcDBConn))
						{
							cmd.Parameters.Add("@activemass", DbType.Double).Value = activemass;
							cmd.Parameters.Add("@density", DbType.Double).Value = density;
							cmd.Parameters.Add("@area", DbType.Double).Value = area;
							cmd.Parameters.Add("@crate", DbType.Double).Value = crate;
							cmd.Parameters.Add("@measurementId", DbType.Int32).Value = measurementId;

							// The measurement is matched by a parameter, and success is true even
							// when zero rows were updated; the row count is only logged.
							int rows = cmd.ExecuteNonQuery();
							logger.ConditionalDebug("Updated batterydata rows: {0}",rows);
							success = true;
						}
					}
				}
			}
			catch (Exception e)
			{
				logger.Error(e, "Exception in SetBatteryData");
			}

			logger.ConditionalTrace("< SetBatteryData {0}",success);

			return success;
		}

		/// <summary>
		/// Creates the harmonics table.
		/// </summary>
		/// <param name="dbHash">Db hash.</param>
		/// <param name="measurementId">Measurement id.</param>
		private static void CreateHarmonicsTable(int dbHash, int measurementId)
		{
			logger.ConditionalTrace("> CreateHarmonicsTable");

			try
			{
				SQLiteConnection conn = DbConnectionList[dbHash]?.DBConnection;

				if (conn != null)
				{
					// Loads measurement info when this measurement is not cached yet, because the
					// method check and the stored last harmonic point both read that cache.
					if (!DbConnectionList[dbHash].Measurement.ContainsKey(measurementId))
					{
						InitDatabaseInfo(dbHash);
					}

					// Harmonics are built only for Cycliscan methods or the method named
					// "Impedance"; for any other method nothing is created.
					if (IsCycliscanMethod(dbHash, measurementId) || DbConnectionList[dbHash].Measurement[measurementId].Method == "Impedance")
					{
						SQLiteConnection calcConn = GetCalcDBConnection(dbHash);
						string statement = "";

						// A new table is filled from point 0, and the last point id processed is
						// stored in the measurement cache.
						if (!ExistsTable("harmonics", calcConn))
						{
							statement = "CREATE TABLE IF NOT EXISTS harmonics (point_id INTEGER, harmonic INTEGER, frequency REAL, Eabs REAL, Iabs REAL)";

							using (SQLiteCommand createCmd = new SQLiteCommand(statement, calcConn))
							{
								createCmd.ExecuteNonQuery();
							}

							//calculate data for the whole table
							DbConnectionList[dbHash].Measurement[measurementId].LastCalculatedHarmonicPointID = FillHarmonicTable(conn, calcConn, 0);
						}
						else //check if we have to update table (when exporting during measurement)
						{
							// Points that arrive later, during a running measurement, are added by
							// filling only from the stored last point id onward.
							uint maxPoint = GetLastPointOfMeasurement(dbHash, measurementId);
							int lastCalculatedPointID = DbConnectionList[dbHash].Measurement[measurementId].LastCalculatedHarmonicPointID;

							if (maxPoint > lastCalculatedPointID)
							{
								//update
								DbConnectionList[dbHash].Measurement[measurementId].LastCalculatedHarmonicPointID = FillHarmonicTable(conn, calcConn, lastCalculatedPointID);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				// Failures are logged and not rethrown, so an export can still proceed and fail
				// later at the join if the table is missing.
				logger.Error(e, "Exception in CreateHarmonicsTable");
			}

			logger.ConditionalTrace("< CreateHarmonicsTable");
		}

		/// <summary>
		/// Fills the harmonic table.
		/// </summary>
		/// <returns>The harmonic table end point ID.</returns>
		/// <param name="connMainDB">Conn main database.</param>
		/// <param name="connCalcDB">Conn calculatie database.</param>
		/// <param name="startPointId">Starting point ID</param>
		private static int FillHarmonicTable(SQLiteConnection connMainDB, SQLiteConnection connCalcDB, int startPointId)
		{
			logger.ConditionalTrace("> FillHarmonicTable start at pointid {0}", startPointId);

			// The return value starts at startPointId and changes only after the commit, so a call
			// that reads no rows or hits a null main connection returns the same id it was given.
			int point = startPointId;

			// All pointfra rows with a larger point_id are processed, each with its base frequency
			// f.
			string statement = string.Format("SELECT point_id,f FROM pointfra WHERE point_id > {0}", startPointId);

			if (connMainDB != null)
			{
				// Every insert from this call runs in one calc-database transaction committed at
				// the end; an exception disposes it uncommitted, so none of this call's rows
				// persist.
				using (SQLiteTransaction insertTS = connCalcDB.BeginTransaction())
				{
					using (SQLiteCommand retrievePF = new SQLiteCommand(statement, connMainDB))
					{
						using (SQLiteDataReader PFdr = retrievePF.ExecuteReader())
						{
							int maxpoint = startPointId;

							while (PFdr.Read())
							{
								maxpoint = PFdr.GetInt32(0);

								double frequency = PFdr.GetDouble(1);

								// Each point is taken as exactly 32 samples. Fewer rows leave the
								// remaining entries zero, and a 33rd row throws an index error
								// that ends the whole fill.
								Complex[] EData = new Complex[32];
								Complex[] IData = new Complex[32];

								string statement2 = string.Format("SELECT i,e FROM pointdata WHERE point_id={0}", maxpoint);

								using (SQLiteCommand retrievePD = new SQLiteCommand(statement2, connMainDB))
								{
									using (SQLiteDataReader PDdr = retrievePD.ExecuteReader())
									{
										int i = 0;

										while (PDdr.Read())
										{
											// Each sample is divided by 16.0 and stored as a
											// real-only complex value before the transform.
											EData[i] = new Complex(PDdr.GetDouble(0) / 16.0, 0.0);
											IData[i] = new Complex(PDdr.GetDouble(1) / 16.0, 0.0);

											i++;
										}
									}
								}

								// The forward FFT is unscaled, so the magnitudes below are raw bin
								// sums and not normalised by 32.
								Fourier.Forward(EData, FourierOptions.NoScaling);
								Fourier.Forward(IData, FourierOptions.NoScaling);

								double[] IrealIimag = new double[16];
								double[] EabsEimag = new double[16];

								//ignore first value (dc)
								for (int i = 0; i < 16; i++)
								{
									double EReal = EData[i + 1].Real;
									double EImag = EData[i + 1].Imaginary;
									double IReal = IData[i + 1].Real;
									double IImag = IData[i + 1].Imaginary;

									//Absolute value
									IrealIimag[i] = Math.Sqrt(EReal * EReal + EImag * EImag);
									EabsEimag[i] = Math.Sqrt(IReal * IReal + IImag * IImag);
								}

								// Only slots 0 to 14 are written, giving harmonics 1 to 15.
								// Harmonic n is stored at n times the base frequency, so f = 10
								// and n = 3 gives 30.
								for (int i = 0; i < 15; i++)
								{
									string insert = @"INSERT INTO harmonics (point_id,harmonic,frequency,Eabs,Iabs) VALUES (@id,@har,@f,@eabs,@iabs)";

									using (SQLiteCommand write = new SQLiteCommand(insert, connCalcDB, insertTS))
									{
										write.Parameters.Add("@id", DbType.UInt32).Value = maxpoint;
										write.Parameters.Add("@har", DbType.UInt32).Value = i + 1;
										write.Parameters.Add("@f", DbType.Double).Value = frequency * (i + 1);
										write.Parameters.Add("@eabs", DbType.Double).Value = EabsEimag[i];
										write.Parameters.Add("@iabs", DbType.Double).Value = IrealIimag[i];

										write.ExecuteNonQuery();
										write.Parameters.Clear();
									}
								}
							}

							// The commit happens once, after every point has been inserted, and
							// only then does the returned point id advance.
							insertTS.Commit();

							point = maxpoint;
						}
					}
				}
			}

			logger.ConditionalTrace("< FillHarmonicTable finished at pointid {0}", point);

			return point;
		}

		/// <summary>
		/// Exports data that has 3 columns
		/// </summary>
		/// <returns><c>true</c>, if data x y z was exported, <c>false</c> otherwise.</returns>
		/// <param name="dBHash">Db hash.</param>
		/// <param name="measurementId">Measurement identifier.</param>
		/// <param name="x">Particular data X column.</param>
		/// <param name="y">Particular data Y column.</param>
		/// <param name="z">Particular data Z column.</param>
		/// <param name="dSelect">D select.</param> 
		/// <param name="dCycle">D cycle.</param> 
		/// <param name="dPart">Part to export.</param> 
		/// <param name="filename">Filename.</param>
		/// <param name="header">If set to <c>true</c> header.</param>
		/// <param name="delimeter">Delimeter.</param>
		/// <param name="precision">Precision</param>
		public static bool ExportDataXYZ(int dBHash, int measurementId, Column x, Column y, Column z, DataPart dPart, int dSelect, int dCycle, string filename,
										 bool header, string delimeter, int precision,ExportMode exportMode, IDataTransformList transformList = null)
		{
			logger.ConditionalTrace("> ExportDataXYZ {0} {1} {2} {3} {4} {5} {6} {7} {8}", x, y, z, dPart, dSelect, dCycle, filename, header, delimeter);

			bool success = true;
			IDataTransformService transferService = null;

			string queryInfo;
			// QueryBuilder also returns queryInfo, which is passed on to GetDefaultColumns when
			// the header needs the real column names.
			string statement = QueryBuilder(dBHash, measurementId, 0, x, y, z, dPart, dSelect, dCycle, false, out queryInfo, false);
			int cnt = 0;
			if (statement.Length > 0)
			{
				try
				{
					SQLiteConnection conn = DbConnectionList[dBHash]?.DBConnection;

					if (conn != null)
					{
						// For Cycliscan methods each row is prefixed with cycle and task values
						// read from result columns 5 and 4.
						bool ismethod = IsCycliscanMethod(dBHash, measurementId);

						// ExportMode.emAppend appends to the file; any other mode overwrites it.
						using (StreamWriter writer = new StreamWriter(filename, exportMode == ExportMode.emAppend))
						{
							using (SQLiteCommand cmd = new SQLiteCommand(statement, conn))
							{
								using (SQLiteDataReader dr = cmd.ExecuteReader())
								{
									string cycleTaskStr;
									double[] columnsData;

									// The transform service is created only when there is a
									// non-empty transform list, and the per-row transform block
									// below runs only under that same condition.
									if ((transformList != null) && (transformList.Count() > 0))
									{
										transferService = new AnalogTransformService();

										Column[] targetColumns = new Column[3] {x,y,z};
										transferService.CheckTransformListApplicable(transformList, targetColumns);
									}

									if (header)
									{
										string cyctaskheaders = ismethod ? "Cycle" + delimeter + "Task" + delimeter : string.Empty;

										// When all three columns are Default they are resolved to
										// the real columns, so the header shows real names and
										// units instead of "Default".
										if (x == Column.Default && y == Column.Default && z == Column.Default)
										{
											//The default case
											GetDefaultColumns(dBHash, measurementId, ref x, ref y, ref z, ref queryInfo);
										}

										string unitx = ColumnInfo.GetUnitString(x, conn, measurementId);
										string unity = ColumnInfo.GetUnitString(y, conn, measurementId);
										string unitz = ColumnInfo.GetUnitString(z, conn, measurementId);

										string xname = unitx == "" ? string.Format("{0}", x) : string.Format("{0} [{1}]", x, unitx);
										string yname = unity == "" ? string.Format("{0}", y) : string.Format("{0} [{1}]", y, unity);
										string zname = unitz == "" ? string.Format("{0}", z) : string.Format("{0} [{1}]", z, unitz);

										writer.WriteLine(cyctaskheaders + 
										                 xname + delimeter + 
										                 yname + delimeter + 
										                 zname);
									}

									cycleTaskStr = string.Empty;
									columnsData = new double[3];

									while (dr.Read())
									{
										cnt++;
										if (ismethod)
										{
											// The cycle (column 5) is written before the task
											// (column 4), each followed by the delimiter.
											cycleTaskStr = string.Format("{0}{1}{2}{3}", dr.GetInt32(5), delimeter, dr.GetInt32(4), delimeter);
										}

										columnsData[0] = dr.GetDouble(0);
										columnsData[1] = dr.GetDouble(1);
										columnsData[2] = dr.GetDouble(2);
										
										if ((transformList != null) && (transformList.Count() > 0))
										{
											var columns = new Column[3];
											columns[0] = x;
											columns[1] = y;
											columns[2] = z;
											
											for (int i = 0; i < transformList.Count(); i++)
											{
												var utransf = transformList.Item(i);
												if (utransf.applied)
												{
													// The transform's x, y and z inputs are found by
													// their positions among the three exported columns,
													// and the result overwrites the target column's
													// value in place, so later transforms see the new
													// value.
													int axisX = Array.IndexOf(columns, utransf.x);
													int axisY = Array.IndexOf(columns, utransf.y);
													int axisZ = Array.IndexOf(columns, utransf.z);

													int index = Array.IndexOf(columns, utransf.targetColumn);
													columnsData[index] = transferService.ApplyTransForm(utransf, columnsData[axisX], columnsData[axisY], columnsData[axisZ]);
												}
											}
										}

										// The exponent format uses the invariant culture, so the
										// decimal separator is always a point; precision 4 prints
										// 1234.5678 as 1.2346E+003.
										string precisionstr = string.Format("E{0}", precision);
										writer.WriteLine(cycleTaskStr +
															columnsData[0].ToString(precisionstr, CultureInfo.InvariantCulture) + delimeter +
															columnsData[1].ToString(precisionstr, CultureInfo.InvariantCulture) + delimeter +
															columnsData[2].ToString(precisionstr, CultureInfo.InvariantCulture)
															);
									}

									dr.Close();
									// A blank line separates blocks only when at least one row was
									// written, so empty results leave the file unchanged apart
									// from any header.
									if (cnt > 0) writer.WriteLine(string.Empty);
									writer.Close();
								}
							}
						}
					}
				}
				catch (Exception e)
				{
					// Any failure is reported as false and logged as fatal; lines already written
					// remain in the file.
					success = false;
					logger.Fatal(e, "Exception in ExportDataXYZ");
				}
			}

			logger.ConditionalTrace("< ExportDataXYZ");

			return success;
		}
		#endregion
		#endregion
	}
}

/*
 * Stores parsed result rows for a given drt_id in SQLite, reads them back into a caller-supplied
 * array, and manages the open database connections. There are two variants. The HBT variant writes
 * rows of 11 values into drt_eis_hbt, plus one score row into drt_eis_score. The Simple variant
 * writes rows of 7 values into drt_eis. Text rows become quoted value tuples in Eis_WriteDrtSql_*,
 * are inserted by Drt_WriteEisToDb_*, and are later copied out by DrtDataRead_EisData_*, where
 * drtType picks which two curves fill each entry. OpenDB keys each connection by its hash code in
 * DbConnectionList, and CloseDBHash removes it.
 */
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Double;
using NLog;
using System.Data.SQLite;


namespace CyvaLix
{
	public static partial class Database
	{
		#region Hilbert Transform Noise Test
		/// <summary>
		/// Counts the drt_eis_hbt rows for one drt_id, using the same table and filter as the
		/// non-score branch of DrtDataRead_EisData_HBT, so the count equals the number of entries
		/// that branch writes.
		/// </summary>
		static bool DrtDataRead_EisCount_HBT(int dbHash, uint drtId, ref uint querySize)
		{
			logger.ConditionalTrace("> DrtDataRead_EisCount_HBT {0}", drtId);

			string sqlSelect = string.Format("SELECT Count(drt_id) from drt_eis_hbt WHERE drt_id = {0}", drtId);

			bool retValue = ExecuteScalar(dbHash, sqlSelect, ref querySize);

			logger.ConditionalTrace("< DrtDataRead_EisCount_HBT {0} size={1}", retValue.ToString(), querySize);

			return retValue;
		}

		/// <summary>
		/// sqlValues holds one or more "(...)" tuples from Eis_WriteDrtSql_HBT, joined into a
		/// single multi-row VALUES list. Their column order must match the column list below.
		/// </summary>
		private static void Drt_WriteEisToDb_HBT(SQLiteConnection conn, string sqlValues)
		{
			logger.ConditionalTrace("> Drt_WriteEisToDb_HBT");

			try
			{
				string sqlInsert = "INSERT INTO drt_eis_hbt(drt_id, freq, Z_re, Z_im, mu_Z_re, mu_Z_im, mu_H_re, mu_H_im, Z_H_re_band, Z_H_im_band, Z_H_re_res, Z_H_im_res) VALUES ";

				sqlInsert += sqlValues;

				using (SQLiteCommand rowCmd = new SQLiteCommand(sqlInsert, conn))
				{
					rowCmd.ExecuteNonQuery();
				}
			}
			catch (Exception exp)
			{
				logger.Fatal(exp, "Exception in Drt_WriteEisToDb_HBT");
			}

			logger.ConditionalTrace("< Drt_WriteEisToDb_HBT");
		}

		/// <summary>
		/// Accepts only rows that split into exactly 11 fields; other rows, such as headers, return
		/// false and leave add and cnt unchanged. cnt counts accepted rows only, and add is
		/// overwritten rather than appended to.
		/// </summary>
		private static bool Eis_ProcessOutPut_HBT(string[] items, uint drtId, ref uint cnt, ref string add)
		{
			bool dataWrite = false;

			if (items.Length == 11)
			{
				dataWrite = true;
				add = Eis_WriteDrtSql_HBT(drtId, cnt, items);
				cnt++;
			}

			return dataWrite;
		}

		/// <summary>
		/// Builds one tuple of 12 quoted values in the order drt_id, then items[0] to items[10].
		/// For example, drtId 5 with items "1","2",… gives ("5", "1", "2", …, "11"). Only the last
		/// value is written without a trailing comma.
		/// </summary>
		private static string Eis_WriteDrtSql_HBT(uint drtId, uint cnt, string[] items)
		{
			string retValue = string.Empty;

			try
			{
				NumberFormatInfo nfi = GetNumberFormatInfo();

				retValue += "(";

				retValue += AddSqlValue(drtId.ToString());
				retValue += AddSqlValueDouble(items[0], nfi);
				retValue += AddSqlValueDouble(items[1], nfi);
				retValue += AddSqlValueDouble(items[2], nfi);
				retValue += AddSqlValueDouble(items[3], nfi);
				retValue += AddSqlValueDouble(items[4], nfi);
				retValue += AddSqlValueDouble(items[5], nfi);
				retValue += AddSqlValueDouble(items[6], nfi);
				retValue += AddSqlValueDouble(items[7], nfi);
				retValue += AddSqlValueDouble(items[8], nfi);
				retValue += AddSqlValueDouble(items[9], nfi);
				retValue += AddSqlValueDouble(items[10], nfi, false);

				retValue += ")";
			}
			catch (Exception exp)
			{
				logger.Fatal(exp, "Exception in Eis_WriteDrtSql_HBT");
			}

			return retValue;
		}

		/// <summary>
		/// Reads a fixed block of labelled lines and stores it as one drt_eis_score row. The
		/// ReadLine calls must follow the file's line order exactly. If the stream ends early,
		/// ReadLine returns null and the following Replace throws.
		/// </summary>
		private static void DtrAnalyseProcess_FileEisPre_HBT(SQLiteConnection conn, StreamReader streamReader, uint drtId, bool debugFile)
		{
			NumberFormatInfo nfi = GetNumberFormatInfo();

			string readLine = string.Empty;

			string sqlValues = "INSERT INTO drt_eis_score(drt_id, s_res_re_1, s_res_im_1, s_res_re_2, s_res_im_2, s_res_re_3, s_res_im_3, s_mu_re, s_mu_im, s_HD_re, s_HD_im, s_JSD_re, s_JSD_im) VALUES ";
			sqlValues += "(";

			// drt_id is written unquoted here, while every other value goes through
			// AddSqlValueDouble.
			sqlValues += drtId.ToString() + ", ";

			if (debugFile)
			{	//"s_res_re,x1,x2,x3,NaN,NaN"
				readLine = streamReader.ReadLine();
				readLine = readLine.Replace("s_res_re,", string.Empty);

				// The label has already been removed, so index 0 to 2 are the three run values.
				// The re and im lines are interleaved below as re_1, im_1, re_2, im_2, re_3, im_3.
				string[] item1 = readLine.Split(',');

				//"s_res_im,y1,y2,y3,NaN,NaN"
				readLine = streamReader.ReadLine();
				readLine = readLine.Replace("s_res_im,", string.Empty);
				string[] item2 = readLine.Split(',');

				sqlValues += AddSqlValueDouble(item1[0], nfi);
				sqlValues += AddSqlValueDouble(item2[0], nfi);
				sqlValues += AddSqlValueDouble(item1[1], nfi);
				sqlValues += AddSqlValueDouble(item2[1], nfi);
				sqlValues += AddSqlValueDouble(item1[2], nfi);
				sqlValues += AddSqlValueDouble(item2[2], nfi);
			}
			else
			{   //"s_res_re_1,0.96459402213998,0.031145682959105,0.041067629272046,5.5935594295246E-05,0,0",
				readLine = streamReader.ReadLine();
				// Only the label prefix is removed, so each stored value is the whole remainder of
				// its line.
				sqlValues += AddSqlValueDouble(readLine.Replace("s_res_re_1,", string.Empty), nfi);
				readLine = streamReader.ReadLine();
				sqlValues += AddSqlValueDouble(readLine.Replace("s_res_im_1,", string.Empty), nfi);
				readLine = streamReader.ReadLine();
				sqlValues += AddSqlValueDouble(readLine.Replace("s_res_re_2,", string.Empty), nfi);
				readLine = streamReader.ReadLine();
				sqlValues += AddSqlValueDouble(readLine.Replace("s_res_im_2,", string.Empty), nfi);
				readLine = streamReader.ReadLine();
				sqlValues += AddSqlValueDouble(readLine.Replace("s_res_re_3,", string.Empty), nfi);
				readLine = streamReader.ReadLine();
				sqlValues += AddSqlValueDouble(readLine.Replace("s_res_im_3,", string.Empty), nfi);
			}

			//"s_mu_re,0.99816706306993,0.98844399646151,0.99843853691418,0.99966296850399,1,1"
			readLine = streamReader.ReadLine();
			sqlValues += AddSqlValueDouble(readLine.Replace("s_mu_re,", string.Empty), nfi);
			//"s_mu_im,0.99640459702804,0.96387068953493,0.99170086613863,0.9966586741845,1,1"
			readLine = streamReader.ReadLine();
			sqlValues += AddSqlValueDouble(readLine.Replace("s_mu_im,", string.Empty), nfi);
			//"s_HD_re,0.025802610803909,0.023069009246037,0.031368143721159,0.0039368417781735,NaN"
			readLine = streamReader.ReadLine();
			sqlValues += AddSqlValueDouble(readLine.Replace("s_HD_re,", string.Empty), nfi);
			//"s_HD_im,0.10432254569509,0.09012554243392,0.10872465943628,0.013260181378554,NaN"
			readLine = streamReader.ReadLine();
			sqlValues += AddSqlValueDouble(readLine.Replace("s_HD_im,", string.Empty), nfi);
			//"s_JSD_re,2.3420528224718e-13,1.8278336985738e-05,3.5727455013991e-06,1.4489054215287e-12,NaN"
			readLine = streamReader.ReadLine();
			sqlValues += AddSqlValueDouble(readLine.Replace("s_JSD_re,", string.Empty), nfi);
			//"s_JSD_im,2.2946280283399e-13,1.7910453033114e-05,3.5006672371587e-06,1.4282903775577e-12,NaN"		
			readLine = streamReader.ReadLine();
			sqlValues += AddSqlValueDouble(readLine.Replace("s_JSD_im,", string.Empty), nfi, false);

			sqlValues += ")";

			// Unlike the row inserts, this insert has no try/catch, so a failure propagates to the
			// caller.
			using (SQLiteCommand rowCmd = new SQLiteCommand(sqlValues, conn))
			{
				rowCmd.ExecuteNonQuery();
			}

			readLine = streamReader.ReadLine(); //set current location to the drt section start
		}

		/// <summary>
		/// Fills dataArray starting at index length. length is a by-value parameter, so the caller
		/// never sees how far it advanced. The array must hold length plus the number of rows, or
		/// six entries when drtType is 8. SizeParamIndex 4 points the marshaller at length.
		/// </summary>
		private static bool DrtDataRead_EisData_HBT(SQLiteConnection conn, int drtId, uint drtType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] GarteniaDrtData_Eis[] dataArray, uint length)
		{
			bool retValue = false;

			// drtType 8 reads the score row instead of the data rows.
			if (drtType == 8)
			{
				string sqlSelect = "SELECT s_res_re_1, s_res_im_1, s_res_re_2, s_res_im_2, s_res_re_3, s_res_im_3, s_mu_re, s_mu_im, s_HD_re, s_HD_im, s_JSD_re, s_JSD_im FROM drt_eis_score WHERE " +
									$"drt_id = {drtId} "+
									"ORDER BY ROWID";

				using (SQLiteCommand cmdSelect = new SQLiteCommand(sqlSelect, conn))
				{
					using (SQLiteDataReader reader = cmdSelect.ExecuteReader())
					{
							// Only the first score row by ROWID is used. If there is none, the
							// method returns false and the array is untouched.
							if (reader.Read())
							{
								//run 1
								dataArray[0].Xaxis1 = ReadReaderDoubleValue(reader, 0) * 100;
								dataArray[0].YAxis1 = ReadReaderDoubleValue(reader, 1) * 100;
								//run 2
								dataArray[1].Xaxis1 = ReadReaderDoubleValue(reader, 2) * 100;
								dataArray[1].YAxis1 = ReadReaderDoubleValue(reader, 3) * 100;
								//run 3
								dataArray[2].Xaxis1 = ReadReaderDoubleValue(reader, 4) * 100;
								dataArray[2].YAxis1 = ReadReaderDoubleValue(reader, 5) * 100;

								dataArray[3].Xaxis1 = ReadReaderDoubleValue(reader, 6) * 100;
								dataArray[3].YAxis1 = ReadReaderDoubleValue(reader, 7) * 100;

								dataArray[4].Xaxis1 = ReadReaderDoubleValue(reader, 8) * 100;
								dataArray[4].YAxis1 = ReadReaderDoubleValue(reader, 9) * 100;

								dataArray[5].Xaxis1 = ReadReaderDoubleValue(reader, 10) * 100;
								dataArray[5].YAxis1 = ReadReaderDoubleValue(reader, 11) * 100;

								retValue = true;
							}
					}
				}
			}
			else
			{
				string sqlSelect = "SELECT freq, Z_re, Z_im, mu_Z_re, mu_Z_im, mu_H_re, mu_H_im, Z_H_re_band, Z_H_im_band, Z_H_re_res, Z_H_im_res FROM drt_eis_hbt WHERE " +
									$"drt_id = {drtId} "+
									"ORDER BY ROWID";

				using (SQLiteCommand cmdSelect = new SQLiteCommand(sqlSelect, conn))
				{
					using (SQLiteDataReader reader = cmdSelect.ExecuteReader())
					{
						while (reader.Read()) //single rows to read
						{
							double freq = ReadReaderDoubleValue(reader, 0);
							double Z_re = ReadReaderDoubleValue(reader, 1);
							double Z_im = ReadReaderDoubleValue(reader, 2);
							double mu_Z_re = ReadReaderDoubleValue(reader, 3);
							double mu_Z_im = ReadReaderDoubleValue(reader, 4);
							double mu_H_re = ReadReaderDoubleValue(reader, 5);
							double mu_H_im = ReadReaderDoubleValue(reader, 6);
							double Z_H_re_band = ReadReaderDoubleValue(reader, 7);
							double Z_H_im_band = ReadReaderDoubleValue(reader, 8);
							double Z_H_re_res = ReadReaderDoubleValue(reader, 9);
							double Z_H_im_res = ReadReaderDoubleValue(reader, 10);

							// An unknown drtType writes no fields, but length still advances, so
							// that entry keeps its previous contents.
							switch (drtType)
							{
								case 1:
									dataArray[length].Xaxis1 = Z_re;
									dataArray[length].Xaxis2 = mu_H_re;
									// Imaginary parts are negated, so Z_im = -3 is plotted as
									// YAxis1 = 3.
									dataArray[length].YAxis1 = -Z_im;
									dataArray[length].YAxis2 = -mu_H_im;
									break;

								case 2:
									dataArray[length].Xaxis1 = freq;
									dataArray[length].Xaxis2 = freq;
									dataArray[length].YAxis1 = mu_Z_re;

									// This is the magnitude of Z. For example, Z_re 3 and Z_im -4
									// give sqrt(9 + 16) = 5.
									double MD = Math.Pow(Z_re, 2) + Math.Pow(Z_im, 2);
									double Modulus = Math.Sqrt(MD);
									dataArray[length].YAxis2 = Modulus;
									
									break;

								case 3:
									dataArray[length].Xaxis1 = freq;
									dataArray[length].Xaxis2 = freq;
									// Atan of the ratio gives an angle limited to -90..90 degrees.
									// For example, mu_H_im = mu_H_re = 1 gives atan(1) = 0.785
									// rad, which is 45 degrees. A zero real part gives ±90, and
									// 0/0 gives NaN.
									double b = mu_H_im / mu_H_re;
									double a = Math.Atan(b);
									double angle = ((a * 180) / Math.PI);
									dataArray[length].YAxis1 = angle;

									double d = Z_im / Z_re;
									double c = Math.Atan(d);
									double phase = (c * 180) / Math.PI;
									dataArray[length].YAxis2 = phase;
									
									break;

								case 4:
									dataArray[length].Xaxis1 = freq;
									dataArray[length].Xaxis2 = freq;
									dataArray[length].YAxis1 = mu_H_re;
									dataArray[length].YAxis2 = Z_re;
									break;

								case 5:
									dataArray[length].Xaxis1 = freq;
									dataArray[length].Xaxis2 = freq;
									dataArray[length].YAxis1 = -mu_H_im;
									dataArray[length].YAxis2 = -Z_im;
									break;

								case 6:
									dataArray[length].Xaxis1 = freq;
									dataArray[length].Xaxis2 = freq;
									// Cases 6 and 7 plot the difference between the mu_H and Z
									// parts. YAxis2 is fixed at 0 as a reference line.
									dataArray[length].YAxis1 = mu_H_re - Z_re;
									dataArray[length].YAxis2 = 0;
									break;

								case 7:
									dataArray[length].Xaxis1 = freq;
									dataArray[length].Xaxis2 = freq;
									dataArray[length].YAxis1 = mu_H_im - Z_im;
									dataArray[length].YAxis2 = 0;
									break;

							}
							length++;
						}
					}
				}
				// An empty result still returns true. The caller can only learn the row count from
				// DrtDataRead_EisCount_HBT.
				retValue = true;
			}

			return retValue;
		}
		#endregion

		#region Simple Noise Test
		/// <summary>
		/// IF NOT EXISTS makes repeated calls harmless. The primary key on (drt_id, f) makes a
		/// second row with the same frequency fail for that drt_id. ON DELETE CASCADE removes the
		/// rows along with their drt_Analyse entry, because OpenDB enables ForeignKeys.
		/// </summary>
		private static void CreateDrtTablesEis_Simple(SQLiteConnection conn)
		{
			logger.ConditionalTrace("> CreateDrtTablesEis_Simple");

			try
			{
				string sqlCreateTable_drt_eis = @"CREATE TABLE IF NOT EXISTS drt_eis (
                                drt_id          integer NOT NULL,
                                f               real NOT NULL,

                                Z_re            real, 
                                Z_im            real, 
                                mu_Z_re         real, 
                                mu_Z_im         real, 
                                Z_re_res        real, 
                                Z_im_res        real,

                                CONSTRAINT pk_drt_eis PRIMARY KEY ( drt_id, f ),
                                FOREIGN KEY ( drt_id ) REFERENCES drt_Analyse( drt_id ) ON DELETE CASCADE
                            );";

				SQLiteCommand cmd = new SQLiteCommand(sqlCreateTable_drt_eis, conn);
				cmd.ExecuteScalar();
			}
			catch (Exception exp)
			{
				logger.Error(exp, "Exception in CreateDrtTablesEis_Simple");
			}

			logger.ConditionalTrace("< CreateDrtTablesEis_Simple");
		}

		/// <summary>
		/// Counts the drt_eis rows for one drt_id, matching the number of entries
		/// DrtDataRead_EisData_Simple writes for drtType 1 to 7.
		/// </summary>
		static bool DrtDataRead_EisCount_Simple(int dbHash, uint drtId, ref uint querySize)
		{
			logger.ConditionalTrace("> DrtDataRead_EisCount_Simple {0}", drtId);

			var sqlSelect = string.Format("SELECT Count(drt_eis.drt_id) from drt_eis WHERE drt_eis.drt_id = {0}", drtId);
			bool retValue = ExecuteScalar(dbHash, sqlSelect, ref querySize);

			logger.ConditionalTrace("< DrtDataRead_EisCount_Simple {0} size={1}", retValue.ToString(), querySize);

			return retValue;
		}

		/// <summary>
		/// This takes the same multi-row tuple string as the HBT writer but inserts into the 8
		/// drt_eis columns, so the tuples must come from Eis_WriteDrtSql_Simple.
		/// </summary>
		private static void Drt_WriteEisToDb_Simple(SQLiteConnection conn, string sqlValues)
		{
			logger.ConditionalTrace("> Drt_WriteEisToDb_Simple");

			try
			{
				string sqlInsert = "INSERT INTO drt_eis(drt_id, f, Z_re, Z_im, mu_Z_re, mu_Z_im, Z_re_res, Z_im_res) VALUES ";

				sqlInsert += sqlValues;

				using (SQLiteCommand rowCmd = new SQLiteCommand(sqlInsert, conn))
				{
					rowCmd.ExecuteNonQuery();
				}
			}
			catch (Exception exp)
			{
				logger.Fatal(exp, "Exception in Drt_WriteEisToDb_Simple");
			}

			logger.ConditionalTrace("< Drt_WriteEisToDb_Simple");
		}

		/// <summary>
		/// Accepts only rows with exactly 7 fields. cnt counts accepted rows, and add is replaced
		/// on each accepted row.
		/// </summary>
		private static bool Eis_ProcessOutPut_Simple(string[] items, uint drtId, ref uint cnt, ref string add)
		{
			bool dataWrite = false;

			//row example
			//Real,177261000,9.6027446296596E-05, 5.3378685954776E-06, 9.789642109103E-05, 5.3180720955461E-06, 9.0469038859678E-05, 5.4002386492828E-06
			if (items.Length == 7)
			{
				dataWrite = true;
				add = Eis_WriteDrtSql_Simple(drtId, cnt, items);
				cnt++;
			}

			return dataWrite;
		}

		/// <summary>
		/// Builds drt_id followed by items[0] to items[6], mapped in order to f, Z_re, Z_im,
		/// mu_Z_re, mu_Z_im, Z_re_res and Z_im_res.
		/// </summary>
		private static string Eis_WriteDrtSql_Simple(uint drtId, uint cnt, string[] items)
		{
			string retValue = string.Empty;

			try
			{
				NumberFormatInfo nfi = GetNumberFormatInfo();

				retValue += "(";

				retValue += AddSqlValue(drtId.ToString());
				retValue += AddSqlValueDouble(items[0], nfi);
				retValue += AddSqlValueDouble(items[1], nfi);
				retValue += AddSqlValueDouble(items[2], nfi);
				retValue += AddSqlValueDouble(items[3], nfi);
				retValue += AddSqlValueDouble(items[4], nfi);
				retValue += AddSqlValueDouble(items[5], nfi);
				retValue += AddSqlValueDouble(items[6], nfi, false);

				retValue += ")";
			}
			catch (Exception exp)
			{
				logger.Fatal(exp, "Exception in Drt_WriteEisSql");
			}

			return retValue;
		}

		/// <summary>
		/// This only moves the reader forward one line. Unlike the HBT variant, it writes no score
		/// row.
		/// </summary>
		private static void DtrAnalyseProcess_FileEisPre_Simple(StreamReader streamReader)
		{
			string readLine = streamReader.ReadLine(); //skip data lable row
		}
		
		/// <summary>
		/// Mirrors DrtDataRead_EisData_HBT, but the curves use mu_Z instead of mu_H, and only five
		/// columns are read. The residual columns are stored but not returned.
		/// </summary>
		private static bool DrtDataRead_EisData_Simple(SQLiteConnection conn, int drtId, uint drtType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] GarteniaDrtData_Eis[] dataArray, uint length)
		{
			bool retValue = false;

			// drt_eis has no score table, so type 8 always returns false and leaves the array
			// untouched.
			if (drtType == 8)
			{
				retValue = false; //no score in simple eis
			}
			else
			{
				string sqlSelect = string.Format(@"SELECT drt_eis.f, drt_eis.Z_re, drt_eis.Z_im, drt_eis.mu_Z_re, drt_eis.mu_Z_im FROM drt_eis WHERE drt_eis.drt_id = {0} ORDER BY ROWID", drtId);

				using (SQLiteCommand cmdSelect = new SQLiteCommand(sqlSelect, conn))
				{
					using (SQLiteDataReader reader = cmdSelect.ExecuteReader())
					{
						while (reader.Read()) //single rows to read
						{
							double frequency = ReadReaderDoubleValue(reader, 0);
							double Z_re = ReadReaderDoubleValue(reader, 1);
							double Z_im = ReadReaderDoubleValue(reader, 2);
							double mu_Z_re = ReadReaderDoubleValue(reader, 3);
							double mu_Z_im = ReadReaderDoubleValue(reader, 4);

							switch (drtType)
							{
								case 1:
									dataArray[length].Xaxis1 = Z_re;
									dataArray[length].Xaxis2 = mu_Z_re;
									dataArray[length].YAxis1 = -Z_im;
									dataArray[length].YAxis2 = -mu_Z_im;
									break;

								case 2:
									dataArray[length].Xaxis1 = frequency;
									dataArray[length].Xaxis2 = frequency;
									dataArray[length].YAxis1 = mu_Z_re;

									double MD = Math.Pow(Z_re, 2) + Math.Pow(Z_im, 2);
									double Modulus = Math.Sqrt(MD);
									dataArray[length].YAxis2 = Modulus;
									break;

								case 3:
									dataArray[length].Xaxis1 = frequency;
									dataArray[length].Xaxis2 = frequency;
									double b = mu_Z_im / mu_Z_re;
									double a = Math.Atan(b);
									double angle = ((a * 180) / Math.PI);
									dataArray[length].YAxis1 = angle;

									// As in the HBT variant, the phase is an Atan of a ratio in
									// degrees, limited to -90..90, and ±90 when Z_re is 0.
									double d = Z_im / Z_re;
									double c = Math.Atan(d);
									double phase = (c * 180) / Math.PI;
									dataArray[length].YAxis2 = phase;
									break;

								case 4:
									dataArray[length].Xaxis1 = frequency;
									dataArray[length].Xaxis2 = frequency;
									dataArray[length].YAxis1 = mu_Z_re;
									dataArray[length].YAxis2 = Z_re;
									break;

								case 5:
									dataArray[length].Xaxis1 = frequency;
									dataArray[length].Xaxis2 = frequency;
									dataArray[length].YAxis1 = -mu_Z_im;
									dataArray[length].YAxis2 = -Z_im;
									break;

								case 6:
									dataArray[length].Xaxis1 = frequency;
									dataArray[length].Xaxis2 = frequency;
									dataArray[length].YAxis1 = mu_Z_re - Z_re;
									dataArray[length].YAxis2 = 0;
									break;

								case 7:
									dataArray[length].Xaxis1 = frequency;
									dataArray[length].Xaxis2 = frequency;
									dataArray[length].YAxis1 = mu_Z_im - Z_im;
									dataArray[length].YAxis2 = 0;
									break;
								}
							length++;
						}
					}
				}
				retValue = true;
			}

			return retValue;
		}
		#endregion

		/// <summary>
		/// Returns the type named by the token after the first one containing "--run". For example,
		/// "x --run Simple" gives DRT_Simple and "--run Full" gives DRT_HBT. With no such token, or
		/// when "--run" is last, the result is DRT_Simple.
		/// </summary>
		public static DrtRunType GetDrtRunType(string drtParams)
		{
			var retvalue = DrtRunType.DRT_Simple;
			bool next = false;
			// The string is split on single spaces, so a double space after --run yields an empty
			// token, which does not contain "Simple" and selects DRT_HBT.
			string[] split = drtParams.Split(' ');

			foreach (var str in split)
			{
				if (next)
				{
					if (str.Contains("Simple"))
						retvalue = DrtRunType.DRT_Simple;
					else
						retvalue = DrtRunType.DRT_HBT;
					break;
				}

				if (str.Contains("--run"))
				{
					next = true;
				}
			}
			return retvalue;
		}

		
		/// <summary>
		/// Returns true only when the Local_DRT.txt marker exists and the debug output file exists
		/// too. The debug name is the bare suffix, which File.Exists resolves against the current
		/// working directory.
		/// </summary>
		public static bool DrtOutput_DebugFile(string fileName, DrtRunType drtRunType)
		{
			string drtResults = GetDrtExePathFiles("Local_DRT.txt");
			var iSresult = System.IO.File.Exists(drtResults);

			if (iSresult)
			{
				drtResults = DrtOutput_FileNameEIS(fileName, drtRunType, true);
				iSresult = System.IO.File.Exists(drtResults);
			}

			return iSresult;
		}

		/// <summary>
		/// Keeps only the base file name and drops the directory and extension. For example,
		/// "data/run1.txt" gives "run1_EIS.csv", or "run1_EIS_BHT.csv" for HBT. In debug mode only
		/// the suffix is returned.
		/// </summary>
		public static string DrtOutput_FileNameEIS(string fileName, DrtRunType drtRunType, bool debug = false)
		{
			if (drtRunType == DrtRunType.DRT_Simple)
				return (debug) ? "_EIS.csv" : Path.GetFileNameWithoutExtension(fileName) + "_EIS.csv";
			else
				return (debug) ? "_EIS_BHT.csv" : Path.GetFileNameWithoutExtension(fileName) + "_EIS_BHT.csv";
		}

		/// <summary>
		/// Uses the same naming rule as DrtOutput_FileNameEIS, with a _DRT suffix. For example,
		/// "run1.txt" gives "run1_DRT.csv".
		/// </summary>
		public static string DrtOutput_FileNameDRT(string fileName, DrtRunType drtRunType, bool debug=false)
		{
			if (drtRunType == DrtRunType.DRT_Simple)
				return (debug) ? "_DRT.csv" : Path.GetFileNameWithoutExtension(fileName) + "_DRT.csv";
			else
				return (debug) ? "_DRT_BHT.csv" : Path.GetFileNameWithoutExtension(fileName) + "_DRT_BHT.csv";
		}

		#region processing
		/// <summary>
		/// Returns an empty string when no drt_Analyse row matches drtId. GetRunType-style parsing
		/// of the result then falls back to DRT_Simple.
		/// </summary>
		public static string DrtDbParams(int dbHash, uint drtId)
		{
			string drt_params = string.Empty;

			SQLiteConnection conn = GetConnection(dbHash);

			var sqlSelect = $"SELECT drt_params from drt_Analyse WHERE drt_Analyse.drt_id = {drtId}";

			using (SQLiteCommand cmdSelect = new SQLiteCommand(sqlSelect, conn))
			{
				using (SQLiteDataReader reader = cmdSelect.ExecuteReader())
				{
					if (reader.Read())
					{
						drt_params = reader.GetString(0);
					}
				}
			}

			return drt_params;
		}

		/// <summary>
		/// Wraps the value in double quotes and doubles any embedded quote, so ab"c becomes
		/// "ab""c". A null value gives "". The trailing ", " separates tuple fields, and the last
		/// field of a tuple passes false.
		/// </summary>
		static string AddSqlValue(string value, bool addComma = true)
		{
			string retvalue = string.Empty;

			retvalue += "\"";
			retvalue += value?.Replace("\"", "\"\"");
			retvalue += "\"";

			if (addComma)
				retvalue += ", ";

			return retvalue;
		}

		/// <summary>
		/// The value is passed to AddSqlValue as the text it already has, so numbers are stored
		/// exactly as they appear in the file.
		/// </summary>
		static string AddSqlValueDouble(string doubleValue, NumberFormatInfo nfi, bool addComma = true)
		{
			return AddSqlValue(doubleValue.ToString(), addComma);
		}

		static double ReadReaderDoubleValue(SQLiteDataReader reader, int item)
		{
			return reader.GetDouble(item);
		}
		#endregion

		#region Database Access

		#region open-close dababase
		public static bool OpenDBHash([MarshalAs(UnmanagedType.BStr)] string filename, out int DbHash)
		{
			return OpenDB(filename, out DbHash, true);
		}

		public static bool OpenDBHashNoInit([MarshalAs(UnmanagedType.BStr)] string filename, out int DbHash)
		{
			return OpenDB(filename, out DbHash, false);
		}


		public static bool OpenDBHashSingleID([MarshalAs(UnmanagedType.BStr)] string filename, int measurementID, out int DbHash)
		{
			return OpenDB(filename, out DbHash, true, measurementID);
		}

		public static bool DatabaseConnectionCheck(int DbHash)
		{
			return DbConnectionList.ContainsKey(DbHash);
		}

		/// <summary>
		/// Opening a file that is already open reuses its existing hash instead of creating a
		/// second connection. More than one entry for the same file name is treated as an error and
		/// returns false.
		/// </summary>
		static bool OpenDB(string filename, out int DbHash, bool InitDb, int measurementID=-1)
		{
			logger.ConditionalTrace("> OpenDB {0} {1}", filename, measurementID);

			var retValue = false;
			DbHash = -1;

			try
			{
				var previousOpenedDbs = (from d in DbConnectionList where d.Value.DBConnection.FileName == filename select d.Key);

				// previousOpenedDbs is a deferred LINQ query, so each Count() call scans
				// DbConnectionList again.
				if (previousOpenedDbs.Count() == 1)
				{
					logger.ConditionalTrace("Already open");
					DbHash = previousOpenedDbs.Single();
					retValue = true;
				}
				else if (previousOpenedDbs.Count() == 0)
				{
					// ForeignKeys = true is what makes the ON DELETE CASCADE clauses take effect
					// on this connection.
					SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder { Version = 3, DataSource = filename, ForeignKeys = true };
					var thisConnection = new SQLiteConnection(sb.ConnectionString);
					thisConnection.Open();
					// The hash code of the connection object becomes the handle that callers pass
					// to every other method.
					DbHash = thisConnection.GetHashCode();
					DbConnectionList.TryAdd(DbHash, new GarteniaDatabaseInfo { DBConnection = thisConnection });

					if (InitDb)
					{
						// A measurementID of -1 or less selects the InitDatabaseInfo overload
						// without an ID.
						if (measurementID > -1)
						{
							InitDatabaseInfo(DbHash, measurementID);
						}
						else
						{
							InitDatabaseInfo(DbHash);  
						}
					}
					retValue = true;
				}
				else
				{
					logger.Error("Found duplicate entries of {0}", filename);
				}
			}
			catch (Exception exp)
			{
				logger.Fatal(exp, "Exception in OpenDB");
			}

			logger.ConditionalTrace("< OpenDB {0}", retValue.ToString());

			return retValue;
		}

		/// <summary>
		/// An unknown hash makes TryRemove yield null, so nothing is closed and the method still
		/// returns true.
		/// </summary>
		public static bool CloseDBHash(int DbHash)
		{
			logger.ConditionalTrace("> CloseDBHash");
			var retValue = false;

			try
			{
				DbConnectionList.TryRemove(DbHash, out var thisConnection);

				thisConnection?.DBConnection.Close();
				retValue = true;
			}
			catch (Exception exp)
			{
				logger.Fatal(exp, "Exception in CloseDBHash");
			}

			logger.ConditionalTrace("< CloseDBHash {0}", retValue.ToString());
			return retValue;
		}
		#endregion
		
		#endregion
	}
}

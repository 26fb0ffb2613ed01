/*
 * Reads measurement data from SQLite connections looked up by dbHash, as part of the static
 * partial Database class, and fills arrays and structs for callers. The DRT entry points read the
 * run type from the stored parameters and hand the work to a simple or an HBT routine. FRA reading
 * returns raw pointfra columns or THD/frequency pairs. Before THD pairs are read, older files get
 * TLE and THD columns added with ALTER TABLE and filled from discrete Fourier sums over each
 * point's samples. FFT helpers create, count, read and bulk-insert spectrum rows in FFT_data.
 * FTacV initialisation reads a time/signal series and derives sample rate, Nyquist frequency and a
 * harmonic limit.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices;
using NLog;
using System.Globalization;
using System.Resources;
using System.Collections.Concurrent;

using MathNet.Numerics.Statistics;
using MathNet.Numerics.IntegralTransforms;
using System.Numerics;


namespace CyvaLix
{
    public static partial class Database
    {
        #region Drt
   
        /// <summary>
        /// Read Drt Eis cnt from db. Also determines the kind drt (simple or Hbt)
        /// </summary>
        public static bool DrtDataRead_EisCount(int dbHash, uint drtId, ref uint querySize)
        {
            logger.Trace("> DrtDataRead_EisCount {0}", drtId);

            string sArgs = DrtDbParams(dbHash, drtId);
            DrtRunType drtRunType = GetDrtRunType(sArgs);

            bool result = false;

            // Only the two known run types are handled; any other value returns false and leaves
            // querySize unchanged.
            if (drtRunType == DrtRunType.DRT_Simple)
                result = DrtDataRead_EisCount_Simple(dbHash, drtId, ref querySize);
            else if (drtRunType == DrtRunType.DRT_HBT)
                result = DrtDataRead_EisCount_HBT(dbHash, drtId, ref querySize);

            logger.Trace("< DrtDataRead_EisCount {0} size={1}", result.ToString(), querySize);
            return result;
        }

        /// <summary>
        /// Parses the EIS output file written for a DRT run and stores it with a single database
        /// write. Each line is split on commas and turned into one SQL value fragment. Fragments
        /// are joined into one string and handed to the run-type specific writer. If the file does
        /// not exist, nothing is read or written.
        /// </summary>
        private static void DtrAnalyseProcess_FileEis(SQLiteConnection conn, uint drtId, DrtRunType drtRunType, string baseFile)
        {
            bool debugFile = DrtOutput_DebugFile(baseFile, drtRunType);

            String filePath = GetDrtExePathFiles(DrtOutput_FileNameEIS(baseFile, drtRunType, debugFile));

            logger.Trace("> DtrAnalyseProcess_FileEis {0}", filePath);

            if (File.Exists(filePath))
            {
                using (StreamReader streamReader = new StreamReader(filePath))
                {
                    // Runs before the line loop because it reads from the same stream, so whatever
                    // it consumes is skipped by the loop. For HBT it also gets the connection and
                    // drtId.
                    DtrAnalyseProcess_FileEisPre(conn, drtRunType, streamReader, drtId, debugFile);

                    String sqlValues = string.Empty;

                    // Starts at 1 and is passed by ref, so the per-line parser can carry a running
                    // index from one line to the next.
                    uint cnt = 1;

                    string line;

                    // The loop ends at end of file, at the first empty line, or when the parser
                    // rejects a line; lines after that point are never read.
                    while (true)
                    {
                        line = streamReader.ReadLine();

                        if (line != null && line != string.Empty)
                        {
                            string[] items = line.Split(',');

                            string add = string.Empty;

                            if (DtrAnalyseProcess_FileEis(drtRunType, items, drtId, ref cnt, ref add))
                            {
                                // Puts a separator only between fragments, so three accepted lines
                                // give "a, b, c".
                                if (sqlValues != string.Empty)
                                    sqlValues += ", ";

                                sqlValues += add;
                            }
                            else
                            {
                                break; // Done
                            }
                        }
                        else
                        {
                            break; // Done
                        }
                    }

                    // Called once after the loop. If the first line already ended the loop,
                    // sqlValues is still empty here.
                    Drt_WriteEisToDb(conn, drtRunType, sqlValues);
                }
            }

            logger.Trace("< DtrAnalyseProcess_FileEis");
        }

        /// <summary>
        /// Dispatches header handling by run type; other run types do nothing, and the stream stays
        /// at its start.
        /// </summary>
        private static void DtrAnalyseProcess_FileEisPre(SQLiteConnection conn, DrtRunType drtRunType, StreamReader streamReader, uint drtId, bool debugFile)
        {
            if (drtRunType == DrtRunType.DRT_Simple)
                DtrAnalyseProcess_FileEisPre_Simple(streamReader);
            else if (drtRunType == DrtRunType.DRT_HBT)
                DtrAnalyseProcess_FileEisPre_HBT(conn, streamReader, drtId, debugFile);
        }

        /// <summary>
        /// Per-line dispatcher; an unknown run type returns false, which ends the caller's loop at
        /// the first line.
        /// </summary>
        private static bool DtrAnalyseProcess_FileEis(DrtRunType drtRunType, string[] items, uint drtId, ref uint cnt, ref string add)
        {
            if (drtRunType == DrtRunType.DRT_Simple)
                return Eis_ProcessOutPut_Simple(items, drtId, ref cnt, ref add);
            else if (drtRunType == DrtRunType.DRT_HBT)
                return Eis_ProcessOutPut_HBT(items, drtId, ref cnt, ref add);
            return false;
        }

        /// <summary>
        /// Chooses the target table writer by run type; other run types write nothing.
        /// </summary>
        private static void Drt_WriteEisToDb(SQLiteConnection conn, DrtRunType drtRunType, string sqlValues)
        {
            logger.Trace("> Drt_WriteEisToDb");

            if (drtRunType == DrtRunType.DRT_Simple)
                Drt_WriteEisToDb_Simple(conn, sqlValues);
            else if (drtRunType == DrtRunType.DRT_HBT)
                Drt_WriteEisToDb_HBT(conn, sqlValues);

            logger.Trace("< Drt_WriteEisToDb");
        }

        /// <summary>
        /// Read Drt Eis data from db
        /// </summary>
        public static bool DrtDataRead_EisData(int dbHash, Int32 drtId, UInt32 drtType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] GarteniaDrtData_Eis[] unmanagedArray, UInt32 length)
        {
            logger.Trace("> DrtDataRead_EisData {0}-{1}", drtId, drtType);

            length = 0;

            bool result = false;

            try
            {
                SQLiteConnection conn = GetConnection(dbHash);

                if (conn != null)
                {
                    string sArgs = DrtDbParams(dbHash, (uint)drtId);
                    DrtRunType drtRunType = GetDrtRunType(sArgs);

                    // Unlike DrtDataRead_EisCount, every run type other than HBT goes to the
                    // simple reader here.
                    if (drtRunType == DrtRunType.DRT_HBT)
                        result = DrtDataRead_EisData_HBT(conn, drtId, drtType, unmanagedArray, length);
                    else
                        result = DrtDataRead_EisData_Simple(conn, drtId, drtType, unmanagedArray, length);
                }
            }
            catch (Exception ex)
            {
                // Any exception from lookup or reading is logged, and the method returns false.
                logger.Fatal(ex, "Exception in DrtDataRead_EisData");
            }

            logger.Trace("< DrtDataRead_EisData {0}", result.ToString());
            return result;
        }

        #endregion

        #region Fra

        /// <summary>
        /// Read all Fra data except for the THD from db.
        /// </summary>
        public static bool FraDataRead(int dbHash, UInt32 pointid, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] GarteniaFraData[] FraData, Int32 length)
        {
            // Reads the single pointfra row for pointid into FraData. Each array element receives
            // one column as a double, in SELECT order. The method returns false when no row
            // matches. There is no catch here, so exceptions from the query or from GetDouble
            // reach the caller.
            bool result = false;

            SQLiteConnection conn = GetConnection(dbHash);

            if (conn != null)
            {

                String query_sql = string.Format(@"select 
                                    f,
                                    cr,
                                    devicestatus,
                                    gainx,
                                    gainy,
                                    config2,
                                    lastedc,
                                    lastidc,
                                    ocp,
                                    date1,
                                    date2,
                                    bcr,
                                    z1,
                                    z2,
                                    f15,
                                    f16,
                                    cosx,
                                    sinx,
                                    cosy,
                                    siny,
                                    duration,
                                    f22,
                                    f23,
                                    cos3x,
                                    sin3x,
                                    cos3y,
                                    sin3y,
                                    data1,
                                    data2,
                                    fraquality,
                                    ohr,
                                    dummy
                                from 
                                    pointfra where point_id = {0}", pointid);

                using (SQLiteCommand cmdGetData = new SQLiteCommand(query_sql, conn))
                {
                    using (SQLiteDataReader readerData = cmdGetData.ExecuteReader())
                    {
                        result = readerData.Read();
                        // Only the first row is used; point_id is expected to pick out one row.
                        if (result)
                        {
                            // Copies min(length, 32) columns, because the SELECT lists exactly 32.
                            // For example, length 10 fills f through date1, and length 40 still
                            // stops at dummy.
                            for (int idx = 0; idx < Math.Min(length, 32); idx++)
                            {
                                FraData[idx].Val = readerData.GetDouble(idx);
                            }
                        }
                    }
                }
            }
            return result;
        }

        public static bool FraDataRead_THD(int dbHash, UInt32 pStart, UInt32 pEnd, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] GarteniaFraData_DHT[] FraDht, Int32 length, out int recordcount)
        {
            // Public entry point that forwards unchanged to FraDataRead_THD_.
            return FraDataRead_THD_(dbHash, pStart, pEnd, FraDht, length, out recordcount);
        }

        /// <summary>
        /// Fills FraDht with one frequency/THD pair per pointfra row whose point_id lies in the
        /// inclusive range pStart..pEnd. recordcount gives the number of rows written. The THD
        /// column is made to exist first: if THDSettingPresent_ reports it missing,
        /// THDSettingCreate_ adds it and computes the values. If that fails, nothing is read and
        /// false is returned.
        /// </summary>
        public static bool FraDataRead_THD_(int dbHash, UInt32 pStart, UInt32 pEnd, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] GarteniaFraData_DHT[] FraDht, Int32 length, out int recordcount)
        {
            /*
             * Returns the recordcount THD/frequency pairs between specified point id's.
             */

            logger.Trace("> FraDataRead_THD");

            bool result = THDSettingPresent_(dbHash);

            recordcount = 0;

            if (!result)
                result = THDSettingCreate_(dbHash);

            if (result)
            {

                SQLiteConnection conn = GetConnection(dbHash);

                if (conn != null)
                {
                    try
                    {

                        String query_sql = string.Format(@"SELECT
                                    f,
                                    THD
                                FROM 
                                    pointfra 
                                WHERE 
                                    pointfra.point_id >= {0} and pointfra.point_id <= {1}", pStart, pEnd);

                        using (SQLiteCommand cmdGetData = new SQLiteCommand(query_sql, conn))
                        {
                            using (SQLiteDataReader readerData = cmdGetData.ExecuteReader())
                            {
                                // Rows are stored at index recordcount in query order; length is
                                // not consulted, so the caller must size FraDht for every row in
                                // the range.
                                while (readerData.Read())
                                {
                                    FraDht[recordcount].Freq = readerData.GetDouble(0);
                                    FraDht[recordcount].THD = readerData.GetDouble(1);

                                    recordcount++;
                                }

                                result = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Fatal(ex, "Exception in FraDataRead_THD");
                        result = false;
                    }
                }
            }

            logger.Trace("< FraDataRead_THD");
            return result;
        }

        /// <summary>
        /// Public check with debug false, so the database version alone can report the columns as
        /// present.
        /// </summary>
        public static bool THDSettingPresent(int dbHash)
        {
            return THDSettingPresent_(dbHash);
        }

        /// <summary>
        /// In debug mode the column name becomes "THD_". The debug path then reads and writes its
        /// own column without touching THD.
        /// </summary>
        private static string GetField_THD(bool debug)
        {
            string fieldName = "THD";

            if (debug)
                fieldName += "_";

            return fieldName;
        }

        /// <summary>
        /// Same naming rule as GetField_THD: debug gives "TLE_", otherwise "TLE".
        /// </summary>
        private static string GetField_TLE(bool debug)
        {
            string fieldName = "TLE";

            if (debug)
                fieldName += "_";

            return fieldName;
        }

        /// <summary>
        /// Reports whether pointfra already has the TLE and THD columns, under the names chosen by
        /// debug. Outside debug mode, a database version of 10 or more counts as present without
        /// looking at the schema. Otherwise, or always in debug mode, the table and both columns
        /// must exist. A missing table gives false.
        /// </summary>
        private static bool THDSettingPresent_(int dbHash, bool debug = false)
        {
            logger.Trace("> THDSettingPresent_");

            bool result = false;

            /*
             * Take into account Gartenia version
             */
            if (!debug)
            {
                int version = GetDatabaseVersion(dbHash);

                // Version shortcut; files below version 10 fall through to the schema check.
                result = (version >= 10);
            }

            if (!result)
            {
                logger.Trace("= THDSettingPresent_: Not version");

                /*
                 * Check that table exists pointfra
                 */

                if (ExistsTable("pointfra", dbHash))
                {
                    logger.Trace("= THDSettingPresent_: pointfra present");

                    /*
                     * Check that columns exist and are the old ones
                     */

                    if (ExistsTableColumn("pointfra", GetField_TLE(debug), dbHash) &&
                         ExistsTableColumn("pointfra", GetField_THD(debug), dbHash))
                    {
                        logger.Trace("= THDSettingPresent_: Fields are present");
                        result = true;
                    }
                }
            }

            logger.Trace("< THDSettingPresent_");

            return result;
        }
        
        public static bool THDSettingCreate(int dbHash, [Optional]bool debug)
        {
            return THDSettingCreate_(dbHash, debug);
        }

        public static bool THDSettingCreate_(int dbHash, bool debug = false)
        {
            // Sets en-US on the calling thread before any numbers are formatted. UpdateTable_Sql
            // uses double.ToString, so THD and TLE get a period as decimal separator. The culture
            // change stays on the thread after this method returns.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            // Creating is skipped when the columns already exist, so repeated calls do not alter
            // the table again.
            bool result = THDSettingPresent_(dbHash, debug);

            if (!result)
            {
                // Values are computed only after both columns were added successfully; a failed
                // ALTER leaves the table unfilled and the result false.
                if (THDSettingCreate_UpdateTable(dbHash, debug))
                {
                    THDSettingCreate_FillTable(dbHash, debug);

                    result = THDSettingPresent_(dbHash);
                }
            }

            return result;
        }

        /*
         * Add fields to old database so we can also work with them.
         */
        private static bool THDSettingCreate_UpdateTable(int dbHash, bool debug)
        {
            bool result = false;

            logger.Trace("> THDSettingCreate_UpdateTable");

            try
            {
                SQLiteConnection conn = GetConnection(dbHash);

                /*
                 * start group
                 */

                String sqlText = string.Empty;

                sqlText += @"ALTER TABLE pointfra ADD";
                sqlText += " ";
                sqlText += GetField_TLE(debug);
                sqlText += " ";
                sqlText += "real";
                sqlText += ";";
                sqlText += " ";

                /*
                 * end group
                 */

                sqlText += @"ALTER TABLE pointfra ADD";
                sqlText += " ";
                sqlText += GetField_THD(debug);
                sqlText += " ";
                sqlText += "real";
                sqlText += ";";

                SQLiteCommand command = new SQLiteCommand(sqlText, conn);

                command.ExecuteScalar();

                result = true;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in THDSettingCreate_UpdateTable");
            }

            logger.Trace("< THDSettingCreate_UpdateTable");
            return result;
        }

        /*
         * Fill the added fields for all the frames of all measurements
         */
        private static void THDSettingCreate_FillTable(int dbHash, bool debug)
        {
            logger.Trace("> THDSettingCreate_FillTable");

            try
            {
                double[] Tsin = new double[0];
                double[] Tcos = new double[0];

                double TLE;
                double THD;

                string sqlFrequency = "SELECT pointfra.point_id from pointfra ";

                SQLiteConnection conn = GetConnection(dbHash);

                using (SQLiteCommand commandFrequency = new SQLiteCommand(sqlFrequency, conn))
                {
                    using (SQLiteDataReader readerFrequency = commandFrequency.ExecuteReader())
                    {
                        String sqlText = string.Empty;

                        while (readerFrequency.Read())
                        {
                            UInt32 pointId = (UInt32)readerFrequency.GetInt32(0);

                            /*
                             * Get Dconfig so we know if we need to use instead of Zreal Zimg
                             */

                            String sqlMethod = string.Empty;

                            // Finds the Dconfig value of the measurement this point belongs to. It
                            // walks from method through measurementpart to point and filters on
                            // the key 'Dconfig'.
                            sqlMethod += @"SELECT";
                            sqlMethod += @"  DISTINCT method.v ";
                            sqlMethod += @"FROM ";
                            sqlMethod += @"  method ";
                            sqlMethod += @"  LEFT OUTER JOIN point ON point.measurementpart_id = measurementpart.measurementpart_id ";
                            sqlMethod += @"  LEFT OUTER JOIN measurementpart ON measurementpart.measurement_id = method.measurement_id ";
                            sqlMethod += @"WHERE ";
                            sqlMethod += @"  k = 'Dconfig' ";
                            sqlMethod += @"AND ";
                            sqlMethod += @"  point.point_id = " + pointId.ToString();

                            // The scalar is cast to String and parsed as an integer. A missing or
                            // non-numeric value throws, and the outer catch ends the fill.
                            int pDconfig = int.Parse((String)RunQuery(conn, sqlMethod));
                            // Bit 0 chooses the sample field. For example, Dconfig 5 (binary 101)
                            // uses Z, and Dconfig 4 uses Y.
                            bool pDconfigFG = (pDconfig & 0x01) == 0x01;

                            /*
                             * Get all details about the point
                             */

                            UInt32 pointSize = 0;

                            GetFraPointSize_(dbHash, pointId, pointId, ref pointSize);

                            // The tables are rebuilt for every point because their length must
                            // equal that point's sample count for the index arithmetic in
                            // CalculateFraQuality.
                            InitFraTable(pointSize, ref Tsin, ref Tcos);

                            GarteniaPoint[] garteniaPoints = new GarteniaPoint[(int)pointSize];

                            int sizeIn = (int)pointSize;

                            int No_of_points_t;

                            bool result = GetFraPointData_(dbHash, pointId, pointId, garteniaPoints, sizeIn, out No_of_points_t);

                            if (result)
                            {
                                CalculateFraQuality(garteniaPoints, pDconfigFG, No_of_points_t, out TLE, out THD, Tsin, Tcos);

                                sizeIn = No_of_points_t;

                                // Statements accumulate in one string; UpdateTable runs them all
                                // with one command after the loop.
                                sqlText += UpdateTable_Sql(dbHash, debug, pointId, TLE, THD);
                            }
                        }

                        UpdateTable(dbHash, sqlText);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in THDSettingCreate_FillTable");
            }

            logger.Trace("< THDSettingCreate_FillTable");
        }

        private static double Sqr(double v)
        {
            return v * v;
        }

        /// <summary>
        /// Fills Tsin and Tcos with one full period sampled at noFraItems equal steps, entry i
        /// being sin and cos of 2πi/noFraItems. For N = 8, Tsin[2] = 1 and Tcos[2] would be about
        /// 6e-17 before being forced to zero. noFraItems must be above zero, because the forced
        /// entries index the arrays.
        /// </summary>
        private static void InitFraTable(uint noFraItems, ref double[] Tsin, ref double[] Tcos)
        {
            Tsin = new double[noFraItems];
            Tcos = new double[noFraItems];

            double scale = 2.0 * Math.PI / noFraItems;

            for (int i = 0; i < noFraItems; i++)
            {
                Tsin[i] = Math.Sin(i * scale);
                Tcos[i] = Math.Cos(i * scale);
            }

            // force interger values, just in case if any of the values are not 0.0 or 1.0

            Tsin[noFraItems / 2] = 0.00; /* sine  180 deg */
            // Indices come from integer division; they fall exactly on 90, 180 and 270 degrees
            // only when noFraItems is a multiple of 4.
            Tcos[noFraItems / 4] = 0.00; /* cos    90 deg */
            Tcos[noFraItems - noFraItems / 4] = 0.00; /* cos   270 deg */
        }

        /// <summary>
        /// Computes discrete Fourier sums of the samples at harmonics 1 to 5 by table lookup. Index
        /// (curf*k) % numpoints gives sin and cos of 2πk·curf/numpoints, which holds only when
        /// numpoints equals the table length. FGstat picks Z or Y as the sample value. THD and TLE
        /// are returned as percentages.
        /// </summary>
        private static void CalculateFraQuality(GarteniaPoint[] data, bool FGstat, int numpoints, out double TLE, out double THD, double[] Tsin, double[] Tcos)
        {
            double TotalSumSin1 = 0.0;
            double TotalSumCos1 = 0.0;
            double TotalSumSinN = 0.0;
            double TotalSumCosN = 0.0;

            double TotalSumSin3a = 0.0;
            double TotalSumCos3a = 0.0;

            double TotalSumSin5a = 0.0;
            double TotalSumCos5a = 0.0;
            double TotalSumSin5b = 0.0;
            double TotalSumCos5b = 0.0;

            TLE = 0.0;
            THD = 0.0;

            for (int curf = 0; curf < numpoints; curf++)
            {
                double cur;

                if (FGstat)
                    cur = data[curf].Z;
                else
                    cur = data[curf].Y;

                // The sums named 1, 3a, 5a, N and 5b take multipliers 1, 2, 3, 4 and 5, so they
                // hold harmonics 1 through 5 in that order.
                TotalSumSin1 += Tsin[((curf * 1) % numpoints)] * cur;
                TotalSumSin3a += Tsin[((curf * 2) % numpoints)] * cur;
                TotalSumSin5a += Tsin[((curf * 3) % numpoints)] * cur;

                TotalSumSinN += Tsin[((curf * 4) % numpoints)] * cur;
                TotalSumSin5b += Tsin[((curf * 5) % numpoints)] * cur;

                TotalSumCos1 += Tcos[((curf * 1) % numpoints)] * cur;
                TotalSumCos3a += Tcos[((curf * 2) % numpoints)] * cur;
                TotalSumCos5a += Tcos[((curf * 3) % numpoints)] * cur;

                TotalSumCosN += Tcos[((curf * 4) % numpoints)] * cur;
                TotalSumCos5b += Tcos[((curf * 5) % numpoints)] * cur;

            }

            // dcompN and dcompN_1 add the squared sine and cosine sums of harmonics 2 to 5.
            // Together they give the total harmonic power.
            double dcompN = 0.0;

            dcompN += Sqr(TotalSumSin3a);
            dcompN += Sqr(TotalSumSin5a);
            dcompN += Sqr(TotalSumSinN);
            dcompN += Sqr(TotalSumSin5b);

            double dcompN_1 = 0.0;

            dcompN_1 += Sqr(TotalSumCos3a);
            dcompN_1 += Sqr(TotalSumCos5a);
            dcompN_1 += Sqr(TotalSumCosN);
            dcompN_1 += Sqr(TotalSumCos5b);

            double dcomp1 = 0.0;

            dcomp1 += Sqr(TotalSumCos1);
            dcomp1 += Sqr(TotalSumSin1);

            // THD = 100·sqrt(power of harmonics 2–5 / power of harmonic 1). For example,
            // fundamental power 10000 and harmonic power 25 give 100·0.05 = 5. A pure sine at the
            // fundamental gives 0. All-zero samples give 0/0, so THD becomes NaN.
            THD = Math.Sqrt((dcompN + dcompN_1) / dcomp1);

            THD = THD * 100.0;

            double ComponentSum = 0.0;
            double ComponentDev1 = 0.0;
            double ComponentDev2 = 0.0;

            ComponentSum += Sqr(TotalSumSin1);
            ComponentSum += Sqr(TotalSumCos1);
            ComponentSum = Math.Sqrt(ComponentSum);


            ComponentDev1 += Sqr(TotalSumSin5a);
            ComponentDev1 += Sqr(TotalSumCos5a);
            ComponentDev1 = Math.Sqrt(ComponentDev1);

            ComponentDev2 += Sqr(TotalSumSin5b);
            ComponentDev2 += Sqr(TotalSumCos5b);
            ComponentDev2 = Math.Sqrt(ComponentDev2);

            // TLE uses only harmonics 3 and 5, weighted 3 and 5:
            // 100·(3|H3|+5|H5|)/(|H1|+3|H3|+5|H5|), always between 0 and 100. For example, |H1| =
            // 100, |H3| = 2 and |H5| = 1 give 100·11/111 ≈ 9.91.
            TLE = (3.0 * ComponentDev1 + 5.0 * ComponentDev2) / (ComponentSum + 3.0 * ComponentDev1 + 5.0 * ComponentDev2);

            TLE = TLE * 100.0;
        }

        /// <summary>
        /// Builds one statement such as: UPDATE pointfra SET TLE = "9.91", THD = "5" WHERE point_id
        /// = 12;. A trailing space keeps statements apart when they are joined. SQLite reads a
        /// double-quoted token that names no column as text, and the real column's affinity stores
        /// it as a number. This only works because the en-US culture was set earlier.
        /// </summary>
        private static string UpdateTable_Sql(int dbHash, bool debug, UInt32 pointId, double TLE, double THD)
        {
            String sqlText = string.Empty;

            sqlText += @"UPDATE pointfra SET";
            sqlText += " ";
            sqlText += GetField_TLE(debug);
            sqlText += " = ";
            sqlText += "\"";
            sqlText += TLE.ToString();
            sqlText += "\"";
            sqlText += ", ";
            sqlText += GetField_THD(debug);
            sqlText += " = ";
            sqlText += "\"";
            sqlText += THD.ToString();
            sqlText += "\"";
            sqlText += " ";
            sqlText += "WHERE point_id = " + pointId.ToString() + ";";
            sqlText += " ";

            return sqlText;
        }

        /// <summary>
        /// Runs the whole batch of UPDATE statements in one command. An error is logged and returns
        /// false. SQLite stops at the failing statement, so statements before it are already
        /// applied.
        /// </summary>
        private static bool UpdateTable(int dbHash, string sqlText)
        {
            bool result = false;
            logger.Trace("> UpdateTable");

            try
            {
                SQLiteConnection conn = GetConnection(dbHash);

                SQLiteCommand command = new SQLiteCommand(sqlText, conn);

                command.ExecuteScalar();

                result = true;
            }
            catch (Exception ex) {
                logger.Error(ex, "Exception in UpdateTable");
            }

            logger.Trace("< UpdateTable");
            return result;
        }
        #endregion

        #region FFT

        private static void CreateFftTable(SQLiteConnection conn)
        {
            logger.Trace("> CreateFftTable");

            try
            {
                // IF NOT EXISTS makes repeated calls leave an existing table as it is. The table
                // has no key or uniqueness constraint, so adding the same measurement twice stores
                // duplicate rows.
                string sql = @"CREATE TABLE IF NOT EXISTS FFT_data(
                                measurement_id       integer NOT NULL,
                                freq                 real,
                                FFT_real             real,
                                FFT_im               real
                            );";
                SQLiteCommand command = new SQLiteCommand(sql, conn);
                command.ExecuteScalar();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in CreateFftTable");
            }

            logger.Trace("< CreateFftTable");
        }

        /// <summary>
        /// Returns every FFT_data row of the measurement as two parallel lists, where index i of
        /// both comes from the same row. No ORDER BY is given, so the order is the one SQLite
        /// returns. An unknown measurement gives two empty lists.
        /// </summary>
        private static Tuple<List<double>, List<Complex>> GetFftDataFromDatabase(SQLiteConnection conn, int measurementId)
        {
            string sql = String.Format("SELECT freq, FFT_real, FFT_im FROM FFT_data WHERE measurement_id == {0}", measurementId);
            List<double> frequency = new List<double>();
            List<Complex> fft = new List<Complex>();
            using (var command = new SQLiteCommand(sql, conn))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    frequency.Add(reader.GetDouble(0));
                    fft.Add(new Complex(reader.GetDouble(1), reader.GetDouble(2)));
                }
            }

            return new Tuple<List<double>, List<Complex>>(frequency, fft);
        }

        private static bool FftDataExistsInDatabase(SQLiteConnection conn, uint measurementId)
        {
            // count(freq) counts only rows whose freq is not null. SQLite returns the count as a
            // 64-bit integer, which is converted to int below.
            string sql = String.Format("SELECT count(freq) FROM FFT_data WHERE measurement_id == {0}", measurementId);
            SQLiteCommand command = new SQLiteCommand(sql, conn);

            object scalar = command.ExecuteScalar();
            if (scalar != null && scalar != DBNull.Value)
            {
                int num = (int)Convert.ChangeType(scalar, typeof(int), CultureInfo.InvariantCulture);
                return num > 0;
            }
            return false;
        }

        /// <summary>
        /// Inserts one FFT_data row per element of fft inside a single transaction; on any error
        /// everything is rolled back and false is returned, so no partial spectrum remains.
        /// frequency must have at least fft.Count entries, since it is indexed in step with fft.
        /// </summary>
        private static bool AddFftDataToDatabase(SQLiteConnection connection, List<Complex> fft, List<double> frequency, uint measurementId)
        {
            logger.Trace("> AddFftDataToDatabase");
            bool result = false;
            using (var trans = connection.BeginTransaction())
            {
                try
                {
                    string query = "INSERT INTO FFT_data(measurement_id, freq, FFT_real, FFT_im) VALUES (@measurement_id,@freq,@FFT_real,@FFT_im) ";
                    using (var command = new SQLiteCommand(query, connection))
                    {
                        for (int i = 0; i < fft.Count; ++i)
                        {

                            // The same command is reused. Parameters are added for each row and
                            // cleared after execution, so every row binds fresh values.
                            command.Parameters.Add("@measurement_id", DbType.Int32).Value = (int)measurementId;
                            command.Parameters.Add("@freq", DbType.Double).Value = frequency[i];
                            command.Parameters.Add("@FFT_real", DbType.Double).Value = fft[i].Real;
                            command.Parameters.Add("@FFT_im", DbType.Double).Value = fft[i].Imaginary;
                            command.ExecuteNonQuery();
                            command.Parameters.Clear();
                        }
                    }
                    trans.Commit();
                    result = true;
                }
                catch (Exception ex)
                {
                    logger.Error(ex, "Exception in AddFftDataToDatabase");
                    trans.Rollback();
                }
            }
            logger.Trace("< AddFftDataToDatabase");
            return result;
        }

        /// <summary>
        /// Appends time and signal values of every point of the measurement to the given lists,
        /// which are not cleared first. GetDataMeaning and GetI choose which column is read as the
        /// signal. The method always returns true, and query errors propagate to the caller.
        /// </summary>
        private static bool GetData(SQLiteConnection conn, int dbHash, int measurementId, ref List<double> currentData, ref List<double> timeData)
        {

            DataMeaningType meaning = GetDataMeaning(dbHash, measurementId);
            string currentOrPotential = GetI(meaning);
            string sqlQuery = "SELECT p.t, " + currentOrPotential + " FROM point p INNER JOIN measurementpart mp ON p.measurementpart_id = mp.measurementpart_id " +
                                                              String.Format("WHERE mp.measurement_id = {0}", measurementId);

            using (var command = new SQLiteCommand(sqlQuery, conn))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    timeData.Add(reader.GetDouble(0));
                    currentData.Add(reader.GetDouble(1));
                }
            }

            return true;
        }

        #endregion

        #region FtacVAnalyse

        /// <summary>
        /// Gets initialization data for FTacV analysis
        /// </summary>
        public static bool FtacV_AnalyseInitialize(int dbHash, uint measurementId, ref GarteniaFTacV_AnalyseInitialize garteniaFTacV_AnalyseInitialize)
        {
            // Fills the struct from the measurement's point series. It sets sample rate, Nyquist
            // frequency (half the sample rate), point count and the number of whole harmonics of
            // acFrequency below Nyquist. acFrequency must already be set by the caller, because it
            // is read, not written. Errors are logged and return false.
            logger.Trace("> FtacV_AnalyseInitialize");

            bool result = false;

            try
            {
                SQLiteConnection conn = GetConnection(dbHash);

                /*
                 * Check that the system is there
                 */
                if (conn == null)
                    return false;

                List<double> timeData = new List<double>();
                List<double> currentData = new List<double>();
                result = GetData(conn, dbHash, (int)measurementId, ref currentData, ref timeData);

                if (result)
                {
                    double sampleRate = CalculateSampleRate(timeData);

                    garteniaFTacV_AnalyseInitialize.sampleRate = sampleRate;
                    garteniaFTacV_AnalyseInitialize.nyquistFrequency = 0.5 * sampleRate;
                    // For example, sampleRate 1000 gives Nyquist 500. With acFrequency 9, 500/9 ≈
                    // 55.6, so maxHarmonics is 55.
                    garteniaFTacV_AnalyseInitialize.maxHarmonics = (uint)Math.Floor(garteniaFTacV_AnalyseInitialize.nyquistFrequency / garteniaFTacV_AnalyseInitialize.acFrequency);
                    garteniaFTacV_AnalyseInitialize.numberOfDataPoints = (uint)timeData.Count;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in FtacV_AnalyseInitialize");
            }

            logger.Trace(string.Format("< FtacV_AnalyseInitialize {0}", result));

            return result;
        }

        #endregion
    }
}

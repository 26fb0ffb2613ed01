/*
 * Exposes static database calls that read measurement results back out of SQLite files, looked up
 * by a connection hash, and fill arrays the caller passes in. Points are read in id ranges, and
 * page numbers are first turned into point-id bounds with LIMIT subqueries. OCP and pretreatment
 * rows come in two steps: a count call to size the array, then a read call that fills it. For AC
 * voltammetry, the spectrum of a measurement is computed once and stored per measurement id, then
 * band-passed around a chosen harmonic and inverse transformed. The result is paired with a DC
 * ramp rebuilt from the scan vertices.
 */
using System;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Data.Common;
using System.Runtime.InteropServices;
using System.Data;
using NLog;
using CyvaLix;
using System.Reflection;
using System.Linq;
using MathNet.Numerics.IntegralTransforms;
using System.Numerics;

namespace CyvaLix
{
    public static partial class Database
    {
        #region FRA FFT
        /// <summary>
        /// Loads or computes the spectrum, keeps the bins around harmonic × acFrequency, and writes
        /// one row per inverse-transform sample into unmanagedArray. The window half-width is
        /// envelopWindow percent of acFrequency. For example, acFrequency 10, envelopWindow 20 and
        /// harmonic 3 give freqStart 28 and freqEnd 32. Harmonic 0 is windowed as if it were 1, so
        /// its band width comes from the fundamental. Returns false on a missing connection or any
        /// exception.
        /// </summary>
        public static bool FtacV_GetHarmonicData(int dbHash, uint measurementId, GarteniaFTacV_AnalyseHarmonic garteniaFTacV_AnalyseHarmonic, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] GarteniaFtacV_HarmonicData[] unmanagedArray, ref uint cntFill)
        {
            logger.ConditionalTrace("> FtacV_GetHarmonicData");
            bool result = false;
            try
            {
                SQLiteConnection conn = GetConnection(dbHash);
                if (conn == null)
                {
                    return result;
                }
                // The FFT table must exist before the existence check and the cache read or write
                // that follow.
                CreateFftTable(conn);

                List<Complex> fft = new List<Complex>();
                List<double> freqBins = new List<double>();
                // Once a spectrum is cached for this measurement, its stored bins are reused, and
                // the sampleRate passed in later calls is not consulted.
                if (FftDataExistsInDatabase(conn, measurementId))
                {
                    logger.ConditionalTrace("> FtacV_GetHarmonicData DataExists Start");
                    var tuple = GetFftDataFromDatabase(conn, (int)measurementId);
                    fft = tuple.Item2;
                    freqBins = tuple.Item1;
                    logger.ConditionalTrace("> FtacV_GetHarmonicData DataExists End");
                }
                else
                {
                    logger.ConditionalTrace("> FtacV_GetHarmonicData DataDoesNOtExists Start");
                    List<double> i_Data = new List<double>();
                    List<double> t_Data = new List<double>();
                    result = GetData(conn, dbHash, (int)measurementId, ref i_Data, ref t_Data);
                    fft = CalculateFft_MathNetNumerics(i_Data.ToArray()).ToList();
                    // FrequencyScale lists DC first, then the positive frequencies in ascending
                    // order, then the negative ones. The FindIndex searches below therefore land
                    // in the positive half.
                    freqBins = GetFrequencyData((int)garteniaFTacV_AnalyseHarmonic.sampleRate, fft.Count()).ToList();
                    // Stores the spectrum so the next call for this measurement skips the
                    // transform.
                    AddFftDataToDatabase(conn, fft, freqBins, measurementId);
                    logger.ConditionalTrace("> FtacV_GetHarmonicData DataDoesNOtExists End");
                }

                double freqStart = Math.Max(garteniaFTacV_AnalyseHarmonic.harmonic, 1u) * garteniaFTacV_AnalyseHarmonic.acFrequency - garteniaFTacV_AnalyseHarmonic.envelopWindow / 100d * garteniaFTacV_AnalyseHarmonic.acFrequency;
                double freqEnd = Math.Max(garteniaFTacV_AnalyseHarmonic.harmonic, 1u) * garteniaFTacV_AnalyseHarmonic.acFrequency + garteniaFTacV_AnalyseHarmonic.envelopWindow / 100d * garteniaFTacV_AnalyseHarmonic.acFrequency;
                // FindIndex returns the first bin strictly above each limit, so length counts the
                // bins inside the window.
                int startIndex = freqBins.FindIndex(x => x > freqStart);
                int lastIndex = freqBins.FindIndex(x => x > freqEnd);
                int length = lastIndex - startIndex;

                logger.ConditionalTrace("> FtacV_GetHarmonicData Harmonic Start");
                // Harmonic 0 keeps the lowest length/2 bins and their mirrored negative-frequency
                // partners at the top of the spectrum. This acts as a low-pass filter whose cutoff
                // is roughly envelopWindow percent of acFrequency.
                if (garteniaFTacV_AnalyseHarmonic.harmonic == 0)
                {     

                    // Bins are doubled, the same scaling used for the harmonic band below.
                    List<Complex> freqPassStart = fft.GetRange(0, length / 2).Select(x => x * 2).ToList();
                    List<Complex> freqPassEnd = fft.GetRange(fft.Count - length / 2, length / 2).Select(x => x * 2).ToList();
                    // Places the low bins at index 0 in an array of fft.Count minus the tail size,
                    // so appending the tail gives back a full-length spectrum.
                    List<Complex> freqPass = ZeroPadForIFFT(freqPassStart.ToArray(), 0, fft.Count - freqPassEnd.Count).ToList();
                    freqPass.AddRange(freqPassEnd);

                    Complex[] ifft = CalculateInverseFft_MathNetNumerics(freqPass.ToArray());
                    double[] dc = GetDCData(ifft.Length, garteniaFTacV_AnalyseHarmonic.eStart, garteniaFTacV_AnalyseHarmonic.vertex1, garteniaFTacV_AnalyseHarmonic.vertex2);

                    // The real part of the inverse gives the filtered current, because both halves
                    // of the spectrum were kept.
                    ProcessInverseFftDataHarmonic0(ifft, dc, unmanagedArray);
                }
                else
                {
                    // Only the positive-frequency band is kept. Its inverse is complex, and
                    // ProcessInverseFftDataHarmonicX takes its magnitude as the harmonic's
                    // envelope.
                    List<Complex> freqPass = fft.GetRange(startIndex, length).Select(x => x * 2).ToList();
                    // Returns the band to its original bin positions inside an all-zero spectrum
                    // of full length, so each frequency keeps its place.
                    Complex[] freqPassPadded = ZeroPadForIFFT(freqPass.ToArray(), startIndex, fft.Count);
                    Complex[] ifft = CalculateInverseFft_MathNetNumerics(freqPassPadded);
                    double[] dc = GetDCData(ifft.Length, garteniaFTacV_AnalyseHarmonic.eStart, garteniaFTacV_AnalyseHarmonic.vertex1, garteniaFTacV_AnalyseHarmonic.vertex2);

                    ProcessInverseFftDataHarmonicX(ifft, dc, unmanagedArray);
                }
                logger.ConditionalTrace("> FtacV_GetHarmonicData Harmonic End");
                // Reports the full length of the caller's array as the filled count.
                cntFill = (uint)unmanagedArray.Count();
                result = true;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in FtacV_GetHarmonicData");
            }
            logger.ConditionalTrace("< FtacV_GetHarmonicData");
            return result;
        }

        /// <summary>
        /// Writes the real part of each inverse sample next to its DC potential. output must hold
        /// at least ifft.Length entries. The length check compares dc with output.
        /// </summary>
        private static void ProcessInverseFftDataHarmonic0(Complex[] ifft, double[] dc, GarteniaFtacV_HarmonicData[] output)
        {
            if (dc.Length != output.Length) throw new ArgumentException("The ifft and dc data do not have the same length");
            for (int i = 0; i < ifft.Count(); i++)
            {
                output[i] = new GarteniaFtacV_HarmonicData()
                {
                    dcVoltage = dc[i],
                    current = ifft[i].Real,
                };
            }
        }

        /// <summary>
        /// Writes the modulus of each complex inverse sample next to its DC potential. The guard
        /// requires ifft and dc to have equal lengths.
        /// </summary>
        private static void ProcessInverseFftDataHarmonicX(Complex[] ifft, double[] dc, GarteniaFtacV_HarmonicData[] output)
        {
            if (ifft.Length != dc.Length) throw new ArgumentException("The ifft and dc data do not have the same length");
            for (int i = 0; i < ifft.Count(); i++)
            {
                output[i] = new GarteniaFtacV_HarmonicData()
                {
                    dcVoltage = dc[i],
                    current = Math.Sqrt(Math.Pow(ifft[i].Real, 2) + Math.Pow(ifft[i].Imaginary, 2)), //magnitude of complex number
                };
            }
        }

        /// <summary>
        /// Estimates the rate as count divided by the last timestamp. For example, 1000 points
        /// ending at 2 s give 0.002 s per point, which is 500 Hz. An empty list throws on the
        /// index.
        /// </summary>
        private static double CalculateSampleRate(List<double> timeData)
        {
            logger.ConditionalTrace("> CalculateSampleRate");
            logger.ConditionalTrace("> CalculateSampleRate Count" + timeData.Count);
            logger.ConditionalTrace("> CalculateSampleRate Time" + timeData[timeData.Count - 1]);
            int count = timeData.Count;
            double time = timeData[timeData.Count-1]/count;
            double samplingRate = 1 / time;
            logger.ConditionalTrace("< CalculateSampleRate");
            return samplingRate;
        }


        /// <summary>
        /// Wraps real samples as complex values with zero imaginary parts, because Fourier.Forward
        /// works on Complex arrays in place.
        /// </summary>
        private static Complex[] ToComplexArray(double[] real)
        {
            Complex[] complex = new Complex[real.Length];
            for (int i = 0; i < real.Length; i++)
                complex[i] = new Complex(real[i], 0); // Fill real, imaginary = 0
            return complex;
        }
        /// <summary>
        /// Fourier.Forward overwrites the array it is given, so the transform is done on the fresh
        /// complex copy.
        /// </summary>
        private static Complex[] CalculateFft_MathNetNumerics(double[] currentData)
        {
            Complex[] currentDataComplex = ToComplexArray(currentData);
            Fourier.Forward(currentDataComplex);
            return currentDataComplex;
        }
        /// <summary>
        /// Transforms the passed array in place and returns that same array, so the caller's
        /// spectrum is overwritten.
        /// </summary>
        private static Complex[] CalculateInverseFft_MathNetNumerics(Complex[] fftData)
        {
            Fourier.Inverse(fftData);
            return fftData;
        }

        /// <summary>
        /// Copies input into a zero array of the given length, starting at startIndex. startIndex +
        /// input.Length must not exceed length, or the copy throws.
        /// </summary>
        private static Complex[] ZeroPadForIFFT(Complex[] input, int startIndex, int length)
        {
            Complex[] output = new Complex[length];
            int j = 0;
            for (int i = startIndex; i < startIndex + input.Length; i++)
            {
                output[i] = input[j];
                j++;
            }
            return output;
        }
        /// <summary>
        /// Builds the bin frequency table. For example, sampleRate 1000 and fftCount 1000 give 1 Hz
        /// per bin and a Nyquist of 500, so nBins is 501 and FrequencyScale is asked for 1002
        /// entries.
        /// </summary>
        private static double[] GetFrequencyData(int sampleRate, int fftCount)
        {
            double frequencyPerBin = (double)sampleRate / fftCount;
            double nyquist = 0.5 * sampleRate;
            int nBins = (int)Math.Floor(nyquist / frequencyPerBin) + 1;

            double[] frequencyBins = Fourier.FrequencyScale(nBins * 2, sampleRate);

            return frequencyBins;
        }

        /// <summary>
        /// Splits count samples between the eStart→vertex1 and vertex1→vertex2 sweeps in proportion
        /// to their potential spans. For example, count 1000, eStart 0, vertex1 0.5 and vertex2
        /// -0.5 give spans 0.5 and 1.0. That yields lengthA = floor(333.3) = 333 and lengthB =
        /// ceil(666.7) = 667, which add up to 1000.
        /// </summary>
        private static double[] GetDCData(int count, double eStart, double vertex1, double vertex2)
        {
            double a = Math.Abs(vertex1 - eStart);
            double b = Math.Abs(vertex2 - vertex1);
            double total = a + b;
            // Flooring the first part and ceiling the second makes the two lengths add up to
            // count, which the length checks in the Process methods depend on.
            int lengthA = (int)Math.Floor(a * count / total);
            int lengthB = (int)Math.Ceiling(b * count / total);

            var listA = CalculateLinearSpace(eStart, vertex1, lengthA);
            var listB = CalculateLinearSpace(vertex1, vertex2, lengthB);
            // vertex1 ends the first sweep and starts the second, so it appears twice in a row.
            listA.AddRange(listB);

            return listA.ToArray();
        }

        /// <summary>
        /// Returns evenly spaced values that include both ends. For example, 0 to 1 over 5 points
        /// steps by 0.25. One point gives only end, and zero or negative gives an empty list.
        /// </summary>
        private static List<double> CalculateLinearSpace(double start, double end, int points)
        {
            List<double> output = new List<double>();
            if (points <= 0)
            {
                return output;
            }
            else if (points == 1)
            {
                output.Add(end);
                return output;
            }
            else
            {
                double step = (end - start) / (points - 1);
                for (int i = 0; i < points; i++)
                {
                    output.Add(start + step * i);
                }
                return output;
            }
        }
        #endregion
        /// <summary>
        /// Fills element 0 of the caller's array with the latest run state, the current task, and
        /// the time, current and potential of one point. The array needs at least one element.
        /// </summary>
        public static bool MeasDataRead(int dbHash, int measId, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] GarteniaMeasData[] unmanagedArray, uint length)
        {
            logger.ConditionalTrace("> MeasDataRead {0}", measId);
            length = 0;
            bool result = false;
            
            try
            {
                int currentTask = 1;
                // currentTask starts at 1 and is passed by reference, so the state lookup can
                // replace it before it is copied out.
                unmanagedArray[0].LastStat = GetLatestStateInternal(dbHash, ref currentTask);
                unmanagedArray[0].currentTask = currentTask;

                // get last point or an array from iviumpoint
                GarteniaPoint[] data = new GarteniaPoint[0];
                int count = 1;
                int offset = 0;
                // count 1 and offset 0 request a single point.
                result = GetDataXYZInternalNew(dbHash, measId, Column.Time, Column.Current, Column.Potential, DataPart.All, count, offset, out data, out _, out _);
                if (result)
                {
                    unmanagedArray[0].Time = data[0].X;
                    unmanagedArray[0].Current = data[0].Y;
                    unmanagedArray[0].Potential = data[0].Z;
                }
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in MeasDataRead");
            }
            logger.ConditionalTrace("< MeasDataRead {0}", result.ToString());
            return result;
        }

        /// <summary>
        /// Counts the OCP rows with the same measurement filter that OcpDataRead uses, so the
        /// result can size that call's array.
        /// </summary>
        public static bool OcpDataCount(int dbHash, uint measId, ref uint querySize)
        {
            logger.ConditionalTrace("> OcpPreDataCount");
            string query = String.Format("SELECT Count(ocp.t) from ocp WHERE ocp.measurement_id = {0}", measId);
            bool result = ExecuteScalar(dbHash, query, ref querySize);
            logger.ConditionalTrace("< OcpDataCount {0} size={1}", result.ToString(), querySize);
            return result;
        }

        /// <summary>
        /// Copies every OCP row of the measurement into the caller's array in reader order. The
        /// array must hold as many rows as OcpDataCount reports, or indexing throws and the call
        /// returns false.
        /// </summary>
        public static bool OcpDataRead(int dbHash, int measId, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] GarteniaOcpData[] unmanagedArray, uint length)
        {
            logger.ConditionalTrace("> OcpDataRead {0}", measId);
            length = 0;
            bool result = false;
            SQLiteConnection conn;

            try
            {
                conn = GetConnection(dbHash);
                if (conn != null)
                {
                    string query = String.Format("SELECT ocp.measurement_id, ocp.t, ocp.e FROM ocp WHERE ocp.measurement_id = {0}", measId);
                    using (SQLiteCommand c = new SQLiteCommand(query, conn))
                    using (SQLiteDataReader r = c.ExecuteReader())
                        while (r.Read())
                        {
                            unmanagedArray[length].PartId = r.GetInt32(0);
                            unmanagedArray[length].T = r.GetDouble(1);
                            unmanagedArray[length].E = r.GetDouble(2);
                            length++;
                        }
                    result = true;
                }
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in OcpDataRead");
            }
            logger.ConditionalTrace("< OcpDataRead {0}", result.ToString());
            return result;
        }

        /// <summary>
        /// Turns a one-based page number into the first and last point ids of that page within the
        /// measurement. The inner LIMIT skips RowsPerPage × (PageNo − 1) points, and the outer
        /// LIMIT keeps the next RowsPerPage. For example, 100 rows per page and page 3 skip 200
        /// points and cover the 201st to 300th, in point_id order.
        /// </summary>
        static void GetStartEndRowsForPage(SQLiteConnection conn, int measurementId, uint PageNo, uint RowsPerPage, out int start, out int end)
        {
            start = 0;
            end = 0;

            string sql = String.Format(@"SELECT min(point_id), max(point_id) 
                                From (select * from point p
                                LEFT JOIN measurementpart mp on p.measurementpart_id = mp.measurementpart_id
                                WHERE mp.measurement_id = {0}
                                and p.point_id not in (SELECT p.point_id
				                                From point p
				                                LEFT JOIN measurementpart mp on p.measurementpart_id = mp.measurementpart_id
				                                WHERE mp.measurement_id = {1} ORDER BY p.point_id
				                                Limit {2})
                                ORDER BY p.point_id
                                Limit {3})", measurementId, measurementId, RowsPerPage * (PageNo - 1), RowsPerPage);
            using (SQLiteCommand c = new SQLiteCommand(sql, conn))
            using (SQLiteDataReader r = c.ExecuteReader())
                if (r.Read())
                {
                    start = r.GetInt32(0);
                    end = r.GetInt32(1);
                }
        }

        /// <summary>
        /// Swaps reversed page numbers, takes the first id from StartPage and the last id from
        /// EndPage, then reads that id range.
        /// </summary>
        public static bool GetPointPagedData(int dBHash, int measurementId, uint StartPage, uint EndPage, uint RowsPerPage, [In, Out, MarshalAs(UnmanagedType.LPArray)] PointPagedData[] data, ref int count)
        {
            logger.ConditionalTrace("> GetPointPagedData StartPage={0}, EndPage={1}, RowsPerPage={2}", StartPage, EndPage, RowsPerPage);
            bool result = false;
            try
            {
                SQLiteConnection conn = GetConnection(dBHash);
                if (conn != null)
                {
                    int start, end;
                    if (StartPage > EndPage)
                    {
                        uint temp = StartPage;
                        StartPage = EndPage;
                        EndPage = temp;
                    }
                    GetStartEndRowsForPage(conn, measurementId, StartPage, RowsPerPage, out start, out end);
                    if (StartPage != EndPage)
                    {
                        GetStartEndRowsForPage(conn, measurementId, EndPage, RowsPerPage, out _, out end);
                    }
                    // The capacity passed on is RowsPerPage, so at most one page of rows is
                    // written, however many pages the range spans.
                    count = (int)RowsPerPage;
                    result = GetPointUnpagedData(dBHash, measurementId, start, end, data, ref count);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in GetPointMetadata");
            }
            logger.ConditionalTrace("< GetPointMetadata {0}", result.ToString());
            return result;
        }

        /// <summary>
        /// Reads points with ids between StartPoint and EndPoint, in either order, into data. On
        /// entry count is the capacity. On return it is the number of rows written, and success
        /// means at least one row was read.
        /// </summary>
        public static bool GetPointUnpagedData(int dBHash, int measurementId, int StartPoint, int EndPoint, [In, Out, MarshalAs(UnmanagedType.LPArray)] PointPagedData[] data, ref int count)
        {
            bool result = false;
            DataMeaningType dataMeaning = GetDataMeaning(dBHash, measurementId);
            // The potential and current column expressions depend on the measurement's data
            // meaning. They are written for alias p., so they are renamed to the pf alias used in
            // the query below.
            string ename = GetE(dataMeaning).Replace("p.", "pf.");
            string iname = GetI(dataMeaning).Replace("p.", "pf.");

            bool offset = false;
            int maxCount = count;
            count = 0;

            try
            {
                SQLiteConnection conn = GetConnection(dBHash);
                if (conn != null)
                {
                    int start, end;
                    if (StartPoint > EndPoint)
                    {
                        end = StartPoint;
                        StartPoint = EndPoint;
                        EndPoint = end;
                    }
                    // A page of size 1 at page 1 yields the measurement's first point id.
                    GetStartEndRowsForPage(conn, measurementId, 1, 1, out start, out _);
                    if (StartPoint == start)
                    {
                        offset = false;
                        // When the range starts at the measurement's first point, the lower bound
                        // is lowered by one id.
                        StartPoint -= 1;
                    }

                    // rel_time is the time gap to the previous point of the same measurement in
                    // the result set. LAG defaults to 0, so the first row's rel_time equals its
                    // own t. IFNULL sets the FRA columns to 0 for points with no pointfra row.
                    string query = String.Format(@"SELECT
                                    pf.point_id,
                                    mp.measurement_id,
                                    mp.cycle,
                                    mp.level,
                                    pf.cr,
                                    pf.flags,
                                    pf.bcr,
                                    pf.eovl,
                                    pf.iovl,
                                    pf.t,
                                    pf.t - LAG(pf.t,1,0) OVER (partition by mp.measurement_id Order by pf.point_id ASC) rel_time,
                                    {0},
                                    {1},
									IFNULL(fra.f,0) [f],
									IFNULL(fra.z1,0) [z1],
									IFNULL(fra.z2,0) [z2]
                                    FROM point_expanded_status pf
                                    LEFT JOIN measurementpart mp ON pf.measurementpart_id = mp.measurementpart_id
                                    LEFT JOIN pointfra fra ON pf.point_id = fra.point_id
                                    WHERE pf.point_id >= {2} and pf.point_id <= {3}", ename, iname, StartPoint, EndPoint);

                    // The boost type is read from the method table, defaults to 0, and selects
                    // which text GetCurrentRangeText returns.
                    object q = RunQuery(conn, "SELECT v FROM method WHERE k='_BoostType'");
                    int b = 0;
                    if (q != null)
                        b = Convert.ToInt32(q);

                    using (SQLiteCommand c = new SQLiteCommand(query, conn))
                    using (SQLiteDataReader r = c.ExecuteReader())
                    {
                        if (offset)
                        {
                            r.Read();//Discard first Point as it belongs to previous Page or Slice
                        }
                        // The column reads depend on the SELECT order. index advances through
                        // them, so adding or moving a column means changing both places.
                        while (r.Read() && count < maxCount)
                        {
                            int index = 0;
                            PointPagedData p = new PointPagedData();
                            p.PointID = (uint)r.GetInt32(index++);
                            p.MeasId = (uint)r.GetInt32(index++);
                            p.Cycle = (uint)r.GetInt32(index++);
                            p.Task = (uint)r.GetInt32(index++);
                            int range = r.GetInt32(index++);
                            p.Flags = r.GetDouble(index++);
                            int retries = r.GetInt32(index++);
                            p.EOvl = r.GetInt32(index++);
                            p.IOvl = r.GetInt32(index++);
                            p.Time = r.GetDouble(index++);
                            p.RelativeTime = r.GetDouble(index++);
                            p.Potential = r.GetDouble(index++);
                            p.Current = r.GetDouble(index++);
                            p.Frequency = r.GetDouble(index++);
                            p.Z1 = r.GetDouble(index++);
                            p.Z2 = r.GetDouble(index++);
                            // Only the bits above the low four of the bcr column are reported as
                            // the retry count.
                            p.retries = retries >> 4;
                            p.CurrentRange = GetCurrentRangeText((uint)range, b);
                            p.StatusString = GetStatusString((int)p.Flags);
                            data[count] = p;
                            count++;
                        }
                        result = count > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in GetPointMetadata");
            }
            return result;
        }

        /// <summary>
        /// Counts pretreatment rows for the measurement with the same filter as PreDataRead, for
        /// sizing its array.
        /// </summary>
        public static bool PreDataCount(int dbHash, uint measId, ref uint querySize)
        {
            logger.ConditionalTrace("> PreDataCount");
            string query = String.Format("SELECT Count(pretreatment.t) from pretreatment WHERE pretreatment.measurement_id = {0}", measId);
            bool result = ExecuteScalar(dbHash, query, ref querySize);
            logger.ConditionalTrace("< PreDataCount {0} size={1}", result.ToString(), querySize);
            return result;
        }

        /// <summary>
        /// Copies all pretreatment rows of the measurement into the caller's array. The array must
        /// be sized from PreDataCount, or indexing throws and the call returns false.
        /// </summary>
        public static bool PreDataRead(int dbHash, int measId, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] GarteniaPreData[] unmanagedArray, uint length)
        {
            logger.ConditionalTrace("> PreDataRead {0}", measId);
            length = 0;
            bool result = false;
            SQLiteConnection conn;

            try
            {
                conn = GetConnection(dbHash);
                if (conn != null)
                {
                    int databaseVersion = GetDatabaseVersion(conn);
                    string query = "";
                    if (databaseVersion >= 8) //Step Pretreatment
                    {
                        query = String.Format("SELECT pretreatment.t, pretreatment.y, pretreatment.z, pretreatment.measurementpart_id FROM pretreatment WHERE pretreatment.measurement_id = {0}", measId);
                    }
                    else //Linear Pretreatment 
                    {
                        // Here the fourth column is the constant 1, so every row reports part 1.
                        query = String.Format("SELECT pretreatment.t, pretreatment.y, pretreatment.z, 1 FROM pretreatment WHERE pretreatment.measurement_id = {0}", measId);
                    }
                    using (SQLiteCommand c = new SQLiteCommand(query, conn))
                    using (SQLiteDataReader r = c.ExecuteReader())
                        while (r.Read())
                        {
                            unmanagedArray[length].T = r.GetDouble(0);
                            unmanagedArray[length].Y = r.GetDouble(1);
                            unmanagedArray[length].Z = r.GetDouble(2);
                            unmanagedArray[length].MeasPart = r.GetInt32(3);
                            logger.ConditionalTrace("< PreDataRead {0}", unmanagedArray[length].T);
                            logger.ConditionalTrace("< PreDataRead {0}", unmanagedArray[length].Y);
                            logger.ConditionalTrace("< PreDataRead {0}", unmanagedArray[length].Z);
                            length++;
                        }
                    result = true;
                }
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in PreDataRead");
            }
            logger.ConditionalTrace("< PreDataRead {0}", result.ToString());
            return result;
        }

        /// <summary>
        /// Returns the executing assembly's name and version as "Name version x.y.z.w".
        /// </summary>
        public static string Version()
        {
            logger.ConditionalTrace("> Version");
            string version = String.Format("{0} version {1}", Assembly.GetExecutingAssembly().GetName().Name, Assembly.GetExecutingAssembly().GetName().Version.ToString());
            logger.ConditionalTrace("< Version {0}", version);
            return version;
        }

        public static int TestInteger()
        {
            logger.ConditionalTrace("> TestInteger");
            logger.ConditionalTrace("< TestInteger");
            return 1;
        }

        /// <summary>
        /// Appends " test" to the caller's BSTR string and returns it through the ref parameter.
        /// </summary>
        public static void TestString([MarshalAs(UnmanagedType.BStr)] ref string test)
        {
            logger.ConditionalTrace("> TestString {0}", test);
            test += " test";
            logger.ConditionalTrace("< TestString {0}", test);
        }

        /// <summary>
        /// Reports database-wide highest point id, user cycle and measurement part id, not
        /// per-measurement values. &amp;= runs every query, and the result is true only if all
        /// three succeed.
        /// </summary>
        public static bool GetNumberOf(int DbHash, ref uint points, ref uint usercycles, ref uint parts)
        {
            logger.ConditionalTrace("> GetNumberOf");
            bool result;
            result = ExecuteScalar(DbHash, "SELECT MAX(point_id) FROM point AS Np;", ref points);
            result &= ExecuteScalar(DbHash, "SELECT MAX(usercycle) FROM measurementpart AS Nc;", ref usercycles);
            result &= ExecuteScalar(DbHash, "SELECT MAX(measurementpart_id) FROM measurementpart AS Mp;", ref parts);
            logger.ConditionalTrace("< GetNumberOf {0} np={1} nuc={2} mp={3}", result.ToString(), points, usercycles, parts);
            return result;
        }

        /// <summary>
        /// Same as GetNumberOf, plus the highest cycle and the cycle count from the method
        /// settings. All five lookups always run, and every one must succeed.
        /// </summary>
        public static bool GetNumberOfAllInfo(int DbHash, ref uint points, ref uint cycles, ref uint usercycles, ref uint totalCycles, ref uint parts)
        {
            logger.ConditionalTrace("> GetNumberOfAllInfo");
            bool result;
            result = ExecuteScalar(DbHash, "SELECT MAX(point_id) FROM point AS Np;", ref points);
            result &= ExecuteScalar(DbHash, "SELECT MAX(usercycle) FROM measurementpart AS Nc;", ref usercycles);
            result &= ExecuteScalar(DbHash, "SELECT MAX(cycle) FROM measurementpart AS Nc;", ref cycles);
            result &= ExecuteScalar(DbHash, "SELECT MAX(measurementpart_id) FROM measurementpart AS Mp;", ref parts);
            result &= GetNumberOfMethodCyclesInternal(DbHash,ref totalCycles);
            logger.ConditionalTrace("< GetNumberOf {0} np={1} nuc={2} nc={3} mp={4}", result.ToString(), points, usercycles, cycles, parts);
            return result;
        }

        /// <summary>
        /// Highest usercycle among the parts of one measurement.
        /// </summary>
        public static bool GetNumberOfUserCycles(int DbHash, int measuremenId, ref uint cycles)
        {
            logger.ConditionalTrace("> GetNumberOfUserCycles {0}", measuremenId);
            string query = String.Format("SELECT MAX(usercycle) FROM measurementpart WHERE measurement_id={0}", measuremenId);
            bool result = ExecuteScalar(DbHash, query, ref cycles);
            logger.ConditionalTrace("< GetNumberOfUserCycles {0} cycles={1}", result.ToString(), cycles);
            return result;
        }

        public static bool GetCyclesInMeasurement(int DbHash, int measuremenId, ref uint cycles)
        {
            return true;
        }

        /// <summary>
        /// Passes true as the last argument of GetNumberOfTotalCyclesInternal.
        /// </summary>
        public static bool GetNumberOfTotalCycles(int DbHash, int measuremenId, ref uint cycles)
        {
            return GetNumberOfTotalCyclesInternal(DbHash, measuremenId,ref cycles,true);
        }

        /// <summary>
        /// Reads the Tasks entry of the method table. count starts at 0.
        /// </summary>
        private static int GetNumberOfTasks(int DbHash)
        {
            uint count = 0;
            ExecuteScalar(DbHash, "SELECT v FROM method WHERE k='Tasks'", ref count);
            return (int)count;
        }

        /// <summary>
        /// Counts charge/discharge pairs in the method's task labels. For example, labels CH1:,
        /// Rest, DCH1:, CH2:, DCH2: give 2. A DCH label with no CH before it is not counted, and
        /// two CH labels in a row still count once. measurementId is only logged.
        /// </summary>
        public static bool GetUserCyclesPerCycle(int DbHash, int measurementId, ref uint UserCyclesPerCycle)
        {
            logger.ConditionalTrace("> GetUserCyclesPerCycle {0}", measurementId);
            bool startcount = false;
            int count = 0;
            try
            {
                SQLiteConnection conn = GetConnection(DbHash);

                int tasksCount = GetNumberOfTasks(DbHash);
                if (tasksCount > 0)
                {
                    // Task labels are numbered from 1 to tasksCount, so the loop is one-based.
                    for (int i = 1; i <= tasksCount; i++)
                    {
                        object Data = RunQuery(conn, string.Format("SELECT v FROM method WHERE k='Tasks.Label[{0}]'", i));
                        if (Data != null)
                        {
                            if ((string)Data == "CH1:" || (string)Data == "CH2:")
                            {
                                startcount = true;
                            }
                            if (startcount && ((string)Data == "DCH1:" || (string)Data == "DCH2:"))
                            {
                                startcount = false;
                                count++;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in GetUserCyclesPerCycle");
                // On an exception UserCyclesPerCycle is left unchanged.
                return false;
            }
            UserCyclesPerCycle = (uint)count;
            logger.ConditionalTrace("> GetUserCyclesPerCycle {0}", UserCyclesPerCycle);
            return true;
        }
    }
}

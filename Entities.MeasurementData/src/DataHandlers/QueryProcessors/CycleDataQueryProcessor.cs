/*
 * Computes per-cycle charge and discharge results from the raw measurement columns. It caches them
 * in the cycledata table of the measurement's calculation database, then loads them back into the
 * data container. RetrieveData first calls CreateCycleDataTable, which works only on charge cycles
 * beyond the rows already stored. For each cycle it takes differences and sums of the Q, potential
 * and Energy columns over the charging and discharging points, and writes one row per cycle that
 * has both sides in a single transaction. Before that write, FillBatteryDataTable stores the
 * cell's mass, density, area and rate once per measurement. RetrieveData then reads every stored
 * row and adds each quantity as its own column.
 */
namespace Entities.MeasurementData.DataHandlers.QueryProcessors
{
    using System;
    using System.Collections.Generic;
    using System.Data.SQLite;
    using System.Globalization;
    using System.Linq;
    using System.Threading;
    using Entities.MeasurementData.DataContainerObjects;
    using Entities.MeasurementData.Enums;
    using Entities.MeasurementData.MeasurementObjects;
    using Entities.UtilityClasses;
    using NLog;

    /// <summary>
    /// CycleDataQueryProcessor.
    /// </summary>
    internal class CycleDataQueryProcessor : IQueryProcessor
    {
        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Retrieves the data.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="measurement">The measurement.</param>
        /// <param name="token">The token.</param>
        /// <returns>Retrieved data.</returns>
        public bool RetrieveData(DataRequest request, Measurement measurement, CancellationToken token = default)
        {
            // Just calculate the cycle data here (if not already done)
            CreateCycleDataTable(measurement);

            // Read the calculated cycle data
            string query = $"SELECT usercycle, Uc, Ud, Cd, Qc, Qd, Ec FROM cycledata WHERE measurement_id = {measurement.MeasurementInfo.MeasurementID}";

            // Each dictionary maps a mapped measurement point ID to a one-element list, the shape
            // AddData takes. energyCharge gets Uc, energyDischarge gets Ud, cycleCapacitance gets
            // Cd, capacityCharge gets Qc, capacityDischarge gets Qd and deltaPotentialCharge gets
            // Ec.
            var energyCharge = new Dictionary<int, List<double>>();
            var energyDischarge = new Dictionary<int, List<double>>();
            var cycleCapacitance = new Dictionary<int, List<double>>();
            var capacityCharge = new Dictionary<int, List<double>>();
            var capacityDischarge = new Dictionary<int, List<double>>();
            var deltaPotentialCharge = new Dictionary<int, List<double>>();

            // The same map is passed to every AddData call, so all six columns keep the link from
            // each new point to the usercycle value it was read from.
            var mipIDs = new Dictionary<int, int>(); // new measurement point id : old measurement point id

            // This is the last ID in the Uc column before this read, or 0 when the column is
            // empty. lastPoint starts equal to it, so reading no rows leaves the two equal.
            int retrievingLastDataPoint = measurement.DataContainer.GetDataIDs(new ColumnInfo(ColumnID.Uc, 0)).LastOrDefault();
            int lastPoint = retrievingLastDataPoint;

            measurement.CalcDatabaseConnection.RunQueryReader(query, reader =>
            {
                while (reader.Read())
                {
                    // usercycle is translated through the lookup table, and FirstOrDefault gives 0
                    // when nothing maps. Two rows that map to the same ID make Dictionary.Add
                    // throw.
                    int calculatedMeasurementPointID = Utility.ConvertObjectToInt(reader.GetValue(0));
                    int measurementPointID = measurement.DataContainer.MeasurementPointIDLookUpTable.GetIDs(new List<int> { calculatedMeasurementPointID }).FirstOrDefault();
                    energyCharge.Add(measurementPointID, [Utility.ConvertObjectToDouble(reader.GetValue(1))]);
                    energyDischarge.Add(measurementPointID, [Utility.ConvertObjectToDouble(reader.GetValue(2))]);
                    cycleCapacitance.Add(measurementPointID, [Utility.ConvertObjectToDouble(reader.GetValue(3))]);
                    capacityCharge.Add(measurementPointID, [Utility.ConvertObjectToDouble(reader.GetValue(4))]);
                    capacityDischarge.Add(measurementPointID, [Utility.ConvertObjectToDouble(reader.GetValue(5))]);
                    deltaPotentialCharge.Add(measurementPointID, [Utility.ConvertObjectToDouble(reader.GetValue(6))]);
                    mipIDs.Add(measurementPointID, calculatedMeasurementPointID);
                    lastPoint = calculatedMeasurementPointID;

                    // Cancellation is checked after the row is stored, so a cancelled read still
                    // passes the rows gathered so far to the AddData calls below.
                    if (token.IsCancellationRequested)
                    {
                        return;
                    }
                }
            });

            bool isFirstRequest = false;
            // The result is true whenever the last usercycle read differs from the last Uc ID held
            // before. For example, a previous last of 0 with rows 1 to 4 read gives 4 != 0, so
            // true. If no rows are read, the result is false.
            if (retrievingLastDataPoint != lastPoint)
            {
                isFirstRequest = true;
            }

            // All six columns are added with the same mipIDs map, so they stay aligned point for
            // point.
            measurement.DataContainer.AddData(new ColumnInfo(ColumnID.Uc, 0), energyCharge, mipIDs, true, false);
            measurement.DataContainer.AddData(new ColumnInfo(ColumnID.Ud, 0), energyDischarge, mipIDs, true, false);
            measurement.DataContainer.AddData(new ColumnInfo(ColumnID.Cd, 0), cycleCapacitance, mipIDs, true, false);
            measurement.DataContainer.AddData(new ColumnInfo(ColumnID.Qc, 0), capacityCharge, mipIDs, true, false);
            measurement.DataContainer.AddData(new ColumnInfo(ColumnID.Qd, 0), capacityDischarge, mipIDs, true, false);
            measurement.DataContainer.AddData(new ColumnInfo(ColumnID.Ec, 0), deltaPotentialCharge, mipIDs, true, false);

            return isFirstRequest;
        }

        /// <summary>
        /// Creates the cycle data table.
        /// </summary>
        /// <param name="measurement">The measurement.</param>
        private static void CreateCycleDataTable(Measurement measurement)
        {
            // This runs on every request, before any counting or inserting. Measurements that lack
            // either charge or discharge tasks return right after it.
            measurement.CalcDatabaseConnection.CreateCycleDataTable();

            var chargeValues = new Dictionary<int, double>();
            var chargePowerValues = new Dictionary<int, double>();
            var energyChargeValues = new Dictionary<int, double>();
            var mipIDs = new Dictionary<int, int>(); // measurementpoint id : last measurement point id
            // numberOfCycles limits which cycles without any points still get zero-filled entries
            // in the two loops below.
            int numberOfCycles = measurement.GetNumberOfCycles();
            var dischargeTasks = measurement.DischargeTasks;
            var chargeTasks = measurement.ChargeTasks;
            if (dischargeTasks.Count == 0 || chargeTasks.Count == 0)
            {
                return;
            }

            // The three passes below all walk this same list, so the per-cycle dictionaries line
            // up by cycle number.
            List<int> chargeCycles = measurement.DataContainer.MeasurementPointIDLookUpTable.ChargeCycles();
            if (measurement.GetMeasurementEndTime() == null && chargeCycles.Count > 0)
            {
                // when the measurement is done, we will need start a new backward-analyser run on the database
                // otherwise we would have included the last cycle with a disharge task missing
                chargeCycles.RemoveAt(chargeCycles.Count - 1);
            }

            // The work is incremental, because each cycle number is compared with the count of
            // stored rows. With 3 rows stored and charge cycles 1 to 5, only cycles 4 and 5 are
            // computed and inserted.
            int cycleCount = measurement.CalcDatabaseConnection.GetNumberOfChargeCyclesInCycleDataTable(measurement.MeasurementInfo.MeasurementID);
            var chargingTasks = measurement.ChargingTasks;
            foreach (int mipID in chargeCycles)
            {
                if (mipID <= cycleCount)
                {
                    continue;
                }

                // These are the IDs of this cycle's points that belong to charging tasks.
                var ids = measurement.DataContainer.MeasurementPointIDLookUpTable.GetIDs([mipID], chargingTasks);
                if (ids.Count == 0)
                {
                    // A cycle with no charging points gets zeros only if it lies within
                    // numberOfCycles. Otherwise it gets no entry, and the insert loop skips it.
                    if (mipID <= numberOfCycles)
                    {
                        chargeValues.Add(mipID, 0);
                        chargePowerValues.Add(mipID, 0.0);
                        energyChargeValues.Add(mipID, 0.0);
                    }

                    continue;
                }

                int dischargeId = measurement.DataContainer.GetLastMeasurementPointID(new ColumnInfo(ColumnID.T, 0), ids.Last());
                // q0 is the first value at the first point and q1 is the last value at the last
                // point. Their difference is the net rise of Q over charging; for example, 0.2 to
                // 1.4 gives 1.2.
                double q0 = measurement.DataContainer.GetData(new ColumnInfo(ColumnID.Q, 0), [ids.First()])[0];
                double q1 = measurement.DataContainer.GetData(new ColumnInfo(ColumnID.Q, 0), [ids.Last()]).Last();
                double charge = q1 - q0;
                chargeValues.Add(mipID, charge);

                // The same first/last pattern on the column chosen by GetPotentialColumn gives the
                // potential difference u1 - u0 across charging. It is stored as Ec.
                double u0 = measurement.DataContainer.GetData(new ColumnInfo(measurement.MeasurementInfo.GetPotentialColumn(), 0), [ids.First()])[0];
                double u1 = measurement.DataContainer.GetData(new ColumnInfo(measurement.MeasurementInfo.GetPotentialColumn(), 0), [ids.Last()]).Last();
                double power = u1 - u0;
                chargePowerValues.Add(mipID, power);

                // Charge energy is the plain sum of the Energy column over all charging points of
                // the cycle.
                double energyCharge = measurement.DataContainer.GetData(new ColumnInfo(ColumnID.Energy, 0), ids).Sum();
                energyChargeValues.Add(mipID, energyCharge);
                mipIDs.Add(mipID, dischargeId);
            }

            var dischargeValues = new Dictionary<int, double>();
            var dischargePowerValues = new Dictionary<int, double>();
            var energyDischargeValues = new Dictionary<int, double>();
            var dischargingTasks = measurement.DischargingTasks;
            foreach (int mipID in chargeCycles)
            {
                if (mipID <= cycleCount)
                {
                    continue;
                }

                // The discharge pass mirrors the charge pass on discharging-task points, with the
                // same skip and zero-fill rules.
                var ids = measurement.DataContainer.MeasurementPointIDLookUpTable.GetIDs([mipID], dischargingTasks);
                if (ids.Count == 0)
                {
                    if (mipID <= numberOfCycles)
                    {
                        dischargeValues.Add(mipID, 0);
                        dischargePowerValues.Add(mipID, 0.0);
                        energyDischargeValues.Add(mipID, 0.0);
                    }

                    continue;
                }

                double q0 = measurement.DataContainer.GetData(new ColumnInfo(ColumnID.Q, 0), [ids.First()])[0];
                double q1 = measurement.DataContainer.GetData(new ColumnInfo(ColumnID.Q, 0), [ids.Last()]).Last();
                // The signs are reversed so that a falling Q and a falling potential give positive
                // values. For example, Q going from 1.4 to 0.3 gives 1.1.
                double charge = q0 - q1;
                dischargeValues.Add(mipID, charge);

                double u0 = measurement.DataContainer.GetData(new ColumnInfo(measurement.MeasurementInfo.GetPotentialColumn(), 0), [ids.First()])[0];
                double u1 = measurement.DataContainer.GetData(new ColumnInfo(measurement.MeasurementInfo.GetPotentialColumn(), 0), [ids.Last()]).Last();
                double power = u0 - u1;
                dischargePowerValues.Add(mipID, power);

                double energy = measurement.DataContainer.GetData(new ColumnInfo(ColumnID.Energy, 0), ids).Sum();
                energyDischargeValues.Add(mipID, energy);
            }

            var cycleCapacitance = new Dictionary<int, double>();
            // Each cycle that has both a discharge and a charge entry gets the sum of its discharge
            // and charge energy. The charge entry is looked up by the same key, and the sum is
            // written to the U column.
            foreach (var kvp in energyDischargeValues)
            {
                if (energyChargeValues.TryGetValue(kvp.Key, out double chargeEnergy))
                {
                    cycleCapacitance.Add(kvp.Key, kvp.Value + chargeEnergy);
                }
            }

            // Battery parameters are written through their own command before the transaction
            // begins, so a rollback below does not undo them.
            FillBatteryDataTable(measurement);

            using SQLiteTransaction transaction = measurement.CalcDatabaseConnection.BeginTransaction();
            // All inserts of this call share one transaction. Any exception rolls back every row
            // of the call and is logged, not rethrown, so RetrieveData still reads what was stored
            // earlier.
            try
            {
                foreach (var dischargeTaskAndCycleIndex in chargeCycles)
                {
                    // A row is written only for new cycles that have both a charge and a discharge
                    // energy entry.
                    if (dischargeTaskAndCycleIndex <= cycleCount
                        || !energyChargeValues.ContainsKey(dischargeTaskAndCycleIndex)
                        || !energyDischargeValues.ContainsKey(dischargeTaskAndCycleIndex))
                    {
                        continue;
                    }

                    using SQLiteCommand command = measurement.CalcDatabaseConnection.CreateSQLiteCommand("INSERT OR REPLACE INTO cycledata (measurement_id,usercycle,Uc,Ud,Qc,Qd,U,Cc,Cd,Ec,Ed) VALUES (@mi,@us,@uc,@ud,@qc,@qd,@u,@Cc,@Cd,@Ec,@Ed)");
                    // INSERT OR REPLACE overwrites a row that conflicts on a unique key instead of
                    // failing.
                    command.Parameters.Add("@mi", System.Data.DbType.Int32).Value = measurement.MeasurementInfo.MeasurementID;
                    command.Parameters.Add("@us", System.Data.DbType.Int32).Value = dischargeTaskAndCycleIndex;
                    command.Parameters.Add("@uc", System.Data.DbType.Double).Value = energyChargeValues[dischargeTaskAndCycleIndex];
                    command.Parameters.Add("@ud", System.Data.DbType.Double).Value = energyDischargeValues[dischargeTaskAndCycleIndex];
                    command.Parameters.Add("@qc", System.Data.DbType.Double).Value = chargeValues[dischargeTaskAndCycleIndex];
                    command.Parameters.Add("@qd", System.Data.DbType.Double).Value = dischargeValues[dischargeTaskAndCycleIndex];
                    command.Parameters.Add("@u", System.Data.DbType.Double).Value = cycleCapacitance[dischargeTaskAndCycleIndex];

                    // Cc follows C = 2E / dU² from the charge energy and potential swing; for
                    // example, E 0.5 over a 1.0 swing gives 1.0. A zero swing stores 0 instead of
                    // dividing by zero.
                    if (chargePowerValues[dischargeTaskAndCycleIndex] != 0)
                    {
                        command.Parameters.Add("@Cc", System.Data.DbType.Double).Value = (2 * energyChargeValues[dischargeTaskAndCycleIndex]) / (chargePowerValues[dischargeTaskAndCycleIndex] * chargePowerValues[dischargeTaskAndCycleIndex]);
                    }
                    else
                    {
                        command.Parameters.Add("@Cc", System.Data.DbType.Double).Value = 0;
                    }

                    // The discharge side follows the same rule, using the discharge energy and the
                    // potential drop.
                    if (dischargePowerValues[dischargeTaskAndCycleIndex] != 0)
                    {
                        command.Parameters.Add("@Cd", System.Data.DbType.Double).Value = (2 * energyDischargeValues[dischargeTaskAndCycleIndex]) / (dischargePowerValues[dischargeTaskAndCycleIndex] * dischargePowerValues[dischargeTaskAndCycleIndex]);
                    }
                    else
                    {
                        command.Parameters.Add("@Cd", System.Data.DbType.Double).Value = 0;
                    }

                    command.Parameters.Add("@Ec", System.Data.DbType.Double).Value = chargePowerValues[dischargeTaskAndCycleIndex];
                    command.Parameters.Add("@Ed", System.Data.DbType.Double).Value = dischargePowerValues[dischargeTaskAndCycleIndex];
                    _ = command.ExecuteNonQuery();
                    command.Parameters.Clear();
                }

                transaction.Commit();
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                _logger.Error(ex, "Exception in FillCycleDataTable");
            }
        }

        /// <summary>
        /// Fills the battery data table.
        /// </summary>
        /// <param name="measurement">The measurement.</param>
        /// <param name="reset">if set to <c>true</c>, reset values.</param>
        /// <returns>True, if table data was created.</returns>
        private static bool FillBatteryDataTable(Measurement measurement, bool reset = false)
        {
            // The result is true only when the write changes exactly one row. An existing row, an
            // ignored insert or any exception leaves it false.
            bool success = false;

            try
            {
                bool exists = false;
                // Without reset, an existing batterydata row for this measurement means nothing is
                // recomputed or written.
                if (!reset)
                {
                    int checkRowsCountBattery = 0;
                    string query = $"SELECT count(*) FROM batterydata WHERE measurement_id={measurement.MeasurementInfo.MeasurementID}";
                    object resultRunQuery = measurement.CalcDatabaseConnection.RunQuery(query);

                    if (resultRunQuery != null && resultRunQuery != DBNull.Value)
                    {
                        checkRowsCountBattery = Convert.ToInt32(resultRunQuery, CultureInfo.InvariantCulture);
                    }

                    if (checkRowsCountBattery > 0)
                    {
                        exists = true;
                    }
                }

                if (exists == false)
                {
                    // These values stay 0 when the method has no BCcontrol entry, and then the
                    // zeros are stored.
                    double activeMass = 0;
                    double density = 0;
                    double area = 0;
                    double crate = 0;

                    bool checkBCControl = false;
                    int checkRowsCount = 0;
                    // This count goes through measurement.RunQuery on the method table, not
                    // through the calculation database connection used for batterydata.
                    string queryBCControl = "SELECT count(*) FROM method WHERE k='BCcontrol' AND measurement_id=" + measurement.MeasurementInfo.MeasurementID;
                    object resultRunQueryBCControl = measurement.RunQuery(queryBCControl);

                    if (resultRunQueryBCControl != null && resultRunQueryBCControl != DBNull.Value)
                    {
                        checkRowsCount = Convert.ToInt32(resultRunQueryBCControl, CultureInfo.InvariantCulture);
                    }

                    if (checkRowsCount > 0)
                    {
                        checkBCControl = true;
                    }

                    if (checkBCControl)
                    {
                        string ActiveMassUnitIndex = GetMethodParam(measurement, "BCcontrol.ActiveMassUnit").ToString();

                        activeMass = Convert.ToDouble(GetMethodParam(measurement, "BCcontrol.ActiveMass"));

                        // Mass: unit index "2" divides by 1000 and "0" multiplies by 1000. Any
                        // other index keeps the value as entered; for example, 5 with index "2"
                        // becomes 0.005.
                        switch (ActiveMassUnitIndex)
                        {
                            case "2":
                                activeMass /= 1E3;
                                break;
                            case "0":
                                activeMass *= 1E3;
                                break;
                            default:
                                break;
                        }

                        // Mass and density are set on both the measurement and its data container.
                        // Area and rate are only written to the table.
                        measurement.Mass = measurement.DataContainer.Mass = activeMass;

                        string DensityUnitIndex = GetMethodParam(measurement, "BCcontrol.DensityUnit").ToString();
                        density = Convert.ToDouble(GetMethodParam(measurement, "BCcontrol.Density"));

                        // Density: index "2" divides by 1000 and "0" multiplies by 1E6. Any other
                        // index keeps the value.
                        switch (DensityUnitIndex)
                        {
                            case "2":
                                density /= 1E3;
                                break;
                            case "0":
                                density *= 1E6;
                                break;
                            default:
                                break;
                        }

                        measurement.Density = measurement.DataContainer.Density = density;

                        string AreaUnitIndex = GetMethodParam(measurement, "BCcontrol.AreaUnit").ToString();
                        area = Convert.ToDouble(GetMethodParam(measurement, "BCcontrol.Area"));

                        // Area: index "2" divides by 100 and "0" multiplies by 10000. For example,
                        // 3 with index "0" becomes 30000.
                        switch (AreaUnitIndex)
                        {
                            case "2":
                                area /= 100;
                                break;
                            case "0":
                                area *= 10000;
                                break;
                            default:
                                break;
                        }

                        string CrateUnitIndex = GetMethodParam(measurement, "BCcontrol.CrateUnit").ToString();
                        crate = Convert.ToDouble(GetMethodParam(measurement, "BCcontrol.Crate"));

                        // Rate: "1" and unlisted indexes keep the value, "3" and "0" divide by
                        // 3600, and "2" divides by 1000. For example, 7200 with index "0" becomes
                        // 2.
                        switch (CrateUnitIndex)
                        {
                            case "1":
                                break;
                            case "3":
                                crate /= 3600;
                                break;
                            case "2":
                                crate /= 1E3;
                                break;
                            case "0":
                                crate /= 3600;
                                break;
                            default:
                                break;
                        }
                    }

                    string execQ = string.Empty;

                    // With reset, the existing row is updated. Otherwise INSERT OR IGNORE adds a
                    // row, and it affects no row if a conflicting one is already there.
                    if (reset)
                    {
                        execQ = "UPDATE batterydata SET activemass=@m,density=@d,area=@a,crate=@c WHERE measurement_id=@mi";
                    }
                    else
                    {
                        execQ = "INSERT OR IGNORE INTO batterydata (measurement_id,activemass,density,area,crate) VALUES (@mi,@m,@d,@a,@c)";
                    }

                    using (var command = measurement.CalcDatabaseConnection.CreateSQLiteCommand(execQ))
                    {
                        command.Parameters.Add("@mi", System.Data.DbType.Int32).Value = measurement.MeasurementInfo.MeasurementID;
                        command.Parameters.Add("@m", System.Data.DbType.Double).Value = activeMass;
                        command.Parameters.Add("@d", System.Data.DbType.Double).Value = density;
                        command.Parameters.Add("@a", System.Data.DbType.Double).Value = area;
                        command.Parameters.Add("@c", System.Data.DbType.Double).Value = crate;
                        if (command.ExecuteNonQuery() == 1)
                        {
                            success = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers see only the false result.
                _logger.Error(ex, "Exception in FillBatteryDataTable");
            }

            return success;
        }

        /// <summary>
        /// Gets the parameter of the measurement method.
        /// </summary>
        /// <param name="measurement">the measurement instance.</param>
        /// <param name="param">the parameter name.</param>
        /// <returns>the value.</returns>
        private static string GetMethodParam(Measurement measurement, string param)
        {
            string res = string.Empty;
            // The name is looked up in MeasurementInfo.Parameters, and the result falls back to an
            // empty string when the name is absent.
            if (measurement.MeasurementInfo.Parameters.TryGetValue(param, out string val))
            {
                res = val;
            }

            return res;
        }
    }
}

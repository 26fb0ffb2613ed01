/*
 * Maps each Database.Column to the SQL table group, field expression and unit used to read it, and
 * defines columns computed in code from other columns. ColumnTable is the static lookup behind
 * GetTable, GetField and GetUnitString; columns with an empty field, such as Potential, Current,
 * Y1, Y2, ZAbs and Phase, get no SQL expression from it. CalculationColumnTable lists the derived
 * impedance columns, with the source columns each needs and the function that combines them. For
 * analog inputs, units and labels come from the measurement's stored method parameters. The
 * alternate "2" parameter is chosen when that input's Plot 2 option is TRUE.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using NLog;
using System;

namespace CyvaLix
{
    /// <summary>
    /// All state is static and read-only. Every method is a table lookup, except those that read
    /// method parameters through the connection they are given.
    /// </summary>
    internal static class ColumnInfo
    {
        /// <summary>
        /// Entries read as table group, SQL field expression, unit. Zero and Default select the
        /// literal 0, and Temperature shares An2 with Analog2. Several fields are expressions. Cs
        /// is -1/(Z2·2π·f), with 2π written out. OscilIndex turns row ids into a repeating 0 to 1
        /// ramp over blocks of 32 rows (ROWID 1 gives 0, 32 gives 1, 33 gives 0). Dividing charge
        /// by 3600 converts coulombs to ampere-hours. IFNULL turns missing cycle values into 0, and
        /// Capacitance2 divides by 1 when Ec is null. CorrosionResistance and DtDeCorrosion read
        /// the same field, p.y.
        /// </summary>
        private readonly static Dictionary<Database.Column, Database.SQLInfo> ColumnTable = new Dictionary<Database.Column, Database.SQLInfo>{
            {Database.Column.Zero, new Database.SQLInfo("","0","") },
            {Database.Column.Default, new Database.SQLInfo("","0","") },

           { Database.Column.Time, new Database.SQLInfo("point","p.t","s") },   // x
           { Database.Column.Potential, new Database.SQLInfo("point","","V") },
           { Database.Column.Current, new Database.SQLInfo("point","","A") },
           { Database.Column.Current2, new Database.SQLInfo("point","","A") },
           { Database.Column.Charge, new Database.SQLInfo("point","p.q","C") },

           { Database.Column.PointID, new Database.SQLInfo("point","p.point_id","") },

           { Database.Column.Analog1, new Database.SQLInfo("analog","An1","V") },
           { Database.Column.Analog2, new Database.SQLInfo("analog","An2","V") },
           { Database.Column.Temperature, new Database.SQLInfo("analog","An2","V") },

           { Database.Column.MeasurementPartID, new Database.SQLInfo("measurementpart","part.measurementpart_id","") },
           { Database.Column.Cycle, new Database.SQLInfo("measurementpart","part.cycle","") },
           { Database.Column.Level, new Database.SQLInfo("measurementpart","part.level","") },
           { Database.Column.Tstep, new Database.SQLInfo("measurementpart","part.tstep","") },
           { Database.Column.SequenceIndex, new Database.SQLInfo("measurementpart","part.sequenceindex","") },
           { Database.Column.SequenceDepth, new Database.SQLInfo("measurementpart","part.sequencedepth","") },
           { Database.Column.UserCycle, new Database.SQLInfo("measurementpart","part.usercycle","Cycle") },

           { Database.Column.OverloadE, new Database.SQLInfo("point_expanded_status","p.eovl","") },
           { Database.Column.OverloadI, new Database.SQLInfo("point_expanded_status","p.iovl","") },
           { Database.Column.Ext, new Database.SQLInfo("point_expanded_status","p.ext","") },
           { Database.Column.Flags, new Database.SQLInfo("point_expanded_status","p.flags","") },
           { Database.Column.CR, new Database.SQLInfo("point_expanded_status","p.cr","") },
           { Database.Column.BCR, new Database.SQLInfo("point_expanded_status","p.bcr","") },
           
           { Database.Column.Frequency, new Database.SQLInfo("pointfra","pf.f","Hz") },   // x
           { Database.Column.Z1, new Database.SQLInfo("pointfra","pf.z1","Ohm") },
           { Database.Column.Z2, new Database.SQLInfo("pointfra","pf.z2","Ohm") },
           { Database.Column.Y1, new Database.SQLInfo("pointfra","","") },
           { Database.Column.Y2, new Database.SQLInfo("pointfra","","") },
           { Database.Column.ZAbs, new Database.SQLInfo("","","") },
           { Database.Column.Phase, new Database.SQLInfo("","","") },
           { Database.Column.DeviceStatus, new Database.SQLInfo("pointfra","pf.devicestatus","") },
           { Database.Column.GainX, new Database.SQLInfo("pointfra","pf.gainx","") },
           { Database.Column.GainY, new Database.SQLInfo("pointfra","pf.gainy","") },
           { Database.Column.Config2, new Database.SQLInfo("pointfra","pf.config2","") },
           { Database.Column.LastEDC, new Database.SQLInfo("pointfra","pf.lastedc","") },
           { Database.Column.LastIDC, new Database.SQLInfo("pointfra","pf.lastidc","") },
           { Database.Column.OCP, new Database.SQLInfo("pointfra","pf.ocp","") },
           { Database.Column.Date1, new Database.SQLInfo("pointfra","pf.date1","") },
           { Database.Column.Date2, new Database.SQLInfo("pointfra","pf.date2","") },
           { Database.Column.CosX, new Database.SQLInfo("pointfra","pf.cosx","") },
           { Database.Column.SinX, new Database.SQLInfo("pointfra","pf.sinx","") },
           { Database.Column.CosY, new Database.SQLInfo("pointfra","pf.cosy","") },
           { Database.Column.SinY, new Database.SQLInfo("pointfra","pf.siny","") },
           { Database.Column.Duration, new Database.SQLInfo("pointfra","pf.duration","s") },
           { Database.Column.Cos3x, new Database.SQLInfo("pointfra","pf.cos3x","") },
           { Database.Column.Sin3x, new Database.SQLInfo("pointfra","pf.sin3x","") },
           { Database.Column.Cos3y, new Database.SQLInfo("pointfra","pf.cos3y","") },
           { Database.Column.Sin3y, new Database.SQLInfo("pointfra","pf.sin3y","") },
           { Database.Column.Data1, new Database.SQLInfo("pointfra","pf.data1","") },
           { Database.Column.Data2, new Database.SQLInfo("pointfra","pf.data2","") },
           { Database.Column.FraQuality, new Database.SQLInfo("pointfra","pf.fraquality","") },
           { Database.Column.Ohr, new Database.SQLInfo("pointfra","pf.ohr","") },
           { Database.Column.Dummy, new Database.SQLInfo("pointfra","pf.dummy","") },   

           { Database.Column.Rs, new Database.SQLInfo("pointfra","pf.Z1","Ohm") },
           { Database.Column.Cs, new Database.SQLInfo("pointfra","-1/(pf.z2*pf.f*6.2831853071795862)","F") },

           { Database.Column.OscilIndex, new Database.SQLInfo("pointdata","((pd.ROWID-1)%32)/31.0","") },
           { Database.Column.OscilCurrent, new Database.SQLInfo("pointdata","pd.i","A") },
           { Database.Column.OscilPotential, new Database.SQLInfo("pointdata","pd.e","V") },

           { Database.Column.Power, new Database.SQLInfo("calculated","calc.power","W") },
           { Database.Column.DQDE, new Database.SQLInfo("calculated","calc.dQdE","dE/dQ") },
           { Database.Column.EnergyEfficiency, new Database.SQLInfo("cycledata","IFNULL(ABS(Ud/Uc*100),0)","%") },
           { Database.Column.ChargeEfficiency, new Database.SQLInfo("cycledata","IFNULL(Qd/Qc*100,0)","%") },
           { Database.Column.Energy, new Database.SQLInfo("cycledata","cd.U","J") },
           { Database.Column.EnergyCharge, new Database.SQLInfo("cycledata","cd.Uc","J") },
           { Database.Column.EnergyDischarge, new Database.SQLInfo("cycledata","cd.Ud","J") },
           { Database.Column.Capacitance, new Database.SQLInfo("cycledata","IFNULL(cd.Cd,0)","F") },
           { Database.Column.Capacitance2, new Database.SQLInfo("cycledata","IFNULL(IFNULL(cd.Qc,0)/IFNULL(cd.Ec,1),0)","F") },

           { Database.Column.Qc, new Database.SQLInfo("cycledata","IFNULL(cd.Qc,0)/3600","Ah") },
           { Database.Column.Qd, new Database.SQLInfo("cycledata","IFNULL(cd.Qd,0)/3600","Ah") },
           { Database.Column.QcG, new Database.SQLInfo("cycledata","IFNULL((IFNULL(cd.Qc,0)/3600)/bd.activemass,0)","Ah/g") },
           { Database.Column.QdG, new Database.SQLInfo("cycledata","IFNULL((IFNULL(cd.Qd,0)/3600)/bd.activemass,0)","Ah/g")},
           { Database.Column.QcV, new Database.SQLInfo("cycledata","IFNULL((IFNULL(cd.Qc,0)/3600)/(bd.activemass/bd.density),0)","Ah/cm^3") },
           { Database.Column.QdV, new Database.SQLInfo("cycledata","IFNULL((IFNULL(cd.Qd,0)/3600)/(bd.activemass/bd.density),0)","Ah/cm^3") },

           { Database.Column.Capacity, new Database.SQLInfo("point","IFNULL(p.q, 0)/3600","Ah") },
           { Database.Column.CapacityWeight, new Database.SQLInfo("point","IFNULL(p.q, 0)/3600","Ah/g") },
           { Database.Column.CapacityVolume, new Database.SQLInfo("point","IFNULL(p.q, 0)/3600","Ah/cm^3") },
          
           { Database.Column.HarmonicsHarmonic, new Database.SQLInfo("harmonics","har.harmonic","") },
           { Database.Column.HarmonicsFrequency, new Database.SQLInfo("harmonics","har.frequency","Hz") },
           { Database.Column.HarmonicsEabs, new Database.SQLInfo("harmonics","har.Eabs","V") },
           { Database.Column.HarmonicsIabs, new Database.SQLInfo("harmonics","har.Iabs","I") },
			
           { Database.Column.AnalysisFitDataId, new Database.SQLInfo("analysis_FitData","af.analysis_id","") },
           { Database.Column.Fdn1, new Database.SQLInfo("analysis_FitData","af.fdn_1","Ohm") },
           { Database.Column.Fdn2, new Database.SQLInfo("analysis_FitData","af.fdn_2","Ohm") },
           { Database.Column.Fdn3, new Database.SQLInfo("analysis_FitData","af.fdn_3","Hz") },
            
           { Database.Column.FitParameter, new Database.SQLInfo("analysis_data","","") },
            
           { Database.Column.CorrosionTime, new Database.SQLInfo("point","p.x","s") }, //x
           { Database.Column.CorrosionResistance, new Database.SQLInfo("point","p.y","Ohm") }, //y
           { Database.Column.CorrosionRate, new Database.SQLInfo("point","p.z","Corrosion Rate") }, //z
           { Database.Column.DtDeCorrosion, new Database.SQLInfo("point","p.y","Corrosion Rate") },
           { Database.Column.DtDe, new Database.SQLInfo("point","p.x","dt/dE") }   
        };

        /// <summary>
        /// Each entry names its destination, the source columns in the order the Calculation
        /// indexes them, and the function. All four read Z1 then Z2. For Z1 = 3 and Z2 = 4 the sum
        /// of squares is 25, so Y1 = 0.12, Y2 = -0.16 and ZAbs = 5. When both are 0, the Y1 and Y2
        /// divisions are 0/0, which is NaN in double arithmetic.
        /// </summary>
        public readonly static Dictionary<Database.Column, CalculationColumnInfo> CalculationColumnTable = new Dictionary<Database.Column, CalculationColumnInfo>
        {
           {Database.Column.Y1 ,new CalculationColumnInfo(){DesitnationColumn = Database.Column.Y1,SourceColums =new Database.Column[] {Database.Column.Z1,Database.Column.Z2},Calculation = (values => values[0]/(Math.Pow(values[0],2) + Math.Pow(values[1],2)))}},
           {Database.Column.Y2,new CalculationColumnInfo(){DesitnationColumn = Database.Column.Y2,SourceColums =new Database.Column[] {Database.Column.Z1,Database.Column.Z2},Calculation = (values => -values[1]/(Math.Pow(values[0],2) + Math.Pow(values[1],2)))} },
           {Database.Column.ZAbs,new CalculationColumnInfo(){DesitnationColumn = Database.Column.ZAbs,SourceColums =new Database.Column[] {Database.Column.Z1,Database.Column.Z2},Calculation = (values => Math.Sqrt(Math.Pow(values[0],2) + Math.Pow(values[1],2))) }},
           {Database.Column.Phase,new CalculationColumnInfo(){DesitnationColumn = Database.Column.Phase,SourceColums =new Database.Column[] {Database.Column.Z1,Database.Column.Z2},Calculation =(values =>
                                                                    { 
                                                                        // values[0] is Z1 and values[1] is Z2, following
                                                                        // SourceColums order.
                                                                        var x = values[0];
                                                                        var y = values[1];
                                                                        // atan holds the angle for |y/x|; the branches below
                                                                        // place it in the right quadrant, and later branches
                                                                        // override earlier ones.
                                                                        var atan = 0.0;
                                                                        var pangle = 0.0;
        
                                                                        // With x = 0 there is no ratio, so the angle is ±π/2
                                                                        // taken from the sign of y. For x = 0 and y = 5,
                                                                        // nothing later changes it, giving 90°. When y is
                                                                        // also 0, this line yields NaN from 0/0, which the
                                                                        // origin check replaces.
                                                                        if(x!=0) atan = Math.Atan(Math.Abs(y / x)); else pangle = (Math.PI / 2.0) * y / Math.Abs(y);
                                                                        // The x < 0 branch below still runs afterwards. For
                                                                        // x = -2 and y = 0, atan is 0 and pangle becomes 0 −
                                                                        // π, so the result is −180°.
                                                                        if(y == 0) { if(x > 0) pangle = 0.0; else pangle = Math.PI; }
                                                                        // For x = 3 and y = 4, atan is about 0.927 rad,
                                                                        // which is about 53.13°; y = -4 gives about −53.13°.
                                                                        if(x > 0) { if (y > 0) pangle = atan; else pangle = -atan; }
                                                                        // For x = -1 and y = 1, the angle is π − π/4, so
                                                                        // 135°; x = -1 and y = -1 gives −135°.
                                                                        if(x < 0) { if (y > 0) pangle = Math.PI - atan; else pangle = atan - Math.PI; }
                                                                        // Runs last, so the origin always ends at 0°,
                                                                        // overriding the NaN and π set above.
                                                                        if (x == 0 && y == 0) pangle = 0.0;
        
                                                                        // Converts radians to degrees, so results lie from
                                                                        // −180° to 180°.
                                                                        return  pangle * 180.0 / Math.PI; })}}
        
        };

        /// <summary>
        /// Static unit only. Columns missing from ColumnTable give an empty string.
        /// </summary>
        public static string GetUnitString(Database.Column column)
        {
            return ColumnTable.ContainsKey(column) ? ColumnTable[column].Unit : "";
        }

        /// <summary>
        /// Analog1, Analog2 and Temperature take their unit from the measurement's method
        /// parameters through conn and MeasID. Every other column uses the static table.
        /// </summary>
        public static string GetUnitString(Database.Column column, SQLiteConnection conn, int MeasID)
        {
            string UnitString;
            switch (column)
            {
                case Database.Column.Analog1:
                    UnitString = GetAnalogUnitFromMethod(column, conn, MeasID);
                    break;
                case Database.Column.Analog2:
                case Database.Column.Temperature:
                    UnitString = GetAnalogUnitFromMethod(column, conn, MeasID);
                    break;
                default:
                    UnitString = ColumnTable.ContainsKey(column) ? ColumnTable[column].Unit : "";
                    break;
            }
            return UnitString;
        }

        /// <summary>
        /// Empty for unknown columns, and also for listed columns with no table group, such as ZAbs
        /// and Phase.
        /// </summary>
        public static string GetTable(Database.Column column)
        {
            return ColumnTable.ContainsKey(column) ? ColumnTable[column].Table : "";
        }

        /// <summary>
        /// Empty for unknown columns, and for listed ones without an SQL expression, such as
        /// Potential, Current, Y1, Y2, ZAbs, Phase and FitParameter.
        /// </summary>
        public static string GetField(Database.Column column)
        {
            return ColumnTable.ContainsKey(column) ? ColumnTable[column].Field : "";
        }

        /// <summary>
        /// Reads the named method parameter; when it comes back empty, falls back to the static
        /// unit, for example V for Analog1.
        /// </summary>
        private static string GetUnitFromMethod(Database.Column column, SQLiteConnection conn, Int32 MeasID, string MethodParam)
        {
            var unit = Database.GetMethodParam(conn, MeasID, MethodParam);
            if (unit.Length == 0) unit = GetUnitString(column);
            return unit;
        }

        /// <summary>
        /// Unlike the unit lookup, returns the stored parameter as it is, with no fallback when it
        /// is empty.
        /// </summary>
        private static string GetLabelFromMethod(Database.Column column, SQLiteConnection conn, Int32 MeasID, string MethodParam)
        {
            return Database.GetMethodParam(conn, MeasID, MethodParam);
        }

        /// <summary>
        /// Analog1 checks the Plot 2[1] option, and Analog2 and Temperature check Plot 2[2]. When
        /// that option reads TRUE in any letter case, the unit comes from AnalogInputYUnit2 instead
        /// of AnalogInputYUnit.
        /// </summary>
        private static string GetAnalogUnitFromMethod(Database.Column column, SQLiteConnection conn, Int32 MeasID)
        {
            // Starts as "false", so a column outside the switch uses the AnalogInputYUnit
            // parameter.
            var paramkeysecond = "false";
            var param = "Data Options.AnalogInputYUnit";
            switch (column)
            {
                case Database.Column.Analog1:
                    paramkeysecond = Database.GetMethodParam(conn, MeasID, "Data Options.AnalogInputData.Plot 2[1]");
                    break;
                case Database.Column.Analog2:
                case Database.Column.Temperature:
                    paramkeysecond = Database.GetMethodParam(conn, MeasID, "Data Options.AnalogInputData.Plot 2[2]");
                    break;
            }

            if (paramkeysecond.ToUpper() == "TRUE")
            {
                param = "Data Options.AnalogInputYUnit2";
            }

            return GetUnitFromMethod(column, conn, MeasID, param);
        }

        /// <summary>
        /// Mirrors GetAnalogUnitFromMethod with the label parameters, choosing AnalogInputYlabel2
        /// when the input's Plot 2 option is TRUE. The result has no static-table fallback.
        /// </summary>
        internal static string GetAnalogLabelFromMethod(Database.Column column, SQLiteConnection conn, Int32 MeasID)
        {
            var paramkeysecond = "false";
            var param = "Data Options.AnalogInputYlabel";
            switch (column)
            {
                case Database.Column.Analog1:
                    paramkeysecond = Database.GetMethodParam(conn, MeasID, "Data Options.AnalogInputData.Plot 2[1]");
                    break;
                case Database.Column.Analog2:
                case Database.Column.Temperature:
                    paramkeysecond = Database.GetMethodParam(conn, MeasID, "Data Options.AnalogInputData.Plot 2[2]");
                    break;
            }

            if (paramkeysecond.ToUpper() == "TRUE")
            {
                param = "Data Options.AnalogInputYlabel2";
            }

            return GetLabelFromMethod(column, conn, MeasID, param);
        }
    }

    /// <summary>
    /// Describes one derived column in CalculationColumnTable.
    /// </summary>
    public class CalculationColumnInfo
    {
        public Database.Column DesitnationColumn { get; set; }
        /// <summary>
        /// The Calculation indexes its values array by position, expecting the values in this
        /// order.
        /// </summary>
        public Database.Column[] SourceColums { get; set; }
        /// <summary>
        /// A public field, not a property. It takes the source values and returns the derived
        /// value; for example, ZAbs maps [3, 4] to 5.
        /// </summary>
        public Func<double[], double> Calculation;
    }

}

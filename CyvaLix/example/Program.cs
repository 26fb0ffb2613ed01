/*
 * Example of CyvaLix.Database: opens the measurement file named on the command line, prints its
 * technique, its number of points and its first five points (time, current, potential), and
 * closes it. A file that is missing or holds no measurement is reported as one that could not be
 * opened.
 */
using CyvaLix;

namespace CyvaLixExample
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: CyvaLixExample <measurement file>");
                return 1;
            }
            // OpenDBHash opens any SQLite file; one without a measurement row has no highest id.
            int dbHash = -1;
            uint id = 0;
            if (!File.Exists(args[0]) || !Database.OpenDBHash(args[0], out dbHash) || !Database.GetHighestMeasurementid(dbHash, ref id))
            {
                Database.CloseDBHash(dbHash);
                Console.WriteLine($"{args[0]} could not be opened as a measurement file");
                return 1;
            }

            uint points = 0;
            Database.GetNumberOfPointsInMeasurement(dbHash, 1, ref points);
            Console.WriteLine($"technique: {Database.GetTechnique(dbHash)}");
            Console.WriteLine($"points: {points}");

            Database.GetDataXYZNew(dbHash, 1, Database.Column.Time, Database.Column.Current, Database.Column.Potential,
                                   Database.DataPart.All, 0, 0, out Database.GarteniaPoint[] pointList, out int count, out _);
            foreach (var point in pointList.Take(Math.Min(count, 5)))
            {
                Console.WriteLine($"t = {point.X} s, I = {point.Y} A, E = {point.Z} V");
            }

            Database.CloseDBHash(dbHash);
            return 0;
        }
    }
}

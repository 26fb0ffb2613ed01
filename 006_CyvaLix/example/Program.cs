/*
 * Example of CyvaLix.Database: opens the measurement file named on the command line with the
 * file's own measurement (its highest id; a data server's file holds one), prints its technique,
 * its number of points and its first five points (time, current, potential), and closes it. A
 * file that is missing or holds no measurement is reported as one that could not be opened.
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
            // OpenDBHash fails on a file without measurement 1, so the file's id is read first on
            // a connection that reads nothing on opening, and the file is opened for that id.
            uint id = 0;
            if (!File.Exists(args[0]) || !Database.OpenDBHashNoInit(args[0], out int probe)
                || !(Database.GetHighestMeasurementid(probe, ref id) & Database.CloseDBHash(probe))
                || !Database.OpenDBHashSingleID(args[0], (int)id, out int dbHash))
            {
                Console.WriteLine($"{args[0]} could not be opened as a measurement file");
                return 1;
            }

            uint points = 0;
            Database.GetNumberOfPointsInMeasurement(dbHash, id, ref points);
            Console.WriteLine($"technique: {Database.GetTechnique(dbHash)}");
            Console.WriteLine($"points: {points}");

            Database.GetDataXYZNew(dbHash, (int)id, Database.Column.Time, Database.Column.Current, Database.Column.Potential,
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

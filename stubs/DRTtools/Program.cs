/*
 * Stand-in for DRTtools.exe, the outside program that CyvaLix runs for a distribution of
 * relaxation times (DRT) analysis. Called as `DRTtools <input> <params>`, it reads the input lines
 * "f Z' Z''" that Database.DtrAnalyseProcess writes and fits
 * Z(f) = R + i·2πf·L + Σ γk·Δ / (1 + i·2πf·τk) on a log grid of τ (one per decade-spaced point
 * between the smallest and largest 1/(2πf)) by Tikhonov-regularised least squares,
 * negative γ fixed at zero. It writes, beside the input, <input>_EIS.csv (a label row, then f,
 * Z', Z'', model Z', model Z'', residual Z', residual Z'') and <input>_DRT.csv (L, R, a widths row, a label row, then
 * τ, γ), the files CyvaLix reads back for a "--run Simple" analysis. Other run types write nothing.
 */
using System.Globalization;

namespace DRTtools
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1 || !File.Exists(args[0])) return 1;
            string parameters = string.Join(" ", args.Skip(1));
            string[] words = parameters.Split(' ');
            int run = Array.IndexOf(words, "--run");
            if (run >= 0 && (run + 1 >= words.Length || !words[run + 1].Contains("Simple"))) return 0;

            var culture = CultureInfo.InvariantCulture;
            var points = File.ReadAllLines(args[0])
                .Select(line => line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(items => items.Length >= 3)
                .Select(items => items.Take(3).Select(item => double.Parse(item, culture)).ToArray())
                .Where(p => p[0] > 0)
                .ToList();
            if (points.Count < 3) return 2;

            double[] taus = points.Select(p => 1 / (2 * Math.PI * p[0])).OrderBy(t => t).ToArray();
            double delta = Math.Log(taus[taus.Length - 1] / taus[0]) / Math.Max(taus.Length - 1, 1);
            int unknowns = taus.Length + 2;
            var rows = new List<double[]>();
            var values = new List<double>();
            foreach (var p in points)
            {
                double w = 2 * Math.PI * p[0];
                var real = new double[unknowns];
                var imaginary = new double[unknowns];
                real[0] = 1;
                imaginary[1] = w;
                for (int k = 0; k < taus.Length; k++)
                {
                    double wt = w * taus[k];
                    real[k + 2] = delta / (1 + wt * wt);
                    imaginary[k + 2] = -delta * wt / (1 + wt * wt);
                }
                rows.Add(real); values.Add(p[1]);
                rows.Add(imaginary); values.Add(p[2]);
            }

            // γ that come out negative are fixed at zero and the rest solved again, until none is.
            var free = Enumerable.Repeat(true, unknowns).ToArray();
            double[] x;
            while (true)
            {
                x = SolveRegularised(rows, values, free, 1e-6);
                var negative = Enumerable.Range(2, unknowns - 2).Where(k => free[k] && x[k] < 0).ToList();
                if (negative.Count == 0) break;
                negative.ForEach(k => free[k] = false);
            }

            string baseName = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(args[0])), Path.GetFileNameWithoutExtension(args[0]));
            using (var eis = new StreamWriter(baseName + "_EIS.csv"))
            {
                eis.WriteLine("f,Z_re,Z_im,mu_Z_re,mu_Z_im,Z_re_res,Z_im_res");
                for (int i = 0; i < points.Count; i++)
                {
                    double modelReal = Dot(rows[2 * i], x), modelImaginary = Dot(rows[2 * i + 1], x);
                    eis.WriteLine(string.Join(",", new[] { points[i][0], points[i][1], points[i][2], modelReal, modelImaginary,
                        points[i][1] - modelReal, points[i][2] - modelImaginary }.Select(v => v.ToString("0.0000E+00", culture))));
                }
            }
            using (var drt = new StreamWriter(baseName + "_DRT.csv"))
            {
                drt.WriteLine("L," + x[1].ToString("0.0000E+00", culture));
                drt.WriteLine("R," + x[0].ToString("0.0000E+00", culture));
                drt.WriteLine("RBF Widths," + delta.ToString("0.0000E+00", culture));
                drt.WriteLine("tau,gamma,");
                for (int k = 0; k < taus.Length; k++)
                    drt.WriteLine(taus[k].ToString("0.0000E+00", culture) + "," + x[k + 2].ToString("0.0000E+00", culture));
            }
            return 0;
        }

        private static double Dot(double[] a, double[] b) => a.Select((v, i) => v * b[i]).Sum();

        // Solves (AᵀA + λ·scale·I) x = Aᵀb by Gaussian elimination over the free unknowns (the
        // others stay zero); R and L are not penalised.
        private static double[] SolveRegularised(List<double[]> rows, List<double> values, bool[] free, double lambda)
        {
            int n = free.Length;
            var m = new double[n, n + 1];
            for (int r = 0; r < rows.Count; r++)
                for (int i = 0; i < n; i++)
                {
                    if (!free[i]) { m[i, i] = 1; continue; }
                    for (int j = 0; j < n; j++) if (free[j]) m[i, j] += rows[r][i] * rows[r][j];
                    m[i, n] += rows[r][i] * values[r];
                }
            double scale = Enumerable.Range(2, n - 2).Average(i => m[i, i]);
            for (int i = 2; i < n; i++) if (free[i]) m[i, i] += lambda * scale;
            for (int c = 0; c < n; c++)
            {
                int pivot = Enumerable.Range(c, n - c).OrderByDescending(r => Math.Abs(m[r, c])).First();
                for (int j = 0; j <= n; j++) { double t = m[c, j]; m[c, j] = m[pivot, j]; m[pivot, j] = t; }
                if (Math.Abs(m[c, c]) < 1e-300) continue;
                for (int r = 0; r < n; r++)
                {
                    if (r == c) continue;
                    double f = m[r, c] / m[c, c];
                    for (int j = c; j <= n; j++) m[r, j] -= f * m[c, j];
                }
            }
            return Enumerable.Range(0, n).Select(i => Math.Abs(m[i, i]) < 1e-300 ? 0 : m[i, n] / m[i, i]).ToArray();
        }
    }
}

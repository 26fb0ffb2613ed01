/*
 * Tests of the Analysis tab's jobs on measurement files the data-server stand-in writes from a CSV
 * (two CycliScan runs, read back through their index as Select data reads them): the graph
 * document plots the chosen axes of each measurement, its CSV export writes those values and
 * Refresh redraws after a setting changed; the table document lists the chosen data of each
 * measurement and its export writes one file each; a template file dropped on the element panel
 * brings back the elements it was saved from; deleting a tile, once confirmed, removes its element.
 */
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using CycliLab.AnalysisView;
using CycliLab.DetailView.AnalysisViews;
using CycliLab.Events;
using CycliLab.Main.SettingsScreen;
using Entities.MeasurementData.DatabaseObjects;
using Entities.MeasurementData.MeasurementObjects;
using Entities.NewInstructions.Parameters.DynamicParameters.Analysis;
using Entities.NewInstructions.Parameters.MultiOrdinalParameters;
using Entities.NewInstructions.Parameters.OrdinalParameters;
using Entities.NewInstructions.ParameterSets.Analysis;
using Entities.UIBuilder.Graphs;
using Xunit;
using DataType = Entities.Instructions.InstructionSets.Methods.MethodData.DataType;

namespace CycliLab.Tests
{
    [Collection("DataServerPort")]
    public class AnalysisTests : IDisposable
    {
        private static readonly double[] Potentials = { 3.0, 3.1, 3.2, 3.3 };
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "analysis-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        private static T Field<T>(object owner, string name)
            => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        /// <summary>Runs the stand-in for two devices measuring the same CSV and opens both files from the index.</summary>
        private List<Measurement> MakeMeasurements()
        {
            var testDir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var standIn = Path.GetFullPath(Path.Combine(testDir.FullName, "../../../../../stubs/GarteniaDSM/bin", testDir.Parent.Name, "net48"));
            Directory.CreateDirectory(_dir);
            var csv = Path.Combine(_dir, "points.csv");
            File.WriteAllLines(csv, new[] { "t,I,E" }.Concat(Potentials.Select((e, i) => $"{i * 60},0.01,{e}")));
            using var dataServer = Process.Start(new ProcessStartInfo(Path.Combine(standIn, "GarteniaDSM"), $"GarteniaDSM.exe \"{_dir}\"")
                { WorkingDirectory = standIn, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            foreach (var serial in new[] { "A-1", "B-2" })
            {
                dataServer.StandardInput.WriteLine($"add {serial} CH-{serial}");
                dataServer.StandardInput.WriteLine($"measure {serial} {csv} 0.01");
                string line;
                while ((line = dataServer.StandardOutput.ReadLine()) != null && !(line.StartsWith("measurement") && line.EndsWith("ended"))) { }
            }
            dataServer.StandardInput.WriteLine("quit");
            dataServer.WaitForExit(10000);
            return new IndexDatabaseConnection(_dir).GetAllCycliscanMeasurementInfos()
                .Select(info => new Measurement(info.FileAndPathDatabase, info)).OrderBy(m => m.MeasurementInfo.SerialNumber).ToList();
        }

        [Fact]
        public void GraphDocumentPlotsTheChosenAxesOfEachMeasurementAndExportsThemAsCsv()
        {
            var measurements = MakeMeasurements();
            var graph = new Graph();
            ((GarteniaOrdinalParameter)graph.Parameters[2]).SelectedIndex = 1;
            ((GarteniaOrdinalParameter)graph.Parameters[3]).SelectedIndex = 4;
            var settings = new ExportSettings(false) { Delimiter = ";", DefaultSavePath = _dir };

            using var document = new GraphDocumentControl(graph, measurements, settings);
            List<double[]> Series() => Field<GarteniaPlotControl>(document, "FormsPlot").Plot.GetPlottables<ScottPlot.Plottables.Scatter>()
                .Select(s => s.Data.GetScatterPoints().Select(p => p.Y).ToArray()).Where(ys => ys.Length > 0).ToList();

            var series = Series();
            Assert.Equal(2, series.Count);
            Assert.All(series, ys => Assert.Equal(Potentials, ys));

            var csv = Assert.Single(ExportHelper.ExportGraphDataToCSV(graph, Field<List<Tuple<Measurement, List<DrawData>>>>(document, "_allDrawData"), settings));
            var potentials = File.ReadAllLines(csv).Where(l => l.Contains("3.3")).ToList();
            Assert.NotEmpty(potentials);
            Assert.Contains(";", potentials[0]);

            // Refresh redraws with the tile's new Y axis (current).
            ((GarteniaOrdinalParameter)graph.Parameters[3]).SelectedIndex = 2;
            document.Refresh(graph, measurements);
            Assert.All(Series(), ys => Assert.All(ys, y => Assert.Equal(0.01, y, 6)));
        }

        [Fact]
        public void TableDocumentListsTheChosenDataOfEachMeasurementAndExportsOneFileEach()
        {
            var measurements = MakeMeasurements();
            var table = new Table();
            ((GarteniaMultiOrdinalParameter)table.Parameters[1]).Value = new List<Enum> { DataType.Potential };
            var settings = new ExportSettings(false) { Delimiter = ";", UseNewFileForEachMeasurement = true, DefaultSavePath = _dir };

            using var document = new TableDocumentControl(table, measurements, settings);

            var values = Field<DataTable>(document, "_dataTable").Rows.Cast<DataRow>().SelectMany(r => r.ItemArray).OfType<float>().ToList();
            Assert.All(Potentials, e => Assert.Equal(2, values.Count(v => v == (float)e)));

            var files = ExportHelper.ExportTableData(table, measurements, settings);
            Assert.Equal(2, files.Count);
            Assert.All(files, f => Assert.Contains(File.ReadAllLines(f), l => l.Contains("3.3") && l.Contains(";")));
        }

        [Fact]
        public void TemplateDroppedOnTheElementPanelBringsBackItsElements()
        {
            var saved = new AnalysisParameter();
            saved.AddTable();
            saved.AddGraph();
            saved.Levels[1].Parameters[0].Value = "Scan";
            ((GarteniaOrdinalParameter)saved.Levels[1].Parameters[3]).SelectedIndex = 4;
            Directory.CreateDirectory(_dir);
            var template = Path.Combine(_dir, "analysis.itf");
            // The layout of FileHelpers' Save Template: a version line, key=value lines, then the layout.
            File.WriteAllLines(template, new[] { "Version=1" }.Concat(saved.GatherProperties().Select(p => p.Key + "=" + p.Value)).Append("Layout="));
            var presenter = new AnalysisPresenter(new AnalysisViewControl());
            var view = presenter.GetView();

            view.GetType().GetMethod("ElementLayoutPanel_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[]
                { view, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { template }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });

            Assert.Equal(2, Field<FlowLayoutPanel>(view, "ElementLayoutPanel").Controls.Count);
            Assert.Equal(saved.GatherProperties(), presenter.GetAnalysisProperties());
        }

        [Fact]
        public void DeletingATileOnceConfirmedRemovesItsElement()
        {
            var presenter = new AnalysisPresenter(new AnalysisViewControl());
            var view = presenter.GetView();
            using var form = new Form();
            form.Controls.Add(view);
            form.Show();
            Field<Button>(view, "AddGraphButton").PerformClick();
            Field<Button>(view, "AddTableButton").PerformClick();
            var graph = Field<AnalysisParameter>(presenter, "_analysisParameter").Levels[0];
            var deleted = Guid.Empty;
            presenter.DeleteElement += (s, guid) => deleted = guid;
            var panel = Field<FlowLayoutPanel>(view, "ElementLayoutPanel");
            // Answers the confirmation with OK once it shows.
            var answer = new System.Windows.Forms.Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
                if (box == null) return;
                answer.Stop();
                box.DialogResult = DialogResult.OK;
            };
            answer.Start();

            view.OnElementDeleted(panel.Controls[0], new ElementChangeEventArgs(graph.Level, graph.Guid));

            Assert.Equal(graph.Guid, deleted);
            Assert.Equal(1, panel.Controls.Count);
            Assert.Equal("1", presenter.GetAnalysisProperties()["Analysis"]);
        }
    }
}

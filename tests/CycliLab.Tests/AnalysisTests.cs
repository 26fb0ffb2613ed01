/*
 * Tests of the Analysis tab's jobs on measurement files the data-server
 * stand-in writes from a CSV (two CycliScan runs, read back through their index as Select data
 * reads them) or made from its schema (two files as Add file picks them): the graph document plots
 * the chosen axes of each measurement, grouped as the tile says, its CSV export writes those values
 * and Refresh redraws after a setting changed; the table document lists the chosen data of each
 * measurement and its export writes one file each; a template file dropped on the element panel
 * brings back the elements it was saved from, and one saved and opened again restores the elements
 * and the document layout; Add file / Remove, the Add buttons and a confirmed Delete that
 * renumbers the tiles after it; the equivalent-circuit document's fit and its Kramers-Kronig rows.
 */
using System.Data;
using System.Data.SQLite;
using System.Reflection;
using System.Windows.Forms;
using CycliLab.AnalysisView;
using CycliLab.DetailView.AnalysisViews;
using CycliLab.Main.SettingsScreen;
using Entities.MeasurementData.DatabaseObjects;
using Entities.MeasurementData.MeasurementObjects;
using Entities.NewInstructions.Parameters.DynamicParameters.Analysis;
using Entities.NewInstructions.Parameters.MultiOrdinalParameters;
using Entities.NewInstructions.Parameters.OrdinalParameters;
using Entities.NewInstructions.ParameterSets.Analysis;
using Entities.UIBuilder.Graphs;
using CycliLab.DetailView;
using CycliLab.Main.FileHelper;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.ParameterSets;
using Xunit;
using DataType = Entities.Instructions.InstructionSets.Methods.MethodData.DataType;

namespace CycliLab.Tests
{
    [Collection("DataServerPort")]
    public class AnalysisTests : IDisposable
    {
        private static readonly double[] Potentials = { 3.0, 3.1, 3.2, 3.3 };
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "analysis-" + Guid.NewGuid().ToString("N"));

        private readonly List<Measurement> _opened = [];

        public AnalysisTests()
        {
            // Two files as "Add file" picks them: cell A, and cell B with twice A's currents and impedances.
            MeasurementFiles.CycliScan(FileA, "Cell A", "XXA1");
            MeasurementFiles.CycliScan(FileB, "Cell B", "XXB2", 2);
        }

        public void Dispose()
        {
            _opened.ForEach(m => m.CloseDatabases());
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        private static T Field<T>(object owner, string name)
            => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        private string FileA => Path.Combine(_dir, "data", "a.idf.sqlite");
        private string FileB => Path.Combine(_dir, "data", "b.idf.sqlite");

        private List<Measurement> Measurements()
        {
            var list = new List<Measurement> { new(FileA), new(FileB) };
            _opened.AddRange(list);
            return list;
        }

        private ExportSettings Export(bool header = true, bool onePerMeasurement = false) => new(false)
        {
            Delimiter = ";", UseHeader = header, UseNewFileForEachMeasurement = onePerMeasurement,
            DefaultSavePath = Path.Combine(_dir, "exports"), GraphExtension = Entities.Enums.GraphFileExtension.PNG
        };

        private static object Call(object owner, string name, params object[] args)
            => owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);

        // Sets a parameter through its own typed Value, as its grid row does.
        private static void Set(IGarteniaParameterSet set, string name, object value)
        {
            var parameter = set.Parameters.Single(p => p.Name == name);
            parameter.GetType().GetProperties().First(p => p.Name == "Value").SetValue(parameter, value);
        }

        // Answers the next message box with the given button once it shows.
        private static void Answer(DialogResult result) => Answer(box => box.DialogResult = result);

        // Hands the next modal window to the given answer once it shows.
        private static void Answer(Action<Form> answer)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (_, _) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box == null) return;
                timer.Dispose();
                answer(box);
            };
            timer.Start();
        }

        private static List<double> Values(DrawData data) => data.DataY.ToList();

        /// <summary>Runs the stand-in for two devices measuring the same CSV and opens both files from the index.</summary>
        private List<Measurement> MakeMeasurements()
        {
            Directory.CreateDirectory(_dir);
            var csv = Path.Combine(_dir, "points.csv");
            File.WriteAllLines(csv, new[] { "t,I,E" }.Concat(Potentials.Select((e, i) => $"{i * 60},0.01,{e}")));
            using var dataServer = MeasurementFiles.StartDataServer(_dir);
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
        public void GraphDocumentPlotsTheChosenAxesOfEachMeasurementAndRedrawsThemOnRefresh()
        {
            var measurements = MakeMeasurements();
            var graph = new Graph();
            ((GarteniaOrdinalParameter)graph.Parameters[2]).SelectedIndex = 1;
            ((GarteniaOrdinalParameter)graph.Parameters[3]).SelectedIndex = 4;
            var settings = new ExportSettings(false) { DefaultSavePath = _dir };

            using var document = new GraphDocumentControl(graph, measurements, settings);
            List<double[]> Series() => Field<GarteniaPlotControl>(document, "FormsPlot").Plot.GetPlottables<ScottPlot.Plottables.Scatter>()
                .Select(s => s.Data.GetScatterPoints().Select(p => p.Y).ToArray()).Where(ys => ys.Length > 0).ToList();

            var series = Series();
            Assert.Equal(2, series.Count);
            Assert.All(series, ys => Assert.Equal(Potentials, ys));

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
        public void SelectDataListsTheIndexsCycliScanMeasurementsAndAddsTheTickedOnes()
        {
            using (var index = MeasurementFiles.Create(Path.Combine(_dir, "index.sqlite"), "index"))
                foreach (var (file, serial) in new[] { ("a.idf.sqlite", "XXA1"), ("b.idf.sqlite", "XXB2") })
                    MeasurementFiles.Run(index, "INSERT INTO measurements VALUES (@p0, 1, @p1, NULL, '2026-01-01 10:00:00', NULL, 'CycliScan', 'Transients', 'run', 'P', 'data', NULL, 7)", file, serial);
            using var view = new AnalysisViewControl();
            new AnalysisPresenter(view).UpdateIndexDatabaseFilePath(_dir);

            Answer(form =>
            {
                Field<System.ComponentModel.BindingList<CycliLab.AnalysisView.SelectDatasetsScreen.SelectMeasurementInfo>>(form, "_measurements")
                    .Single(m => m.MeasurementInfo.SerialNumber == "XXB2").IsSelected = true;
                form.DialogResult = DialogResult.OK;
            });
            Call(view, "OpenDatasetScreen", view, EventArgs.Empty);

            var selected = Assert.Single(Field<Dictionary<string, Measurement>>(view, "_selectedMeasurements").Values);
            _opened.Add(selected);
            Assert.Equal("XXB2", selected.MeasurementInfo.SerialNumber);
            Assert.Equal(["XXB2"], Field<System.ComponentModel.BindingList<MeasurementInfo>>(view, "_selectedMeasurementInfos").Select(m => m.SerialNumber));
        }

        [Fact]
        public void AddFileAddsCycliScanMeasurementsAndRemoveTakesOneOut()
        {
            using var view = new AnalysisViewControl();
            new AnalysisPresenter(view);

            Call(view, "LoadMeasurementFromFile", FileA);
            Call(view, "LoadMeasurementFromFile", FileB);
            var rows = Field<System.ComponentModel.BindingList<MeasurementInfo>>(view, "_selectedMeasurementInfos");
            Assert.Equal(["Cell A", "Cell B"], rows.Select(r => r.DeviceAlias));

            Call(view, "DeleteSelectedFile_ButtonClick", null, null);
            Assert.Equal(["Cell B"], rows.Select(r => r.DeviceAlias));
            Assert.Equal(["Cell B"], Field<Dictionary<string, Measurement>>(view, "_selectedMeasurements").Values.Select(m => m.MeasurementInfo.DeviceAlias));
        }

        [Fact]
        public void AddButtonsDrawTilesAndDeleteRemovesOneWhenConfirmed()
        {
            using var view = new AnalysisViewControl();
            var presenter = new AnalysisPresenter(view);
            presenter.UpdateIndexDatabaseFilePath(_dir);
            Guid deleted = Guid.Empty;
            presenter.DeleteElement += (_, guid) => deleted = guid;

            Call(view, "AddGraphButton_Click", view, EventArgs.Empty);
            Call(view, "AddTableButton_Click", view, EventArgs.Empty);
            Call(view, "AddEquivalentCircuitButton_Click", view, EventArgs.Empty);
            var panel = Field<Control>(view, "ElementLayoutPanel");
            Assert.Equal(3, panel.Controls.Count);
            Assert.True(File.Exists(Path.Combine(_dir, "config.sqlite")));

            var tile = (GridElementControl)panel.Controls[0];
            var graph = Field<IGarteniaParameterSet>(tile, "_parameterSet");
            Answer(DialogResult.OK);
            Call(tile, "DeleteButton_Click", tile, EventArgs.Empty);

            Assert.Equal(graph.Guid, deleted);
            Assert.Equal(2, panel.Controls.Count);
            Assert.IsType<Table>(Field<AnalysisParameter>(view, "_parameter").Levels[0]);
            // the tile after it is renumbered
            var circuit = Field<DevExpress.XtraVerticalGrid.VGridControl>(panel.Controls[1], "VGridControl");
            Assert.True(SpinWait.SpinUntil(() => circuit.Caption.StartsWith("2 "), 2000));
        }

        [Fact]
        public void GraphDocumentPlotsEachMeasurementsValuesPerCycleAndExportsThemAsCsv()
        {
            var graph = new Graph();
            Set(graph, "X-axis", DataType.Time);
            Set(graph, "Y-axis", DataType.Current);
            Set(graph, "Show per", DataOrganization.Cycle);

            using var document = new GraphDocumentControl(graph, Measurements(), Export());

            var plotted = Field<List<Tuple<Measurement, List<DrawData>>>>(document, "_allDrawData");
            Assert.Equal(["Cell A", "Cell B"], plotted.Select(t => t.Item1.MeasurementInfo.DeviceAlias));
            Assert.All(plotted, t => Assert.Equal(2, t.Item2.Count));
            // cycle 1 of B: charge 1.0, discharge -1.0, EIS 0
            Assert.Equal([1.0, 1, 1, -1, -1, -1, 0, 0, 0], Values(plotted[1].Item2[0]));

            var csv = ExportHelper.ExportGraphDataToCSV(graph, plotted, document.ExportSettings);
            var lines = File.ReadAllLines(Assert.Single(csv));
            Assert.Equal("A1", lines[0].Split(';')[0]);
            Assert.Contains(";-1;", lines[5] + ";");
        }

        [Fact]
        public void TemplateSavedAndOpenedRestoresTheElementsTheirSettingsAndTheLayout()
        {
            using var view = new AnalysisViewControl();
            var presenter = new AnalysisPresenter(view);
            presenter.UpdateIndexDatabaseFilePath(_dir);
            Call(view, "AddTableButton_Click", view, EventArgs.Empty);
            Call(view, "AddGraphButton_Click", view, EventArgs.Empty);
            var parameter = Field<AnalysisParameter>(view, "_parameter");
            Set(parameter.Levels[1], "Y-axis", DataType.Potential);
            Set(parameter.Levels[1], "Title", "volts");
            using var documents = new DocumentManagerControl();
            documents.CreateControl();
            foreach (var level in parameter.Levels.Values.Reverse())
                documents.AddOrActivateAnalysisDocument(level, []);

            // File > Save template, the name typed into its dialog
            var file = Path.Combine(_dir, "t.itf");
            Answer(dialog =>
            {
                dialog.Controls.OfType<ComboBox>().Single(c => c.Text == "New Template").Text = file;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
            FileHelpers.SaveAnalysisParameterToGarteniaAnalysisTemplateFile(presenter.GetAnalysisProperties(), documents.SaveLayout());

            using var view2 = new AnalysisViewControl();
            var presenter2 = new AnalysisPresenter(view2);
            var template = FileHelpers.ReadGarteniaTemplateAttributesFromFile(file);
            var opened = presenter2.LoadAnalysisProperties(template);
            using var documents2 = new DocumentManagerControl();
            documents2.CreateControl();
            foreach (var args in opened)
                documents2.AddOrActivateAnalysisDocument(args.ParameterSet, args.Measurements);
            documents2.LoadLayout(template["Layout"]);

            Assert.Equal(presenter.GetAnalysisProperties(), presenter2.GetAnalysisProperties());
            Assert.Equal(2, Field<Control>(view2, "ElementLayoutPanel").Controls.Count);
            var layout = new System.Xml.XmlDocument();
            layout.Load(documents2.SaveLayout().ToArray() is var bytes ? new MemoryStream(bytes) : null);
            Assert.Equal(["2 Graph : volts", "1 Table : Scan 1"],
                layout.GetElementsByTagName("Document").Cast<System.Xml.XmlElement>().Select(d => d.GetAttribute("Caption")));
        }

        [Fact]
        public void AddNewInTheCircuitTileGrowsTheCircuitList()
        {
            var circuit = new EquivalentCircuit(_dir);
            using var tile = new GridElementControl(circuit);

            Call(tile, "AddNewEquivalentCircuitButton_Click", tile, EventArgs.Empty);

            Assert.Equal("R1(C1R2) (2)", circuit.GetEquivalentCircuit(1).Description);
        }

        [Fact]
        public void EquivalentCircuitDocumentFitsEachMeasurementIntoTheParameterTableAndGraphs()
        {
            var circuit = new EquivalentCircuit(_dir);
            // its tile fills the circuit list from the config file first
            using var tile = new GridElementControl(circuit);

            using var document = new EquivalentCircuitDocumentControl(circuit, Measurements(), Export());

            var table = Field<DataTable>(document, "_dataTable");
            Assert.Equal(["R1", "R2", "C1", "R1", "R2", "C1", "R1", "R2", "C1", "R1", "R2", "C1"],
                table.Rows.Cast<DataRow>().Select(r => (string)r["Parameter"]));
            // R1 is each part's high-frequency Z' (points 7 and 16 of cell A, twice that for B).
            Assert.Equal([10.5, 24, 21, 48], table.Rows.Cast<DataRow>().Where(r => (string)r["Parameter"] == "R1").Select(r => (double)r["Value"]));
            Assert.Equal(3, Field<FlowLayoutPanel>(document, "flowLayoutPanel1").Controls.Count);
            Assert.NotEmpty(Field<List<Tuple<Measurement, List<DrawData>>>>(document, "_allDrawDataFitting")[0].Item2);

            Answer(DialogResult.OK);
            Call(document, "ExportParameterTableButton_Click", document, EventArgs.Empty);
            var csv = File.ReadAllLines(Directory.GetFiles(Path.Combine(_dir, "exports")).Single());
            Assert.Equal("#;ID;Parameter;Value;Unit;Error", csv[0]);
            Assert.Equal(13, csv.Length);

            // The Kramers-Kronig plots' rows as their CSV export writes them: on each measured
            // frequency the KK Z' lies close to the measured Z' (the data are consistent).
            Answer(DialogResult.OK);
            Call(document, "ExportKramersKronigAsCSV", document, EventArgs.Empty);
            var kk = File.ReadAllLines(Directory.GetFiles(Path.Combine(_dir, "exports"), "*_KramersKronig.csv").Single())
                .Skip(2).Select(l => l.Split(';')).ToList();
            Assert.Equal(6, kk.Count);
            Assert.All(kk, row => Assert.Equal(double.Parse(row[2]), double.Parse(row[4]), 0.1));
        }
    }
}

/*
 * The Analysis tab's jobs (issues 12 and 13) through the program's own classes, on two CycliScan
 * measurement files made from the data server's schema: adding files and element tiles, deleting a
 * tile, the graph and table documents with their CSV exports, a template saved and opened again
 * with its document layout, and the equivalent-circuit document's fit.
 */
using System.Data;
using System.Data.SQLite;
using System.Reflection;
using System.Windows.Forms;
using CycliLab.AnalysisView;
using CycliLab.DetailView;
using CycliLab.DetailView.AnalysisViews;
using CycliLab.Main.FileHelper;
using CycliLab.Main.SettingsScreen;
using DevExpress.XtraBars.Docking2010.Views;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.MeasurementData.MeasurementObjects;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.DynamicParameters.Analysis;
using Entities.NewInstructions.ParameterSets;
using Entities.NewInstructions.ParameterSets.Analysis;
using Entities.UIBuilder.Graphs;
using Xunit;

namespace CycliLab.Tests
{
    public class AnalysisTests : IDisposable
    {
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

        private static T Field<T>(object owner, string name)
            => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        private static object Call(object owner, string name, params object[] args)
            => owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);

        // Sets a parameter through its own typed Value, as its grid row does.
        private static void Set(IGarteniaParameterSet set, string name, object value)
        {
            var parameter = set.Parameters.Single(p => p.Name == name);
            parameter.GetType().GetProperties().First(p => p.Name == "Value").SetValue(parameter, value);
        }

        // Answers the next message box with the given button once it shows.
        private static void Answer(DialogResult result)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (_, _) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box == null) return;
                timer.Dispose();
                box.DialogResult = result;
            };
            timer.Start();
        }

        private static List<double> Values(DrawData data) => data.DataY.ToList();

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
        public void TableDocumentShowsABandPerMeasurementAndExportsOneFilePerMeasurement()
        {
            var table = new Table();
            Set(table, "TableData", new List<Enum> { DataType.Time, DataType.Potential });

            using var document = new TableDocumentControl(table, Measurements(), Export(onePerMeasurement: true));
            var rows = Field<DataTable>(document, "_dataTable");
            Assert.Equal(4, rows.Columns.Count);
            Assert.Equal(18, rows.Rows.Count);

            var files = ExportHelper.ExportTableData(table, Field<List<Measurement>>(document, "_measurements"), document.ExportSettings);
            Assert.Equal(2, files.Count);
            var lines = File.ReadAllLines(files[0]);
            Assert.Equal(19, lines.Length);
            Assert.Equal("10;3.01;", lines[1]);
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

            // as FileHelpers' save writes it: version, properties, "Layout=" and the layout's bytes
            var file = Path.Combine(_dir, "t.itf");
            using (var writer = new StreamWriter(file))
            {
                writer.WriteLine("Version=1");
                foreach (var property in presenter.GetAnalysisProperties())
                    writer.WriteLine(property.Key + "=" + property.Value);
                writer.WriteLine("Layout=");
                writer.Flush();
                writer.BaseStream.Write(documents.SaveLayout().ToArray());
            }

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
        public void EquivalentCircuitDocumentFitsEachMeasurementIntoTheParameterTableAndGraphs()
        {
            var circuit = new EquivalentCircuit(_dir);
            // its tile fills the circuit list from the config file first
            using var tile = new GridElementControl(circuit);

            using var document = new EquivalentCircuitDocumentControl(circuit, Measurements(), Export());

            var table = Field<DataTable>(document, "_dataTable");
            Assert.Equal(["R1", "R2", "C1", "R1", "R2", "C1", "R1", "R2", "C1", "R1", "R2", "C1"],
                table.Rows.Cast<DataRow>().Select(r => (string)r["Parameter"]));
            Assert.Equal(3, Field<FlowLayoutPanel>(document, "flowLayoutPanel1").Controls.Count);
            Assert.NotEmpty(Field<List<Tuple<Measurement, List<DrawData>>>>(document, "_allDrawDataFitting")[0].Item2);

            Answer(DialogResult.OK);
            Call(document, "ExportParameterTableButton_Click", document, EventArgs.Empty);
            var csv = File.ReadAllLines(Directory.GetFiles(Path.Combine(_dir, "exports")).Single());
            Assert.Equal("#;ID;Parameter;Value;Unit;Error", csv[0]);
            Assert.Equal(13, csv.Length);
        }
    }
}

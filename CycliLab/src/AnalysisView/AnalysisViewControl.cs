/*
 * Keeps the analysis screen's two pieces of state in step: the chosen measurements and the element
 * layout held in an AnalysisParameter. Measurements arrive from the database dialog, the file
 * picker or drag and drop. Each becomes a Measurement stored by its database path, and
 * CloseDatabases is called on it when it leaves the list. Tiles are drawn from the parameter's
 * Levels once InitializeAnalysis or LoadAnalysis has set the parameter, which most actions throw
 * without. Opening or refreshing detail views is left to event subscribers, who receive a level
 * with a snapshot of the current measurements.
 */
using System.ComponentModel;
using CycliLab.AnalysisView.SelectDatasetsScreen;
using CycliLab.Events;
using CycliLab.Main.FileHelper;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Entities.MeasurementData.MeasurementObjects;
using Entities.NewInstructions.ParameterSets;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.DynamicParameters;
using Entities.NewInstructions.Parameters.DynamicParameters.Analysis;
using Entities.UIBuilder.PopUp;
using NLog;

namespace CycliLab.AnalysisView;

internal partial class AnalysisViewControl : UserControl, IAnalysisView
{
    /// <summary>
    /// Tiles by level key, so drawing a key again replaces its entry here.
    /// </summary>
    private readonly Dictionary<int, GridElementControl> _elements = [];
    /// <summary>
    /// Measurements keyed by FileAndPathDatabase; code that removes an entry calls CloseDatabases
    /// on it first.
    /// </summary>
    private readonly Dictionary<string, Measurement> _selectedMeasurements = [];
    /// <summary>
    /// Grid rows: the database selection followed by manually added files. OpenDatasetScreen swaps
    /// the instance, so the grid's DataSource must be reassigned whenever it is replaced.
    /// </summary>
    private BindingList<MeasurementInfo> _selectedMeasurementInfos = [];
    /// <summary>
    /// Files added by picker or drop, kept apart so a new database selection does not discard them.
    /// </summary>
    private List<MeasurementInfo> _manualSelectedMeasurementInfos = [];
    private List<MeasurementInfo> _databaseSelectedMeasurementInfos = [];
    
    private AnalysisParameter? _parameter;
    /// <summary>
    /// Sort and filter of the dataset dialog, handed back to it so the next opening shows the same
    /// view.
    /// </summary>
    private GridColumnSortInfoCollection? _sortInfo;
    private ViewFilter? _filterInfo;

    /// <summary>
    /// Raised once per level to open a view; RefreshDetailView carries the same arguments for views
    /// already open.
    /// </summary>
    public event EventHandler<AnalysisDetailViewEventArgs>? OpenDetailView;
    public event EventHandler<AnalysisDetailViewEventArgs>? RefreshDetailView;
    /// <summary>
    /// Carries the Guid of a tile whose deletion the user confirmed.
    /// </summary>
    public event EventHandler<Guid>? DeleteElement;

    private static readonly NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

    public AnalysisViewControl()
    {
        InitializeComponent();
        // Binds the grid to the empty list at once so files added before any database selection
        // show up.
        SelectedMeasurementsGridControl.DataSource = _selectedMeasurementInfos;
    }
    
    public AnalysisViewControl GetView()
    {
        return this;
    }

    public void InitializeAnalysis(AnalysisParameter analysisParameter)
    {
        _parameter = analysisParameter;
        DrawGroups();
    }

    /// <summary>
    /// Draws the layout and returns one argument set per level without raising OpenDetailView,
    /// leaving the caller to decide what to open. Each set gets its own copy of the measurement
    /// list.
    /// </summary>
    public List<AnalysisDetailViewEventArgs> LoadAnalysis(AnalysisParameter analysisParameter)
    {
        InitializeAnalysis(analysisParameter);

        List<AnalysisDetailViewEventArgs> args = [];
        foreach (var level in analysisParameter.Levels.Values)
        {
            args.Add(new AnalysisDetailViewEventArgs(level, _selectedMeasurements.Values.ToList()));
        }

        return args;
    }

    /// <summary>
    /// A template drop rebuilds the whole layout; drops are ignored until a parameter exists.
    /// </summary>
    private void ElementLayoutPanel_DragDrop(object sender, DragEventArgs e)
    {
        if (_parameter == null)
        {
            return;
        }

        var files = (string[]?)e.Data?.GetData(DataFormats.FileDrop);

        if (files != null)
        {
            // Every file must be .itf, but only the first is read; its attributes overwrite the
            // parameter's properties before the layout is redrawn, and the returned argument list
            // is not used here.
            var isOnlyItf = files.All(f => Path.GetExtension(f).Equals(".itf", StringComparison.OrdinalIgnoreCase));
            if (isOnlyItf)
            {
                var attributes = FileHelpers.ReadGarteniaTemplateAttributesFromFile(files[0]);
                _parameter.LoadProperties(attributes, null, null);
                LoadAnalysis(_parameter);
            }
        }
    }

    private void ElementLayoutPanel_DragEnter(object sender, DragEventArgs e)
    {
        ComputeDragEnter(e, ".itf");
    }

    /// <summary>
    /// The dialog starts from the previous database choice, sort and filter and hands back the new
    /// ones.
    /// </summary>
    private void OpenDatasetScreen(object sender, EventArgs e)
    {
        ArgumentNullException.ThrowIfNull(_parameter, nameof(_parameter));

        DatasetSelectForm form = new(
            _parameter.ConfigDatabaseDirectory, 
            new DatasetSelectDialogInfo(_databaseSelectedMeasurementInfos, _sortInfo, _filterInfo));
        var args = form.OpenDialog();
        _databaseSelectedMeasurementInfos = args.Measurements;
        _filterInfo = args.FilterInfo;
        _sortInfo = args.SortInfo;

        // A database folder picked in the dialog becomes the parameter's default for later
        // openings and for new equivalent circuits.
        if (form.IndexDatabaseFileDirectory != null)
        {
            _parameter.ConfigDatabaseDirectory = form.IndexDatabaseFileDirectory;
        }

        _selectedMeasurementInfos.Clear();
        // Manual files survive a new database choice because they are appended after the database
        // rows.
        _selectedMeasurementInfos = new BindingList<MeasurementInfo>(_databaseSelectedMeasurementInfos
            .Concat(_manualSelectedMeasurementInfos)
            .ToList());
        SelectedMeasurementsGridControl.DataSource = _selectedMeasurementInfos;

        //close database when it's removed from the list
        var keysToBeDeleted = _selectedMeasurements
            .Where(pair => !_selectedMeasurementInfos.Any(x => x.FileAndPathDatabase == pair.Key))
            .Select(x => x.Key)
            .ToList();
        
        // Closes and drops every measurement whose path left the grid: with A and B held and the
        // new list holding B and C, A is closed here and C is added below.
        foreach (var key in keysToBeDeleted)
        {
            _selectedMeasurements.TryGetValue(key, out var measurement);
            measurement?.CloseDatabases();
            _selectedMeasurements.Remove(key);
        }

        // Only paths not already held get a new Measurement, so files kept across selections are
        // not created again.
        foreach (var measurementInfo in _selectedMeasurementInfos
                     .Where(mi => !_selectedMeasurements.ContainsKey(mi.FileAndPathDatabase)))
        {
            _selectedMeasurements.TryAdd(measurementInfo.FileAndPathDatabase,
                new Measurement(measurementInfo.FileAndPathDatabase, measurementInfo));
        }
    }

    private void AddFileButton_Click(object sender, EventArgs e)
    {
        OpenFileDialog fileDialog = new()
        {
            Filter = @"Gartenia measurement file (*.idf.sqlite)|*.idf.sqlite",
            Title = @"Select Gartenia measurement file(s)"
        };
        if (fileDialog.ShowDialog() == DialogResult.OK)
        {
            LoadMeasurementFromFile(fileDialog.FileName);
            
        }
    }

    /// <summary>
    /// The focused data-source row index addresses _selectedMeasurementInfos directly because that
    /// list is the grid's DataSource.
    /// </summary>
    private void DeleteSelectedFile_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        int i = SelectedMeasurementsGridView.GetFocusedDataSourceRowIndex();
        MeasurementInfo measurementInfo = _selectedMeasurementInfos[i];
        _selectedMeasurements.TryGetValue(measurementInfo.FileAndPathDatabase, out var measurement);
        measurement?.CloseDatabases();
        _selectedMeasurements.Remove(measurementInfo.FileAndPathDatabase);
        _selectedMeasurementInfos.RemoveAt(i);
        // The row came from one of the two source lists; removing from both is harmless since
        // List.Remove of an absent item does nothing.
        _manualSelectedMeasurementInfos.Remove(measurementInfo);
        _databaseSelectedMeasurementInfos.Remove(measurementInfo);
    }

    private void SelectedMeasurementsGridControl_DragEnter(object sender, DragEventArgs e)
    {
        ComputeDragEnter(e, ".sqlite");
    }

    private void SelectedMeasurementsGridControl_DragDrop(object sender, DragEventArgs e)
    {
        var files = (string[]?)e.Data?.GetData(DataFormats.FileDrop);
        if (files != null)
        {
            // ".sqlite" is checked because Path.GetExtension returns only the last extension, so
            // "run.idf.sqlite" yields ".sqlite".
            var isOnlyIdfOrIdfSqlite = files.All(f => Path.GetExtension(f).Equals(".sqlite", StringComparison.OrdinalIgnoreCase));
            if (isOnlyIdfOrIdfSqlite)
            {
                foreach (var file in files)
                {
                    LoadMeasurementFromFile(file);
                }
            }
        }
    }

    /// <summary>
    /// Shared by the picker and drops. The database path in MeasurementInfo is the duplicate key,
    /// so adding the same file twice shows an error instead of a second row. Exceptions are logged
    /// and reported rather than passed to the UI.
    /// </summary>
    private void LoadMeasurementFromFile(string path)
    {
        try
        {
            Measurement measurement = new(path);
            // The method check runs before TryAdd, so a rejected measurement never enters any
            // list.
            if (!measurement.MeasurementInfo.IsCycliScanMethod())
            {
                GarteniaMessageBox.ErrorMessageBox("Only CycliScan measurements are supported.");
                return;
            }

            if (_selectedMeasurements.TryAdd(measurement.MeasurementInfo.FileAndPathDatabase, measurement))
            {
                _manualSelectedMeasurementInfos.Add(measurement.MeasurementInfo);
                _selectedMeasurementInfos.Add(measurement.MeasurementInfo);
            }
            else
            {
                GarteniaMessageBox.ErrorMessageBox("Measurement has already been added.");
            }
        }
        catch (Exception ex)
        {
            _logger.Error(ex, "Error while adding measurement to analysis");
            GarteniaMessageBox.ErrorMessageBox("Something went wrong");
        }
    }

    /// <summary>
    /// Rebuilds every tile from scratch; the loop uses positions 0 to Count-1 as keys, so it relies
    /// on Levels being keyed by consecutive numbers from 0.
    /// </summary>
    private void DrawGroups()
    {
        ArgumentNullException.ThrowIfNull(_parameter, nameof(_parameter));
        
        ElementLayoutPanel.Controls.Clear();
        _elements.Clear();
        for (var i = 0; i < _parameter.Levels.Count; i++)
        {
            DrawGridElement(i);
        }
    }

    private void AddNewGroup()
    {
        ArgumentNullException.ThrowIfNull(_parameter, nameof(_parameter));

        // The cap compares the number of tiles on the panel with UpperBound.
        if (ElementLayoutPanel.Controls.Count == _parameter.UpperBound)
        {
            GarteniaMessageBox.WarningMessageBox("Maximal number of elements has been reached");
            return;
        }
        
        // Draws the last entry of Levels, which is why each Add button calls the parameter's Add
        // method before this.
        DrawGridElement(_parameter.Levels.Last().Key);
    }

    private void DrawGridElement(int key)
    {
        ArgumentNullException.ThrowIfNull(_parameter, nameof(_parameter));
        
        GridElementControl control = new(_parameter.Levels[key]);
        control.DoubleClickElement += OnElementDoubleClicked;
        control.DeleteElement += OnElementDeleted;
        _elements[key] = control;
        ElementLayoutPanel.Controls.Add(control);
    }

    private void AddGraphButton_Click(object sender, EventArgs e)
    {
        ArgumentNullException.ThrowIfNull(_parameter, nameof(_parameter));

        _parameter.AddGraph();
        AddNewGroup();
    }

    private void AddEquivalentCircuitButton_Click(object sender, EventArgs e)
    {
        ArgumentNullException.ThrowIfNull(_parameter, nameof(_parameter));

        // A layout may hold only one equivalent circuit.
        if (_parameter.ContainsEquivalentCircuit())
        {
            GarteniaMessageBox.ErrorMessageBox("There can only be one equivalent circuit");
            return;
        }
        
        _parameter.AddEquivalentCircuit(_parameter.ConfigDatabaseDirectory);
        AddNewGroup();
    }

    private void AddTableButton_Click(object sender, EventArgs e)
    {
        ArgumentNullException.ThrowIfNull(_parameter, nameof(_parameter));
        _parameter.AddTable();
        AddNewGroup();
    }

    //EventHandlers
    public void OnElementDeleted(object sender, ElementChangeEventArgs e)
    {
        // Nothing changes unless the user answers OK; then the level leaves the parameter,
        // subscribers get the element's Guid, and the tile leaves the panel.
        if (GarteniaMessageBox.WarningMessageBoxWithDialogResult("Are you sure you want to delete this element?") == DialogResult.OK)
        {
            _parameter?.DeleteLine(e.Level);
            DeleteElement?.Invoke(this, e.Guid);
            ElementLayoutPanel.Controls.Remove(sender as GridElementControl);
        }
    }

    public void OnElementDoubleClicked(object sender, ElementChangeEventArgs e)
    {
        ArgumentNullException.ThrowIfNull(_parameter, nameof(_parameter));
        
        // The wait cursor doubles as a busy flag: a request arriving while another runs returns at
        // once, and removeCursor stays false so the finally block leaves the running call's cursor
        // alone.
        var removeCursor = true;

        try
        {
            if (Cursor == Cursors.WaitCursor)
            {
                removeCursor = false;
                return;
            }
            Cursor = Cursors.WaitCursor;
            
            // Subscribers run synchronously, so the cursor stays busy until every handler has
            // returned.
            OpenDetailView?.Invoke(this,
                new AnalysisDetailViewEventArgs(_parameter.Levels[e.Level], _selectedMeasurements.Values.ToList()));
        }
        finally
        {
            if (removeCursor)
            {
                Cursor = Cursors.Default;
            }
        }
    }

    /// <summary>
    /// Same busy-cursor guard; raises OpenDetailView for each level in turn.
    /// </summary>
    private void ShowAllButton_Click(object sender, EventArgs e)
    {
        ArgumentNullException.ThrowIfNull(_parameter, nameof(_parameter));

        var removeCursor = true;

        try
        {
            if (Cursor == Cursors.WaitCursor)
            {
                removeCursor = false;
                return;
            }
            Cursor = Cursors.WaitCursor;
            
            foreach (var paramSet in _parameter.Levels.Values)
            {
                OpenDetailView?.Invoke(this, new AnalysisDetailViewEventArgs(paramSet, _selectedMeasurements.Values.ToList()));
            }
        }
        finally
        {
            if (removeCursor)
            {
                Cursor = Cursors.Default;
            }
        }
    }

    /// <summary>
    /// Same guard; raises RefreshDetailView for every level.
    /// </summary>
    private void RefreshButton_Click(object sender, EventArgs e)
    {
        ArgumentNullException.ThrowIfNull(_parameter, nameof(_parameter));

        var removeCursor = true;

        try
        {
            if (Cursor == Cursors.WaitCursor)
            {
                removeCursor = false;
                return;
            }
            Cursor = Cursors.WaitCursor;
            
            foreach (var paramSet in _parameter.Levels.Values)
            {
                RefreshDetailView?.Invoke(this,
                    new AnalysisDetailViewEventArgs(paramSet, _selectedMeasurements.Values.ToList()));
            }
        }
        finally
        {
            if (removeCursor)
            {
                Cursor = Cursors.Default;
            }
        }
    }

    /// <summary>
    /// Sets Copy only when all dragged files share the extension, compared case-insensitively, so
    /// ".ITF" also passes; without file-drop data the effect is left unchanged.
    /// </summary>
    private static void ComputeDragEnter(DragEventArgs e, string extension)
    {
        if (e.Data?.GetDataPresent(DataFormats.FileDrop) == true)
        {
            var files = (string[]?)e.Data.GetData(DataFormats.FileDrop);
            if (files != null)
            {
                var isOnlyCorrectDataFormat = files.All(f => Path.GetExtension(f).Equals(extension, StringComparison.OrdinalIgnoreCase));
                if (isOnlyCorrectDataFormat)
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }
    }
}

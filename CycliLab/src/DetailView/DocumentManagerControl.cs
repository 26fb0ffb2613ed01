/*
 * Manages the tabbed document area. Live channel tabs are keyed by channel ID, and analysis tabs
 * for graphs, tables and equivalent circuits are keyed by their parameter set's Guid. Each
 * analysis tab is recorded twice: its control in a per-kind dictionary and its tab document in
 * _analysisDocuments, and the open, close and closing-event paths keep both in step. Asking again
 * for an open key refreshes and activates that tab instead of adding a second one. Tab captions
 * follow DescriptionChanged events, export settings are pushed to every analysis control, and
 * layouts are saved or restored as XML.
 */
using CycliLab.DetailView.AnalysisViews;
using CycliLab.Events;
using CycliLab.Exceptions;
using CycliLab.Main.SettingsScreen;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using Entities.MeasurementData.MeasurementObjects;
using Entities.NewInstructions.ParameterSets;
using Entities.NewInstructions.ParameterSets.Analysis;
using Entities.UIBuilder.PopUp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace CycliLab.DetailView;

internal partial class DocumentManagerControl : UserControl
{
    /// <summary>
    /// Keyed by channel ID, which is also the live tab's caption; the closing and activation
    /// handlers find live tabs by caption through this key.
    /// </summary>
    private readonly Dictionary<string, DetailViewControl> _tabsLive = [];
    private readonly Dictionary<Guid, TableDocumentControl> _tabsAnalysisTable = [];
    private readonly Dictionary<Guid, GraphDocumentControl> _tabsAnalysisGraph = [];
    private readonly Dictionary<Guid, EquivalentCircuitDocumentControl> _tabsEquivalentCircuit = [];
    /// <summary>
    /// Holds the tab document for each analysis Guid across all three kinds; it is used to close by
    /// Guid, rename captions and push export settings.
    /// </summary>
    private readonly Dictionary<Guid, BaseDocument> _analysisDocuments = [];

    public event EventHandler<EventArgs> CloseDetailView;
    public event EventHandler<LiveDetailViewEventArgs> ActivateDetailView;

    /// <summary>
    /// Starts as new ExportSettings(true) and is passed to each analysis control when that control
    /// is created.
    /// </summary>
    public ExportSettings ExportSettings { get; private set; } = new ExportSettings(true);

    public DocumentManagerControl()
    {
        InitializeComponent();
    }


    // Document handling (open, close, refresh...)

    public void AddOrActivateLiveDocument(string channelId, Measurement measurement)
    {
        // A repeat request for the same channel reuses the tab, which takes the new measurement
        // and comes to the front, so there is at most one live tab per channel ID.
        if (_tabsLive.TryGetValue(channelId, out DetailViewControl control))
        {
            control.UpdateMeasurement(measurement);
            TabbedView.ActivateDocument(control);
            return;
        }

        DetailViewControl newTabControl = new(measurement);
        _tabsLive[channelId] = newTabControl;
        TabbedView.AddDocument(newTabControl, channelId);
    }

    /// <summary>
    /// Picks a branch by the parameter set's runtime type; a set that is not a Graph, Table or
    /// EquivalentCircuit opens nothing. A new tab is named after the description, recorded in both
    /// dictionaries, and subscribed once to DescriptionChanged so later renames reach its caption.
    /// </summary>
    public void AddOrActivateAnalysisDocument(IGarteniaParameterSet parameterSet, List<Measurement> measurements)
    {
        // Graph
        if (parameterSet is Graph)
        {
            if (_tabsAnalysisGraph.TryGetValue(parameterSet.Guid, out GraphDocumentControl control))
            {
                RefreshAnalysisDocument(parameterSet, measurements);
                TabbedView.ActivateDocument(control);
                return;
            }

            GraphDocumentControl newTabControl = new(parameterSet, measurements, ExportSettings);
            _tabsAnalysisGraph[parameterSet.Guid] = newTabControl;
            BaseDocument document = TabbedView.AddDocument(newTabControl, parameterSet.Description);
            document.Control.Name = parameterSet.Description;
            // TryAdd keeps any entry already stored under this Guid and returns false instead of
            // throwing.
            _analysisDocuments.TryAdd(parameterSet.Guid, document);
            parameterSet.DescriptionChanged += ParameterSet_DescriptionChanged;

            return;
        }

        // Table
        if (parameterSet is Table)
        {
            if (_tabsAnalysisTable.TryGetValue(parameterSet.Guid, out TableDocumentControl control))
            {
                RefreshAnalysisDocument(parameterSet, measurements);
                TabbedView.ActivateDocument(control);
                return;
            }

            TableDocumentControl newTabControl = new(parameterSet, measurements, ExportSettings);
            _tabsAnalysisTable[parameterSet.Guid] = newTabControl;
            BaseDocument document = TabbedView.AddDocument(newTabControl, parameterSet.Description);
            document.Control.Name = parameterSet.Description;
            _analysisDocuments.TryAdd(parameterSet.Guid, document);
            parameterSet.DescriptionChanged += ParameterSet_DescriptionChanged;

            return;
        }

        // Equivalent circuit
        if (parameterSet is EquivalentCircuit)
        {
            if (_tabsEquivalentCircuit.TryGetValue(parameterSet.Guid, out EquivalentCircuitDocumentControl control))
            {
                RefreshAnalysisDocument(parameterSet, measurements);
                TabbedView.ActivateDocument(control);
                return;
            }

            EquivalentCircuitDocumentControl newTabControl = new(parameterSet, measurements, ExportSettings);
            _tabsEquivalentCircuit[parameterSet.Guid] = newTabControl;
            BaseDocument document = TabbedView.AddDocument(newTabControl, parameterSet.Description);
            document.Control.Name = parameterSet.Description;
            _analysisDocuments.TryAdd(parameterSet.Guid, document);
            parameterSet.DescriptionChanged += ParameterSet_DescriptionChanged;
        }
    }

    /// <summary>
    /// Only refreshes a tab that is already open; an unknown Guid or unsupported type does nothing,
    /// and no tab is added or activated.
    /// </summary>
    public void RefreshAnalysisDocument(IGarteniaParameterSet parameterSet, List<Measurement> measurements)
    {
        // Graph
        if (parameterSet is Graph)
        {
            if (_tabsAnalysisGraph.TryGetValue(parameterSet.Guid, out GraphDocumentControl control))
            {
                control.Refresh(parameterSet, measurements);
            }
            return;
        }

        // Table
        if (parameterSet is Table)
        {
            if (_tabsAnalysisTable.TryGetValue(parameterSet.Guid, out TableDocumentControl control))
            {
                control.Refresh(parameterSet, measurements);
            }
            return;
        }

        // Equivalent circuit
        if (parameterSet is EquivalentCircuit)
        {
            if (_tabsEquivalentCircuit.TryGetValue(parameterSet.Guid, out EquivalentCircuitDocumentControl control))
            {
                control.Refresh(parameterSet, measurements);
            }
        }
    }

    public int GetNumberOfDocuments()
    {
        return _tabsLive.Count + _tabsAnalysisGraph.Count + _tabsAnalysisTable.Count + _tabsEquivalentCircuit.Count;
    }

    /// <summary>
    /// An unknown Guid makes the indexer throw KeyNotFoundException, which is swallowed. The Guid
    /// is then removed from every analysis dictionary, and Remove on an absent key does nothing, so
    /// repeat calls have no further effect.
    /// </summary>
    public void CloseDetailScreen(Guid guid)
    {
        try
        {
            TabbedView.Controller.Close(_analysisDocuments[guid]);
        }
        catch (KeyNotFoundException)
        {
        }

        _analysisDocuments.Remove(guid);
        _tabsAnalysisGraph.Remove(guid);
        _tabsAnalysisTable.Remove(guid);
        _tabsEquivalentCircuit.Remove(guid);
    }



    /// <summary>
    /// Closes every tab through the controller, then empties all five dictionaries, live tabs
    /// included.
    /// </summary>
    public void CloseAllDetailScreens()
    {
        TabbedView.Controller.CloseAll();
        _analysisDocuments.Clear();
        _tabsAnalysisGraph.Clear();
        _tabsAnalysisTable.Clear();
        _tabsEquivalentCircuit.Clear();
        _tabsLive.Clear();
    }


    // Layouts

    public MemoryStream SaveLayout()
    {
        // While a live tab is open, the user sees a warning and the call ends in
        // SaveLayoutException, so callers must handle that exception.
        if (_tabsLive.Count > 0)
        {
            GarteniaMessageBox.WarningMessageBox("Live tabs need to be closed before the layout can be saved");
            throw new SaveLayoutException();
        }

        MemoryStream memoryStream = new();
        TabbedView.SaveLayoutToXml(memoryStream);
        return memoryStream;
    }

    public void LoadLayout(string layout)
    {
        // Drops one leading character when the text does not start with '<', so a single character
        // before the XML is tolerated; any other malformed text makes LoadXml throw.
        if (layout[0] != '<') layout = layout.Remove(0, 1);
        XmlDocument xmlDocument = new();
        xmlDocument.LoadXml(layout);

        using MemoryStream memoryStream = new();
        // The XML is written into a stream that is rewound to the start, because the view reads
        // its layout from a stream.
        xmlDocument.Save(memoryStream);
        memoryStream.Position = 0;
        TabbedView.RestoreLayoutFromXml(memoryStream);
    }


    // Export settings
    public void UpdateExportSettings(ExportSettings exportSettings)
    {
        // Assigns the same instance to every open analysis control; tabs created later receive it
        // through their constructors.
        ExportSettings = exportSettings;
        foreach (BaseDocument analysisDocument in _analysisDocuments.Values)
        {
            switch (analysisDocument.Control)
            {
                case GraphDocumentControl graphDocumentControl:
                    graphDocumentControl.ExportSettings = ExportSettings;
                    break;
                case TableDocumentControl tableDocumentControl:
                    tableDocumentControl.ExportSettings = ExportSettings;
                    break;
                case EquivalentCircuitDocumentControl equivalentCircuitDocumentControl:
                    equivalentCircuitDocumentControl.ExportSettings = ExportSettings;
                    break;
            }
        }
    }



    // All events

    private void TabbedView_DocumentAdded(object sender, DocumentEventArgs e)
    {
        if (sender is TabbedView view)
        {
            // Posted with BeginInvoke so that activation runs from the message queue after the add
            // has returned, not inside it.
            BeginInvoke(() => view.Controller.Activate(e.Document));
        }
    }

    /// <summary>
    /// Live tabs are matched by caption; they stop updating and leave _tabsLive. Analysis tabs are
    /// matched by control type, unhook their DescriptionChanged handler and leave both
    /// dictionaries. In both cases CloseDetailView is raised last.
    /// </summary>
    private void TabbedView_DocumentClosing(object sender, DocumentCancelEventArgs e)
    {
        // Live tab
        if (_tabsLive.TryGetValue(e.Document.Caption, out var control))
        {
            control.StopUpdates();
            _tabsLive.Remove(e.Document.Caption);
            CloseDetailView?.Invoke(this, new EventArgs());
            return;
        }

        // Analysis tab
        Guid guid = Guid.Empty;

        switch (e.Document.Control)
        {
            case GraphDocumentControl graphControl:
                graphControl.ParameterSet.DescriptionChanged -= ParameterSet_DescriptionChanged;
                guid = graphControl.ParameterSet.Guid;
                _tabsAnalysisGraph.Remove(guid);
                break;
            case TableDocumentControl tableControl:
                tableControl.ParameterSet.DescriptionChanged -= ParameterSet_DescriptionChanged;
                guid = tableControl.ParameterSet.Guid;
                _tabsAnalysisTable.Remove(guid);
                break;
            case EquivalentCircuitDocumentControl circuitControl:
                circuitControl.ParameterSet.DescriptionChanged -= ParameterSet_DescriptionChanged;
                guid = circuitControl.ParameterSet.Guid;
                _tabsEquivalentCircuit.Remove(guid);
                break;
        }

        // If the control is none of the three kinds, guid stays Guid.Empty, so this removes
        // nothing unless an entry was stored under Guid.Empty.
        _analysisDocuments.Remove(guid);

        CloseDetailView?.Invoke(this, new EventArgs());
    }

    private void DocumentManager_DocumentActivate(object sender, DocumentEventArgs e)
    {
        // The document can be null here. Only live tabs raise ActivateDetailView, passing the
        // control's serial number and the caption as the channel ID.
        if (e.Document != null && _tabsLive.TryGetValue(e.Document.Caption, out var control))
        {
            ActivateDetailView?.Invoke(this, new LiveDetailViewEventArgs(control.SerialNumber, e.Document.Caption));
        }
    }

    private void ParameterSet_DescriptionChanged(object sender, DescriptionChangedEventArgs e)
    {
        // Only tabs that are still recorded are renamed, so events from closed tabs are ignored;
        // the caption and the control name both follow, as they were set when the tab opened.
        if (_analysisDocuments.TryGetValue(e.Guid, out BaseDocument document))
        {
            document.Caption = e.Description;
            document.Control.Name = e.Description;
        }
    }
}

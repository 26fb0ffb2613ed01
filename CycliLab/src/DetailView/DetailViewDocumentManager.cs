/*
 * Gives the rest of the application a thin front over the tabbed document area. Every open,
 * refresh, close, layout and export-settings call goes unchanged to the DocumentManagerControl
 * passed to the constructor. Analysis open and refresh calls first log the parameter set's level
 * at debug level. The control's close and live-activation events are subscribed once in the
 * constructor and re-raised through two public delegate fields, with this object as sender, so
 * listeners never receive the control itself.
 */
using CycliLab.DetailView.AnalysisViews;
using CycliLab.Events;
using CycliLab.Main.SettingsScreen;
using Entities.MeasurementData.MeasurementObjects;
using Entities.NewInstructions.ParameterSets;
using Entities.NewInstructions.ParameterSets.Analysis;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;

namespace CycliLab.DetailView
{
    internal class DetailViewDocumentManager
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        private readonly DocumentManagerControl _documentManagerControl;

        /// <summary>
        /// These are public delegate fields rather than events, so any holder can assign or invoke
        /// them. Both stay null until someone sets them, and the private handlers below then raise
        /// nothing.
        /// </summary>
        public EventHandler<EventArgs> CloseDetailViewEvent;
        public EventHandler<LiveDetailViewEventArgs> ActivateLiveDetailViewEvent;

        public DetailViewDocumentManager(DocumentManagerControl control)
        {
            _documentManagerControl = control;
            _documentManagerControl.CloseDetailView += CloseDetailView;
            _documentManagerControl.ActivateDetailView += ActivateDetailView;
        }

        // Layouts
        public MemoryStream SaveLayout()
        {
            return _documentManagerControl.SaveLayout();
        }

        public void LoadLayout(string layout)
        {
            _documentManagerControl.LoadLayout(layout);
        }


        public void CloseDetailScreen(Guid guid)
        {
            _documentManagerControl.CloseDetailScreen(guid);
        }

        public void CloseAllDetailScreens()
        {
            _documentManagerControl.CloseAllDetailScreens();
        }

        public void AddOrActivateLiveDocument(string channelId, Measurement measurement)
        {
            _documentManagerControl.AddOrActivateLiveDocument(channelId, measurement);
        }

        public void AddOrActivateAnalysisDocument(IGarteniaParameterSet parameterSet, List<Measurement> measurements)
        {
            // Reads parameterSet.Level before forwarding, so a null parameter set throws here
            // rather than inside the control.
            _logger.Debug($"Adding/Activating analysis document at level {parameterSet.Level}");
            _documentManagerControl.AddOrActivateAnalysisDocument(parameterSet, measurements);
        }

        public void RefreshAnalysisDocument(IGarteniaParameterSet parameterSet, List<Measurement> measurements)
        {
            _logger.Debug($"Refreshing analysis document at level {parameterSet.Level}");
            _documentManagerControl.RefreshAnalysisDocument(parameterSet, measurements);
        }

        public int GetNumberOfOpenDocuments()
        {
            return _documentManagerControl.GetNumberOfDocuments();
        }

        public void UpdateExportSettings(ExportSettings exportSettings)
        {
            _documentManagerControl.UpdateExportSettings(exportSettings);
        }

        public ExportSettings GetExportSettings()
        {
            // Returns the control's current instance, which UpdateExportSettings replaces as a
            // whole.
            return _documentManagerControl.ExportSettings;
        }


        private void CloseDetailView(object sender, EventArgs e)
        {
            CloseDetailViewEvent?.Invoke(this, e);
        }

        private void ActivateDetailView(object sender, LiveDetailViewEventArgs e)
        {
            ActivateLiveDetailViewEvent?.Invoke(this, e);
        }
    }
}

/*
 * Contract for an analysis view. It is set up or loaded from an AnalysisParameter, returns its
 * control, and raises events that ask the host to open or refresh detail views or to delete an
 * element by Guid.
 */
using CycliLab.Events;
using Entities.NewInstructions.Parameters.DynamicParameters.Analysis;
using System;
using System.Collections.Generic;

namespace CycliLab.AnalysisView
{
    interface IAnalysisView
    {
        event EventHandler<AnalysisDetailViewEventArgs> OpenDetailView;

        event EventHandler<AnalysisDetailViewEventArgs> RefreshDetailView;

        event EventHandler<Guid> DeleteElement;

        AnalysisViewControl GetView();

        void InitializeAnalysis(AnalysisParameter analysisParameter);

        List<AnalysisDetailViewEventArgs> LoadAnalysis(AnalysisParameter analysisParameter);
    }
}

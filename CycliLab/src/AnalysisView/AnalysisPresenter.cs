/*
 * Wraps one AnalysisParameter that lives as long as the presenter and links it to the analysis
 * view. Settings are saved by gathering the parameter's properties and loaded by filling the same
 * instance and rebuilding the view from it. The view's open, refresh and delete events are
 * re-raised with the presenter as the sender.
 */
using CycliLab.Events;
using Entities.NewInstructions.Parameters.DynamicParameters.Analysis;

namespace CycliLab.AnalysisView;

internal sealed class AnalysisPresenter
{
    private readonly IAnalysisView _analysisView;
    private readonly AnalysisParameter _analysisParameter;
    public EventHandler<AnalysisDetailViewEventArgs>? OpenDetailView;
    public EventHandler<AnalysisDetailViewEventArgs>? RefreshDetailView;
    public EventHandler<Guid>? DeleteElement;


    public AnalysisPresenter(IAnalysisView view)
    {
        _analysisView = view;
        // This instance is never replaced. LoadAnalysisProperties changes it in place, and the
        // view receives the same object both times.
        _analysisParameter = new AnalysisParameter();

        _analysisView.InitializeAnalysis(_analysisParameter);
        _analysisView.OpenDetailView += OnOpenDetailView;
        _analysisView.RefreshDetailView += OnRefreshDetailView;
        _analysisView.DeleteElement += OnDeletingElement;
    }

    public AnalysisViewControl GetView() => _analysisView.GetView();

    public Dictionary<string, string> GetAnalysisProperties() => _analysisParameter.GatherProperties();

    public List<AnalysisDetailViewEventArgs> LoadAnalysisProperties(Dictionary<string, string> properties)
    {
        _analysisParameter.LoadProperties(properties);
        // The properties are loaded first so the view rebuilds from the new values. The view
        // builds the returned list of detail-view args.
        return _analysisView.LoadAnalysis(_analysisParameter);
    }
    
    /// <summary>
    /// Changes only the parameter and does not notify the view. The new path is included the next
    /// time properties are gathered.
    /// </summary>
    public void UpdateIndexDatabaseFilePath(string path) => _analysisParameter.ConfigDatabaseDirectory = path;

    /// <summary>
    /// The sender is replaced with this presenter, so subscribers never see the view object.
    /// </summary>
    private void OnOpenDetailView(object? sender, AnalysisDetailViewEventArgs e) => OpenDetailView?.Invoke(this, e);
    private void OnRefreshDetailView(object? sender, AnalysisDetailViewEventArgs e) => RefreshDetailView?.Invoke(this, e);
    private void OnDeletingElement(object? sender, Guid e) => DeleteElement?.Invoke(this, e);
}

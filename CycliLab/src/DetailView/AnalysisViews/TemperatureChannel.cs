/*
 * The two temperature channels a measurement's analog input module reports (see
 * AnalogInputModuleExtensions.GetTemperatureChannelForAnalogInputModule: 1, 2, or -1 for none).
 */
namespace CycliLab.DetailView.AnalysisViews
{
    internal enum TemperatureChannel
    {
        Channel1 = 1,
        Channel2 = 2,
    }
}

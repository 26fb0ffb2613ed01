/*
 * Pairs one loaded measurement with a tick flag, giving the selection grid a bindable IsSelected
 * field and the nested MeasurementInfo fields for its columns.
 */
using Entities.MeasurementData.MeasurementObjects;

namespace CycliLab.AnalysisView.SelectDatasetsScreen
{
    internal class SelectMeasurementInfo
    {
        public SelectMeasurementInfo(MeasurementInfo measurementInfo)
        {
            MeasurementInfo = measurementInfo;
        }

        public bool IsSelected { get; set; }

        public MeasurementInfo MeasurementInfo { get; private set; }
    }
}

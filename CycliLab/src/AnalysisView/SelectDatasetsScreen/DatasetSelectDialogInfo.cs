/*
 * Carries a list of chosen measurements together with a grid's sort and filter state, storing the
 * given references as they are without copying or checking them.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Entities.MeasurementData.MeasurementObjects;
using System.Collections.Generic;

namespace CycliLab.AnalysisView.SelectDatasetsScreen
{
    internal class DatasetSelectDialogInfo
    {
        /// <summary>
        /// Sort and filter default to null when omitted, so readers must handle a holder that has
        /// no saved sort or filter.
        /// </summary>
        public DatasetSelectDialogInfo(List<MeasurementInfo> measurements,
            GridColumnSortInfoCollection sortInfo = null,
            ViewFilter filterInfo = null)
        {
            this.Measurements = measurements;
            this.SortInfo = sortInfo;
            this.FilterInfo = filterInfo;
        }

        public List<MeasurementInfo> Measurements { get; set; }

        public GridColumnSortInfoCollection SortInfo { get; set; }

        public ViewFilter FilterInfo { get; set; }
    }
}

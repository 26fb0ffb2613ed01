/*
 * Carries a parameter set and the measurements that go with it, so one event can pass both to a
 * subscriber.
 */
using Entities.MeasurementData.MeasurementObjects;
using Entities.NewInstructions.ParameterSets;
using System.Collections.Generic;

namespace CycliLab.Events
{
#nullable disable
    internal class AnalysisDetailViewEventArgs : System.EventArgs
    {
        /// <summary>
        /// Both references are stored as passed, including null, and only this constructor sets
        /// them.
        /// </summary>
        public AnalysisDetailViewEventArgs(IGarteniaParameterSet parameterSet, List<Measurement> measurements)
        {
            ParameterSet = parameterSet;
            Measurements = measurements;
        }
        public IGarteniaParameterSet ParameterSet { get; private set; }
        public List<Measurement> Measurements { get; private set; }
    }
}

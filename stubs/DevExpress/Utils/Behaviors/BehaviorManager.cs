// Stands in for DevExpress.Utils.Behaviors.BehaviorManager: the designer creates one and attaches
// no behaviours, so it is a component that only takes part in initialisation.
using System.ComponentModel;

namespace DevExpress.Utils.Behaviors
{
    /// <summary>Holds behaviours for the controls of a container (none are attached by the program).</summary>
    public class BehaviorManager : Component, ISupportInitialize
    {
        public BehaviorManager() { }

        public BehaviorManager(IContainer container) { container?.Add(this); }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

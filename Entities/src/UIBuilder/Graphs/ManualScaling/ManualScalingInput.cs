/*
 * Plain data holder with no logic; each limit is nullable, so either end of an axis can stay
 * unset.
 */
namespace Entities.UIBuilder.Graphs.ManualScaling
{
    public class ManualScalingInput
    {
        public double? MinX { get; set; }
        public double? MaxX { get; set; }
        public double? MinYLeft { get; set; }
        public double? MaxYLeft { get; set; }
        public double? MinYRight { get; set; }
        public double? MaxYRight { get; set; }
        /// <summary>
        /// Flags are independent of the limits; nothing here reconciles them or checks that a
        /// minimum stays below its maximum.
        /// </summary>
        public bool AutoScaleYLeft { get; set; }
        public bool AutoScaleYRight { get; set; }
        public bool AutoScaleX { get; set; }
    }
}

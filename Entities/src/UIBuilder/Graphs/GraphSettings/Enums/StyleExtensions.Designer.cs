using ScottPlot;

namespace Entities.UIBuilder.Graphs.GraphSettings.Enums
{
    static class PatternExtensions
    {
        public static LinePattern GetLinePattern(Pattern pattern)
        {
            return pattern switch
            {
                Pattern.Solid => LinePattern.Solid,
                Pattern.Dashed => LinePattern.Dashed,
                Pattern.DenselyDashed => LinePattern.DenselyDashed,
                Pattern.Dotted => LinePattern.Dotted,
                _ => LinePattern.Solid
            };
        }
    }

    static class WidthExtensions
    {
        public static float ConvertToLineWidthCoefficient(Width input)
        {
            return input switch
            {
                Width.MuchThinner => 0.5F,
                Width.Thinner => 2F/3,
                Width.Thicker => 1.5F,
                Width.MuchTicker => 2F,
                _ => throw new NotImplementedException()
            };
        }
    }

    static class SizeExtensions
    {
        public static float ConvertToMarkerSizeCoefficient(Size input)
        {
            return input switch
            {
                Size.MuchSmaller => 0.5F,
                Size.Smaller => 2F/3,
                Size.Bigger => 1.5F,
                Size.MuchBigger => 2F,
                _ => throw new NotImplementedException()
            };
        }
    }

}

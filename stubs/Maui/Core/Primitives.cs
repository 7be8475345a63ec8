// Stand-in for Microsoft.Maui's (Microsoft.Maui.Core) shared structs and enums that the app uses: Thickness,
// GridLength, GridUnitType, TextAlignment, LineBreakMode, Aspect, and IActivationState.
namespace Microsoft.Maui
{
    public struct Thickness
    {
        public Thickness(double uniformSize)
            : this(uniformSize, uniformSize, uniformSize, uniformSize)
        {
        }

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; }

        public double Top { get; }

        public double Right { get; }

        public double Bottom { get; }
    }

    public struct GridLength
    {
        public static readonly GridLength Star = new GridLength(1, GridUnitType.Star);

        public GridLength(double value, GridUnitType type)
        {
            Value = value;
            GridUnitType = type;
        }

        public double Value { get; }

        public GridUnitType GridUnitType { get; }

        public static implicit operator GridLength(double absoluteValue)
        {
            return new GridLength(absoluteValue, GridUnitType.Absolute);
        }
    }

    public enum GridUnitType
    {
        Absolute,
        Star,
    }

    public enum TextAlignment
    {
        Start,
        Center,
        End,
    }

    public enum LineBreakMode
    {
        NoWrap,
        WordWrap,
    }

    public enum Aspect
    {
        AspectFit,
    }

    // What the platform hands to Application.CreateWindow; the stand-in's start hands null.
    public interface IActivationState
    {
    }
}

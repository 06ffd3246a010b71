// Stand-in for the FarPoint Spread grid: only the members this program calls (FarPoint.Win).
namespace FarPoint.Win
{
    /// <summary>
    /// Holds style choices only: nothing here draws borders or applies visual styles as Spread
    /// does.
    /// </summary>
    public enum VisualStyles { Auto, On, Off }
    public enum ButtonAlign { Left, Right }
    public enum ComplexBorderSideStyle { None, LightAndDarkDottedLines }

    public class ComplexBorderSide
    {
        public ComplexBorderSide(ComplexBorderSideStyle style) { Style = style; }
        public ComplexBorderSideStyle Style { get; set; }
    }

    public class ComplexBorder
    {
        public ComplexBorder(ComplexBorderSide all) : this(all, all, all, all) { }
        public ComplexBorder(ComplexBorderSide left, ComplexBorderSide top, ComplexBorderSide right, ComplexBorderSide bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
        public ComplexBorderSide Left { get; }
        public ComplexBorderSide Top { get; }
        public ComplexBorderSide Right { get; }
        public ComplexBorderSide Bottom { get; }
    }
}

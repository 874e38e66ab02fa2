// Stand-in for the commercial WinForms control suite's shared types (namespace Infragistics.Win)
// used by the forms. Appearance keeps the image that UltraButton shows; the enums hold only the
// members the forms use.
namespace Infragistics.Win
{
    /// <summary>
    /// Look of a control. Only the image is kept; a button that holds this appearance shows it.
    /// </summary>
    public class Appearance
    {
        public object Image { get; set; }
    }

    /// <summary>
    /// A yes/no setting of a control; only the member the forms set is here.
    /// </summary>
    public enum DefaultableBoolean
    {
        False
    }

    /// <summary>
    /// Border style of an element; kept, not drawn.
    /// </summary>
    public enum UIElementBorderStyle
    {
        Inset
    }
}

// Stand-in for the DevComponents DotNetBar style objects and enums: they only hold their values.
using System;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public class ElementStyle
    {
        public string Name { get; set; }
        public string Class { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color TextColor { get; set; }
        public int BackColorGradientAngle { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
    }

    /// <summary>The style of a PanelEx.</summary>
    public class ItemStyle
    {
        public ItemStyle()
        {
            BackColor1 = new ColorEx();
            BackColor2 = new ColorEx();
            ForeColor = new ColorEx();
            BorderColor = new ColorEx();
        }

        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; private set; }
        public ColorEx BackColor2 { get; private set; }
        public ColorEx ForeColor { get; private set; }
        public ColorEx BorderColor { get; private set; }
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
    }

    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public enum eCornerType { Square, Rounded }
    public enum eDotNetBarStyle { StyleManagerControlled, Office2007, Metro, VS2005, OfficeXP }
    /// <summary>
    /// Only Solid is defined here, so it has the value 0. DotNetBar's eStyleBorderType has other
    /// border kinds as well, None among them, so a stored or cast number may not mean the same
    /// border there.
    /// </summary>
    public enum eStyleBorderType { Solid }
    public enum eColorSchemePart
    {
        BarBackground, BarDockedBorder, ItemPressedBackground, ItemPressedBackground2, ItemText, PanelBackground,
        PanelBackground2, PanelBorder, PanelItemBackground, PanelItemBackground2, PanelText
    }
    public enum eShortcut { F2, AltDown }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eButtonStyle { Default, ImageAndText }
    public enum eButtonColor { OrangeWithBackground, Flat, BlueWithBackground }
    public enum eBorderType { SingleLine }
    public enum eImagePosition { Left, Right, Bottom }
    public enum eStyleTextAlignment { Near }
    public enum eItemAlignment { Near, Far }
    public enum eSplitterStyle { Office2007 }
    public enum eBorderSide { Bottom }
    public enum eOrientation { Horizontal, Vertical }
    public enum ePropertyGridHelpType { Tooltip }
    public enum eBarType { Toolbar, StatusBar }
    [Flags]
    public enum eTaskDialogButton { Yes = 1, No = 2 }
    public enum eTaskDialogIcon { Question }
    public enum eTaskDialogResult { None, Yes, No }
}

// Stand-in for the Infragistics WinForms controls (shared types and group box): only the members this program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum TextPlacement { BelowImage, RightOfImage, Left, WestOutsideBorder, Hide, Hidden }
    public enum UIElementBorderStyle { Rounded1, Dotted }
    public enum DropDownStyle { DropDownList }

    /// <summary>Look of an element. Image is an image, or an index into the owner's small image list.</summary>
    public class Appearance
    {
        private Color backColor;
        internal event Action Changed;

        public object Image { get; set; }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Changed?.Invoke(); }
        }

        internal static Image Resolve(object image, ImageList list)
        {
            if (image is int i)
                return list != null && i >= 0 && i < list.Images.Count ? list.Images[i] : null;
            return image as Image;
        }
    }

    /// <summary>An entry of a combo editor: shows DisplayText, carries DataValue and Tag.</summary>
    public class ValueListItem
    {
        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public object Tag { get; set; }

        public override string ToString()
        {
            return DisplayText ?? Convert.ToString(DataValue);
        }
    }
}

namespace Infragistics.Win.Misc
{
    public enum GroupBoxViewStyle { Office2003 }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public bool SupportThemes { get; set; }
        public GroupBoxViewStyle ViewStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

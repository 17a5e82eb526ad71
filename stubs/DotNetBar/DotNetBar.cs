/*
 * Stand-in for the DevComponents DotNetBar control suite, a commercial library that can't be had
 * here. Each control is its Windows Forms counterpart, and holds only the members that About.cs
 * and Loader.cs use; those that only style a control keep what is set and change nothing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eCornerType { Square }
    public enum eButtonColor { OrangeWithBackground }
    public enum eDotNetBarStyle { StyleManagerControlled }
    public enum eStyle { Metro }

    public class BackgroundStyle
    {
        public eCornerType CornerType { get; set; }
    }

    public class LabelX : Label
    {
        public BackgroundStyle BackgroundStyle { get; } = new BackgroundStyle();
    }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    public class StyleManager : Component
    {
        public StyleManager(IContainer container)
        {
            container.Add(this);
        }

        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class Border
    {
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
    }

    public class TextBoxX : TextBox
    {
        public Border Border { get; } = new Border();
        public Color DisabledBackColor { get; set; }
        public bool PreventEnterBeep { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro
{
    public class MetroForm : Form
    {
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public class MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvas, Color accent)
        {
        }
    }
}

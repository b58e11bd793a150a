// Stand-in for the AntdUI control library, which the package registry does not serve.
// Each control is the plain Windows Forms control it is named after; the members that
// Windows Forms lacks only keep the look that the designer files set.
namespace AntdUI
{
    public enum TTypeMini
    {
        Primary,
        Success
    }

    public class Button : System.Windows.Forms.Button
    {
        public TTypeMini Type { get; set; }

        public int Radius { get; set; }
    }

    public class Input : System.Windows.Forms.TextBox
    {
        public string PlaceholderText { get; set; }
    }

    public class Label : System.Windows.Forms.Label
    {
    }

    public class Panel : System.Windows.Forms.Panel
    {
        public int Shadow { get; set; }
    }
}

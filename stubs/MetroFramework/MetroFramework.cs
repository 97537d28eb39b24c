// Stand-in for the MetroFramework UI library, which no package registry serves here: a plain
// Windows Forms form and message box with only the members that OFMapp calls.
namespace MetroFramework
{
    using System.Windows.Forms;

    /// <summary>
    /// The colour styles that a form can take; only the ones the program sets.
    /// </summary>
    public enum MetroColorStyle
    {
        Default,
        Red
    }

    /// <summary>
    /// Shows a message box over its owner and hands back the user's answer.
    /// </summary>
    public static class MetroMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string title, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, text, title, buttons);
        }

        public static DialogResult Show(IWin32Window owner, string text, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, title, buttons, icon);
        }
    }
}

namespace MetroFramework.Forms
{
    using System.Windows.Forms;

    /// <summary>
    /// A form that carries a colour style.
    /// </summary>
    public class MetroForm : Form
    {
        public MetroColorStyle Style { get; set; }
    }
}

// The partials import these namespaces without using a type from them.
namespace MetroFramework.Controls
{
    internal static class NamespaceMarker
    {
    }
}

namespace MetroFramework.Components
{
    internal static class NamespaceMarker
    {
    }
}

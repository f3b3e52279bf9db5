using System.Windows.Forms;

namespace JalleRel.Anavise
{
    /// <summary>
    /// A child window whose menu and tool strip the main window merges into its own.
    /// </summary>
    internal interface IMdiChildForm
    {
        ToolStrip ChildToolStrip { get; }
        MenuStrip ChildMenuStrip { get; }
    }
}

using System.Windows.Forms;

namespace Ralvenor.VoyagerLibrary.WinForms.Base
{
    /// <summary>
    /// Base class of the application's Windows Forms dialogs.
    /// </summary>
    public partial class FormBase : Form
    {
    }
}

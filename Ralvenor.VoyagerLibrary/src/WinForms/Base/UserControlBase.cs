using System.Windows.Forms;

namespace Ralvenor.VoyagerLibrary.WinForms.Base
{
    /// <summary>
    /// Base class of the application's Windows Forms user controls.
    /// </summary>
    public partial class UserControlBase : UserControl
    {
    }
}

using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Ralvenor.VoyagerLibrary.WinForms.Persistance
{
    /// <summary>
    /// Saves and restores a window's bounds and state, one small text file per form name in the
    /// user's application data folder.
    /// </summary>
    public static partial class WinFormsPersistanceHelper
    {
        private static string stateFile(Form form)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                Path.Combine("Ralvenor", "WindowStates"));
            string name = string.IsNullOrEmpty(form.Name) ? form.GetType().FullName : form.Name;
            return Path.Combine(folder, name + ".txt");
        }

        /// <summary>
        /// Writes "left top width height state" of the form's normal bounds.
        /// </summary>
        public static void SaveState(Form form)
        {
            Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            FormWindowState state = form.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : form.WindowState;
            string file = stateFile(form);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4}",
                bounds.Left, bounds.Top, bounds.Width, bounds.Height, state));
        }

        /// <summary>
        /// Applies saved bounds and state; without a readable saved state the form stays as it is.
        /// </summary>
        public static void RestoreState(Form form)
        {
            string file = stateFile(form);
            if (!File.Exists(file))
                return;

            string[] parts = File.ReadAllText(file).Split(' ');
            int left, top, width, height;
            FormWindowState state;
            if (parts.Length != 5
                || !int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out left)
                || !int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out top)
                || !int.TryParse(parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out width)
                || !int.TryParse(parts[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out height)
                || !Enum.TryParse(parts[4].Trim(), out state))
                return;

            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = new Rectangle(left, top, width, height);
            form.WindowState = state;
        }
    }
}

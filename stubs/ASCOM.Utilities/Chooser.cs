// Stand-in for the ASCOM Platform's ASCOM.Utilities: not the Platform's code. The Chooser lists
// the drivers named in the environment variable ASCOM_STUB_DRIVERS (ProgIDs separated by ';').
using System;
using System.Windows.Forms;

namespace ASCOM.Utilities
{
    public class Chooser : IDisposable
    {
        public string DeviceType { get; set; }

        /// <summary>
        /// Shows the drivers of DeviceType with progId preselected; returns the chosen ProgID on
        /// OK and an empty string on Cancel.
        /// </summary>
        public string Choose(string progId)
        {
            using (Form dialog = new Form())
            {
                ComboBox drivers = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
                drivers.Items.AddRange((Environment.GetEnvironmentVariable("ASCOM_STUB_DRIVERS") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                drivers.SelectedItem = progId;
                dialog.Text = "ASCOM " + DeviceType + " Chooser";
                dialog.Controls.AddRange(new Control[] { drivers, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                if (dialog.ShowDialog() != DialogResult.OK || drivers.SelectedItem == null)
                    return "";
                return drivers.SelectedItem.ToString();
            }
        }

        public void Dispose() { }
    }

    // Camera_Basler.cs names it in a using alias only.
    public class Trace { }
}

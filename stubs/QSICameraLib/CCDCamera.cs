// Stand-in for QSI's COM camera driver (QSICameraLib): not the vendor's code. Only the setup
// dialog that the Setup form opens is here: a plain modal form with an OK button.
using System.Windows.Forms;

namespace QSICameraLib
{
    public class CCDCamera
    {
        public void SetupDialog()
        {
            using (Form dialog = new Form())
            {
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                dialog.Text = "QSI Camera Setup";
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                dialog.ShowDialog();
            }
        }
    }
}

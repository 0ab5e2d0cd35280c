/*
 * A setup dialog where the user picks a device maker and, for some makers, a specific camera and
 * an AO serial port. Flag, Sema, Model, Com and FCamera are read when the form loads and are
 * overwritten as the user changes selections, so the same public fields act as both input and
 * result. Loading fills the maker list and selects Flag. That selection runs
 * Manuf_SelectedIndexChanged, which shows the controls that maker needs and lists detected
 * Starlight Xpress or Basler cameras. Picking a camera copies its name and model from the parallel
 * IdCamera/IdModel arrays. Exceptions from the device libraries are caught and ignored.
 */
using System;
using System.Windows.Forms;
using SxSdkDll;

namespace MaxPiloteDll
{
    public partial class Setup : Form
    {
        /// <summary>
        /// Position in the Manuf list: 0 none, 1 QSI, 2 Starlight Xpress, 3 ASCOM, 4 Basler, 5
        /// Moravian. When the form loads it must be -1 to 5, or ComboBox.SelectedIndex throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int Flag;
        /// <summary>
        /// Model code used to preselect a matching Starlight camera; it is replaced whenever a
        /// camera entry is selected.
        /// </summary>
        public int Model;
        /// <summary>
        /// When it is 2, the list offers filter-wheel choices and the Setup button stays hidden;
        /// any other value gives the camera list.
        /// </summary>
        public int Sema = 1;

        public Setup()
        {
            InitializeComponent();
        }
        public string NManuf = "";
        public string Com = "";
        public string FCamera = "";
        /// <summary>
        /// Parallel to IdCamera, indexed by position in the Camera list; 20 slots match the handle
        /// array passed to sxOpen.
        /// </summary>
        public int[] IdModel = new int[20];
        public string[] IdCamera = new string[20];

        //-------------------------------------------------------------
        private void Setup_Load(object sender, EventArgs e)
        {
            Manuf.SelectedIndex = -1;
            // Sema = 1 PHD              0 No Camera
            // Sema = 2 FocusMax
            if (Sema == 2)
            {
                // Both lists use the same order, so the Flag codes mean the same maker in either
                // mode; only the entry at index 0 differs.
                Manuf.Items.Add("No FilterWhell");
                Manuf.Items.Add("Quantum Scientific Imaging (QSI)");
                Manuf.Items.Add("Starlight Xpress");
                Manuf.Items.Add("ASCOM");
                Manuf.Items.Add("Basler");
                Manuf.Items.Add("Moravian");
            }
            else
            {
                Manuf.Items.Add("No Camera");
                Manuf.Items.Add("Quantum Scientific Imaging (QSI)");
                Manuf.Items.Add("Starlight Xpress");
                Manuf.Items.Add("ASCOM");
                Manuf.Items.Add("Basler");
                Manuf.Items.Add("Moravian");
            }
            // Assigning a new index raises Manuf_SelectedIndexChanged, which sets the visible
            // controls for the stored maker.
            Manuf.SelectedIndex = Flag;
        }
        //-------------------------------------------------------------

        private void Setup_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        //-------------------------------------------------------------

        private void button1_Click(object sender, EventArgs e)
        {
            // In FocusMax mode the button does nothing, matching its hidden state.
            if (Sema == 2) // FOCUSMAX
                return;
            if (Flag == 1) // QSI
            {
                try
                {
                    // Set up QSI Camera
                    QSICameraLib.CCDCamera m_Camera = new QSICameraLib.CCDCamera();
                    // The QSI library shows its own settings dialog; a failure is swallowed with
                    // no message.
                    m_Camera.SetupDialog();
                }
                catch
                {
                }
            }
            if (Flag == 3) // ASCOM
            {
                try
                {
                    // Set up ASCOM Camera
                    ASCOM.Utilities.Chooser chooser = new ASCOM.Utilities.Chooser();
                    chooser.DeviceType = "Camera";
                    // The current id is passed in so the chooser opens with it preselected, and
                    // its result replaces FCamera.
                    FCamera = chooser.Choose(FCamera);
                    Camera.Text = FCamera;
                    chooser.Dispose();
                }
                catch
                {
                }
            }
        }
        //-------------------------------------------------------------

        private void Manuf_SelectedIndexChanged(object sender, EventArgs e)
        {
            Flag = Manuf.SelectedIndex;
            NManuf = Manuf.SelectedItem.ToString();

            // In FocusMax mode any maker only hides the Setup button; camera and AO controls are
            // left as they are.
            if (Sema == 2 && Flag >= 0)
            {
                button1.Visible = false;
                return;
            }
            if (Flag == 0)
            {
                label2.Visible = false;
                Camera.Visible = false;
                label3.Visible = false;
                ComAO.Visible = false;

                FCamera = "";
                button1.Visible = false;
                return;
            }

            if (Flag == 1) // QSI
            {
                label2.Visible = false;
                Camera.Visible = false;
                label3.Visible = false;
                ComAO.Visible = false;
                FCamera = "";
                button1.Visible = true;
                return;
            }

            if (Flag == 2) // Starlight Xpress
            {
                label2.Visible = true;
                Camera.Visible = true;
                label3.Visible = true;
                ComAO.Visible = true;
                button1.Visible = false;
                // A Starlight camera found below sets FCamera; none leaves it empty.
                FCamera = "";

                try
                {
                    // Fills the AO port list before cameras are scanned, so the port choice
                    // appears even if scanning throws.
                    Show_Com();
                    Camera.SelectedIndex = -1;
                    Camera.Items.Clear();
                    IntPtr[] hList = new IntPtr[20];
                    // sxOpen fills hList with handles and returns how many were found; only that
                    // many entries are read.
                    int iCount = SxSDKAccess.sxOpen(hList);
                    if (iCount > 0)
                    {
                        sxInfoPack info = new sxInfoPack();
                        for (int i = 0; i < iCount; ++i)
                        {
                            info = sxInfo.readInfoPack(hList[i]);
                            IdCamera[i] = info.cameraName.ToUpper();
                            IdModel[i] = info.cameraModel;
                            // Three model codes get fixed display names in place of the reported
                            // name; for example, model 70 is listed as "0x046-sxv-lodestar",
                            // because X3 gives three hex digits.
                            if (IdModel[i] == 70)
                                IdCamera[i] = "sxv-lodestar";
                            if (IdModel[i] == 39)
                                IdCamera[i] = "sxv-cmos Guider";
                            if (IdModel[i] == 9)
                                IdCamera[i] = "sxv-oculus";
                            Camera.Items.Add("0x" + IdModel[i].ToString("X3") + "-" + IdCamera[i]);
                            // Setting SelectedIndex raises Camera_SelectedIndexChanged, which
                            // copies this entry's name and model into FCamera and Model.
                            if (IdModel[i] == Model)
                                Camera.SelectedIndex = i;
                        }
                    }
                }
                catch
                {
                }
                return;
            }
            if (Flag == 3) // ASCOM
            {
                label2.Visible = true;
                Camera.Visible = true;
                label3.Visible = false;
                ComAO.Visible = false;
                Camera.Text = FCamera;
                button1.Visible = true;
                return;
            }
            if (Flag == 4) //basler
            {
                label2.Visible = false;
                Camera.Visible = true;
                label3.Visible = false;
                ComAO.Visible = false;
                button1.Visible = false;
                try
                {
                    // Basler lists at most one entry, at index 0; selecting it raises
                    // Camera_SelectedIndexChanged, which copies IdCamera[0] and IdModel[0].
                    Camera.SelectedIndex = -1;
                    Camera.Items.Clear();
                    CameraBasler Ccam = new CameraBasler();
                    if (Ccam.Nbr_Camera == 0)
                    {
                        Camera.Items.Add("No Camera");
                        Camera.SelectedIndex = 0;
                    }
                    else
                    {
                        IdCamera[0] = Ccam.CameraName.ToLower();
                        Camera.Items.Add(IdCamera[0]);
                        Camera.SelectedIndex = 0;
                    }
                    Ccam = null;
                }
                catch
                {
                }
            }
            else if (Flag > 4)
            {
                label2.Visible = false;
                Camera.Visible = false;
                label3.Visible = false;
                ComAO.Visible = false;
                FCamera = "";
                button1.Visible = false;
            }
        }
        //-------------------------------------------------------------
        void Show_Com()
        {
            // Index 0 is always "NO AO" and port k sits at index k. For example, with ports COM1
            // and COM3 and Com "COM3", index 2 is selected. A null Com or "NO AO" selects 0, and a
            // saved port that is no longer present leaves nothing selected.
            try
            {
                ComAO.SelectedIndex = -1;
                ComAO.Items.Clear();
                ComAO.Items.Add("NO AO");
                if (Com == null) ComAO.SelectedIndex = 0;
                if (Com != null && Com.CompareTo("NO AO") == 0) ComAO.SelectedIndex = 0;
                string[] PNames = System.IO.Ports.SerialPort.GetPortNames();
                int k = 1;
                foreach (string Name in PNames)
                {
                    ComAO.Items.Add(Name);
                    if (Com != null && Com.CompareTo(Name) == 0)
                        ComAO.SelectedIndex = k;
                    k++;
                }
            }
            catch
            {
            }
            return;
        }
        //-------------------------------------------------------------

        private void ComAO_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing or resetting the list can raise this with no item selected; returning early
            // keeps Com from being wiped then.
            if (ComAO.SelectedItem == null)
                return;
            Com = ComAO.SelectedItem.ToString();
        }
        //-------------------------------------------------------------

        private void Camera_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resetting or clearing the Camera list raises this with -1, which would otherwise
            // index the arrays out of range.
            if (Camera.SelectedIndex < 0)
                return;
            FCamera = IdCamera[Camera.SelectedIndex];
            Model = IdModel[Camera.SelectedIndex];
        }
        //-------------------------------------------------------------

        private void button2_Click(object sender, EventArgs e)
        {
            // Selections were already stored in the public fields as they changed, so closing
            // needs no extra step.
            this.Close();
        }
    }
}

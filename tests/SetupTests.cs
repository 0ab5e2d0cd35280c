/*
 * Checks the Setup form for each camera maker Flag selects: 1 QSI, 2 Starlight Xpress, 3 ASCOM and
 * 4 Basler, with Sema 1 for cameras and 2 for filter wheels. The constructor fills the environment
 * variables listing attached Starlight Xpress cameras, ASCOM drivers and Basler cameras, and
 * Dispose clears them. Shown opens the form modelessly with saved model 37; the tests set its
 * combos through reflection, click its buttons and read back Flag, NManuf, FCamera, Model and Com.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static MaxPiloteDll.Tests.Helpers;

namespace MaxPiloteDll.Tests
{
    public class SetupTests : IDisposable
    {
        public SetupTests()
        {
            // Models 70 and 37 are decimal; the form lists them in hex as 0x046 and 0x025.
            Environment.SetEnvironmentVariable("SX_STUB_CAMERAS", "70:SXV-LODESTAR;37:SXV-H9");
            Environment.SetEnvironmentVariable("ASCOM_STUB_DRIVERS", "ASCOM.Simulator.Camera;ASCOM.Other.Camera");
            Environment.SetEnvironmentVariable("PYLON_STUB_CAMERAS", "acA640-100gm:21234567:659x494");
        }

        public void Dispose()
        {
            foreach (string name in new[] { "SX_STUB_CAMERAS", "ASCOM_STUB_DRIVERS", "PYLON_STUB_CAMERAS" })
                Environment.SetEnvironmentVariable(name, null);
        }

        static Setup Shown(int flag, int sema = 1)
        {
            // Model 37 is the saved model, matched against the attached cameras when Starlight
            // Xpress is shown.
            Setup setup = new Setup { Flag = flag, Sema = sema, Model = 37 };
            setup.Show();
            return setup;
        }

        static string[] Items(ComboBox box)
        {
            return box.Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        [Fact]
        public void ChoosesTheMakerAndItsCameraAndGivesThemBackAfterClosing()
        {
            Setup setup = Shown(0);
            // Index 2 is Starlight Xpress; choosing it fills Camera, whose item 0 is the model 70
            // camera.
            Field<ComboBox>(setup, "Manuf").SelectedIndex = 2;
            Field<ComboBox>(setup, "Camera").SelectedIndex = 0;
            Field<ComboBox>(setup, "ComAO").SelectedIndex = 0;
            // button2 closes and disposes the form, yet the chosen values stay readable on the
            // disposed object.
            Click(setup, "button2");
            Assert.True(setup.IsDisposed);
            Assert.Equal(2, setup.Flag);
            Assert.Equal("Starlight Xpress", setup.NManuf);
            // The name comes back lower case, and Model follows the chosen camera to 70.
            Assert.Equal("sxv-lodestar", setup.FCamera);
            Assert.Equal(70, setup.Model);
            Assert.Equal("NO AO", setup.Com);
        }

        [Fact]
        public void StarlightXpressListsTheCamerasPreselectsTheSavedModelAndListsTheComPorts()
        {
            Setup setup = Shown(2);
            ComboBox camera = Field<ComboBox>(setup, "Camera");
            Assert.Equal(new[] { "0x046-sxv-lodestar", "0x025-SXV-H9" }, Items(camera));
            // Item 1 is selected because its model, 37, equals the saved Model.
            Assert.Equal(1, camera.SelectedIndex);
            Assert.Equal("SXV-H9", setup.FCamera);
            ComboBox comAO = Field<ComboBox>(setup, "ComAO");
            Assert.True(comAO.Visible);
            // NO AO comes first, then the machine's serial ports in GetPortNames order.
            Assert.Equal(new[] { "NO AO" }.Concat(SerialPort.GetPortNames()).ToArray(), Items(comAO));
            // An empty saved Com selects nothing.
            Assert.Equal(-1, comAO.SelectedIndex);
            setup.Close();
        }

        [Fact]
        public void AscomSetupKeepsTheDriverChosenInTheChooser()
        {
            Setup setup = Shown(3);
            // Set before the click so the chooser opens with this driver selected.
            setup.FCamera = "ASCOM.Simulator.Camera";
            Assert.True(Field<Button>(setup, "button1").Visible);
            string preselected = null;
            // Registered before the click because the chooser is modal; it picks the second listed
            // driver and confirms.
            WhenDialog("ASCOM Camera Chooser", chooser =>
            {
                ComboBox drivers = Control<ComboBox>(chooser);
                preselected = (string)drivers.SelectedItem;
                drivers.SelectedIndex = 1;
                Button(chooser, "OK").PerformClick();
            });
            Click(setup, "button1");
            Assert.Equal("ASCOM.Simulator.Camera", preselected);
            Assert.Equal("ASCOM.Other.Camera", setup.FCamera);
            Assert.Equal("ASCOM.Other.Camera", Field<ComboBox>(setup, "Camera").Text);
            setup.Close();
        }

        [Fact]
        public void QsiSetupOpensTheDriverDialog()
        {
            Setup setup = Shown(1);
            // QSI shows no camera list; button1 opens the driver's own modal setup dialog instead.
            Assert.False(Field<ComboBox>(setup, "Camera").Visible);
            bool opened = false;
            WhenDialog("QSI Camera Setup", dialog => { opened = true; Button(dialog, "OK").PerformClick(); });
            Click(setup, "button1");
            Assert.True(opened);
            Assert.Equal("Quantum Scientific Imaging (QSI)", setup.NManuf);
            setup.Close();
        }

        [Fact]
        public void BaslerListsTheFirstCameraInLowerCaseOrNoCamera()
        {
            Setup setup = Shown(4);
            // Only the first Basler camera is listed, lower cased.
            Assert.Equal(new[] { "aca640-100gm" }, Items(Field<ComboBox>(setup, "Camera")));
            Assert.Equal("aca640-100gm", setup.FCamera);
            setup.Close();

            Environment.SetEnvironmentVariable("PYLON_STUB_CAMERAS", null);
            setup = Shown(4);
            // With no Basler camera listed, the combo holds only No Camera.
            Assert.Equal(new[] { "No Camera" }, Items(Field<ComboBox>(setup, "Camera")));
            setup.Close();
        }

        [Fact]
        public void FilterWheelModeListsTheWheelMakersOnly()
        {
            Setup setup = Shown(2, 2);
            // In filter wheel mode the maker list starts with the no-wheel entry, and button1 is
            // hidden.
            Assert.Equal("No FilterWhell", Items(Field<ComboBox>(setup, "Manuf"))[0]);
            Assert.Equal("Starlight Xpress", setup.NManuf);
            Assert.False(Field<Button>(setup, "button1").Visible);
            setup.Close();
        }
    }
}

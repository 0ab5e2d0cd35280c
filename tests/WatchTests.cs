using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static MaxPiloteDll.Tests.Helpers;

namespace MaxPiloteDll.Tests
{
    /// <summary>
    /// Each test opens a real Watch form with Show before driving it, so its controls exist when
    /// properties are set or buttons are clicked.
    /// </summary>
    public class WatchTests
    {
        [Fact]
        public void ShowsTheReadingsGivenToItsSetters()
        {
            // Each row pairs a Watch property with the text box field it should fill; row i gets
            // the text "reading i".
            string[,] setters =
            {
                { "SWind", "Wind" }, { "SRain", "Rain" }, { "SCloudTemp", "CloudTemp" }, { "SCloud", "Cloud" },
                { "SBrightness", "Brightness" }, { "SShutter", "Shutter" }, { "CTOptic", "TOptic" }, { "CTExtern", "TExtern" },
                { "CHygro", "Hygro" }, { "CDewV", "DewV" }, { "CFocP", "FocP" }, { "CFHM", "FHM" }, { "CFocTemp", "FocTemp" },
                { "CWWind", "WWind" }, { "CWDir", "WDirec" }, { "CWTemp", "WTemp" }, { "CWHygro", "WHygro" }, { "CWRain", "WRain" },
                { "CWPreassure", "WPreassure" }, { "CDomeP", "DomeP" }, { "CDomeC", "DomeC" }
            };
            using (Watch watch = new Watch())
            {
                watch.Show();
                for (int i = 0; i < setters.GetLength(0); i++)
                {
                    // GetProperty returns null for a misspelt name, so a wrong row fails with an
                    // exception rather than passing silently.
                    typeof(Watch).GetProperty(setters[i, 0]).SetValue(watch, "reading " + i);
                    Assert.Equal("reading " + i, Field<TextBox>(watch, setters[i, 1]).Text);
                }
                // Rows 13 and 17 are CWWind and CWRain, so these getters must return what their
                // setters were given.
                Assert.Equal("reading 13", watch.CWWind);
                Assert.Equal("reading 17", watch.CWRain);
            }
        }

        [Fact]
        public void OpensWhereItWasAndKeepsItsPosition()
        {
            // VPX and VPY are set before Show, so the form must place itself from them when it
            // opens.
            using (Watch watch = new Watch { VPX = 150, VPY = 90 })
            {
                watch.Show();
                Assert.Equal(new Point(150, 90), watch.Location);
                watch.Location = new Point(300, 200);
                Assert.Equal(new[] { 300, 200 }, new[] { watch.VPX, watch.VPY });
                // A position off the screen's top or left is not kept.
                watch.Location = new Point(-20, 40);
                Assert.Equal(new[] { 300, 200 }, new[] { watch.VPX, watch.VPY });
            }
        }

        [Fact]
        public void RelayButtonsSendTheirCommandsToTheIpx800()
        {
            // The relay box is played by a peer on port 9870 at the loopback address given as
            // IPX800ADR.
            using (Peer ipx800 = new Peer(9870))
            using (Watch watch = new Watch { IPX800ADR = "127.0.0.1" })
            {
                watch.Show();
                foreach (string button in new[] { "OpenPetale", "ClosePetale", "button47", "button46", "button50", "button49" })
                    Click(watch, button);
                // Six clicks must yield eight six-character commands, 48 characters in all.
                WaitFor(() => ipx800.Received.Length >= 48, 5000);
                // Commands arrive concatenated in click order, with no separators.
                Assert.Equal("Set141Set151" + "Set150Set140" + "Set071Set070" + "Set131Set130", ipx800.Received);
                watch.Close();
            }
        }

        [Fact]
        public void IrButtonsAskTheirUrlsWithTheConfiguredLogin()
        {
            // Binding port 0 lets the system pick a free port, which is released again for the
            // HTTP listener to use.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string root = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            // Basic authentication makes each request's identity carry the login and password that
            // were sent.
            HttpListener camera = new HttpListener { AuthenticationSchemes = AuthenticationSchemes.Basic, Realm = "camera" };
            camera.Prefixes.Add(root);
            camera.Start();
            string asked = "";
            // The loop ends when camera.Stop makes GetContext throw; that exception is swallowed,
            // and the background flag keeps the thread from holding the process open.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = camera.GetContext();
                        HttpListenerBasicIdentity user = (HttpListenerBasicIdentity)context.User.Identity;
                        // Each request is recorded as "path name:password;".
                        asked += context.Request.Url.AbsolutePath + " " + user.Name + ":" + user.Password + ";";
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();

            using (Watch watch = new Watch())
            {
                // The configuration is set before Show.
                watch.SetConfiguration(new MJPEGConfiguration { IRON = root + "ir/on", IROFF = root + "ir/off", login = "observer", password = "s3cret" });
                watch.Show();
                Click(watch, "IR_ON");
                Click(watch, "IR_OFF");
            }
            // Stopping the listener after the form is disposed ends the thread before the record
            // is checked.
            camera.Stop();
            Assert.Equal("/ir/on observer:s3cret;/ir/off observer:s3cret;", asked);
        }
    }
}

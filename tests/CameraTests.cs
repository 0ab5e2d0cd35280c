/*
 * Exercises the Basler camera class against cameras listed in PYLON_STUB_CAMERAS, as
 * model:serial:widthxheight entries separated by ';'. Attach sets that variable before
 * constructing, so the new camera sees the new list, and Another makes further cameras over the
 * same list. Every camera made is recorded so Dispose can disconnect it. Expose starts a light
 * exposure, turns the message loop until ImageReady and returns the image indexed [x, y]. The
 * pixel checks rely on each pixel reading ((StartX + x) * BinX + (StartY + y) * BinY) mod 256, for
 * example 8 at (5, 3) at full frame.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static MaxPiloteDll.Tests.Helpers;

namespace MaxPiloteDll.Tests
{
    public class CameraTests : IDisposable
    {
        /// <summary>
        /// Model, serial number and sensor size in pixels; the assertions read 659 x 494 back as
        /// CameraXSize and CameraYSize.
        /// </summary>
        const string Ace640 = "acA640-100gm:21234567:659x494";
        const string Ace1300 = "acA1300-30gm:22000001:1296x966";
        CameraBasler camera;
        /// <summary>
        /// Every camera made in a test, so Dispose closes each one, not only the last one Attach
        /// stored.
        /// </summary>
        readonly List<CameraBasler> made = new List<CameraBasler>();

        /// <summary>
        /// Replaces the attached camera list for this test and makes the camera the tests use; an
        /// empty string means no camera.
        /// </summary>
        CameraBasler Attach(string cameras)
        {
            Environment.SetEnvironmentVariable("PYLON_STUB_CAMERAS", cameras);
            camera = Another();
            return camera;
        }

        CameraBasler Another()
        {
            made.Add(new CameraBasler());
            return made[made.Count - 1];
        }

        // A camera left open would make the next test's connection show a message box.
        public void Dispose()
        {
            foreach (CameraBasler each in made)
                each.Connected = false;
            // Clearing the variable means a later test starts without attached cameras unless it
            // sets its own.
            Environment.SetEnvironmentVariable("PYLON_STUB_CAMERAS", null);
        }

        static int[,] Expose(CameraBasler camera, double seconds)
        {
            camera.StartExposure(seconds, true);
            // The exposure runs in the background: ImageReady is still false right after
            // StartExposure, and WaitFor keeps messages flowing for up to 10 s until it turns
            // true.
            Assert.False(camera.ImageReady);
            WaitFor(() => camera.ImageReady, 10000);
            return (int[,])camera.ImageArray;
        }

        [Fact]
        public void ReportsTheCameraFound()
        {
            Attach(Ace640);
            // The entry holds no sensor name, pixel size or full well, so those asserted below
            // follow from the model name alone.
            Assert.Equal(1, camera.Nbr_Camera);
            Assert.Equal("acA640-100gm", camera.Name);
            Assert.Equal("21234567", camera.CameraSerial);
            Assert.Equal("ICX618", camera.SensorName);
            // Reading the pixel size leaves the caller's culture as it was.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Assert.Equal(5.6f, camera.PixelSizeX);
            Assert.Equal(5.6f, camera.PixelSizeY);
            Assert.Equal(CultureInfo.InvariantCulture, Thread.CurrentThread.CurrentCulture);
            Assert.Equal(8000, camera.FullWellCapacity);
            Assert.Matches(@"^\d+\.\d+$", camera.DriverVersion);
            // Frame size and the exposure and gain limits are checked only once connected.
            camera.Connected = true;
            Assert.Equal(659, camera.CameraXSize);
            Assert.Equal(494, camera.CameraYSize);
            // ExposureMax is 1 s, so the 1.5 s exposure in the last test asks for more than the
            // camera maximum.
            Assert.Equal(1, camera.ExposureMax);
            Assert.Equal(0.000035, camera.ExposureMin);
            Assert.Equal(500, camera.GainMax);
            Assert.Equal(0, camera.GainMin);
        }

        [Fact]
        public void ReportsAndOpensTheFirstOfTwoCameras()
        {
            // The 1300 model listed first is the one reported and later opened, not the 640 behind
            // it.
            Attach(Ace1300 + ";" + Ace640);
            Assert.Equal("acA1300-30gm", camera.Name);
            Assert.Equal("ICX445", camera.SensorName);
            Assert.Equal(3.75, camera.PixelSizeX);
            Assert.Equal(6500, camera.FullWellCapacity);
            camera.Connected = true;
            Assert.Equal(1296, camera.CameraXSize);
        }

        [Fact]
        public void NoCameraAttached()
        {
            Attach("");
            Assert.Equal(0, camera.Nbr_Camera);
            Assert.Equal(-1, camera.Select_Camera);
            Assert.Equal("", camera.Name);
            Assert.Equal("Unknown", camera.SensorName);
            Assert.Equal(0, camera.FullWellCapacity);
        }

        [Fact]
        public void ConnectsAtFullFrameAndDisconnectsWithTheFrameReset()
        {
            Attach(Ace640);
            camera.Connected = true;
            Assert.True(camera.Connected);
            // Connecting sets bin 1 and the full 659 x 494 frame at offset 0.
            Assert.Equal(new[] { 1, 1, 0, 0, 659, 494 }, new[] { camera.BinX, camera.BinY, camera.StartX, camera.StartY, camera.NumX, camera.NumY });

            camera.BinX = 2;
            camera.StartX = 100;
            camera.NumX = 200;
            Expose(camera, 0.01);
            // Disconnecting after a binned subframe with an offset puts BinX and StartX back to 1
            // and 0.
            camera.Connected = false;
            Assert.False(camera.Connected);
            Assert.Equal(new[] { 1, 0 }, new[] { camera.BinX, camera.StartX });

            // Closed, the camera opens again, at full frame though the last subframe had an offset.
            CameraBasler other = Another();
            other.Connected = true;
            Assert.True(other.Connected);
            Assert.Equal(new[] { 1, 0, 659, 494 }, new[] { other.BinX, other.StartX, other.NumX, other.NumY });
            other.Connected = false;
        }

        [Fact]
        public void ConnectingACameraThatAnotherHandleHoldsOpenSaysItIsUsed()
        {
            Attach(Ace640);
            camera.Connected = true;
            CameraBasler other = Another();
            string message = null;
            // Registered before connecting because the error box is modal: the timer answers it
            // from inside that box's message loop, without which the connect call would not
            // return.
            WhenDialog("Basler camera access error", box => { message = box.Text; box.Close(); });
            other.Connected = true;
            Assert.NotNull(message);
            // The refused connect leaves the second handle closed and the first one still open.
            Assert.False(other.Connected);
            Assert.True(camera.Connected);
        }

        [Fact]
        public void TakesATimedExposureAtFullFrame()
        {
            Attach(Ace640);
            camera.Connected = true;
            // -1 before any exposure has been taken.
            Assert.Equal(-1, camera.LastExposureDuration);
            int[,] image = Expose(camera, 0.5);
            Assert.Equal(CameraBasler.CameraStates.cameraIdle, camera.CameraState);
            // GetLength(0) is the width and GetLength(1) the height.
            Assert.Equal(659, image.GetLength(0));
            Assert.Equal(494, image.GetLength(1));
            Assert.Equal((5 + 3) % 256, image[5, 3]);
            Assert.Equal((658 + 493) % 256, image[658, 493]);
            // Rounded to whole seconds, as ExposureMax is.
            Assert.Equal(0, camera.LastExposureDuration);
        }

        [Fact]
        public void BinningSubframeAndGainSetTheCameraAndShowInTheFrame()
        {
            Attach(Ace640);
            camera.Connected = true;
            Assert.Equal(0, camera.Gain); // the stand-in camera's own GainRaw
            camera.Gain = 300;
            camera.BinX = 2;
            camera.BinY = 2;
            // Binning by 2 halves the frame, rounding down: 659 / 2 = 329 and 494 / 2 = 247.
            Assert.Equal(new[] { 329, 247 }, new[] { camera.NumX, camera.NumY });
            camera.StartX = 100;
            camera.StartY = 50;
            camera.NumX = 200;
            camera.NumY = 120;
            Assert.Equal(300, camera.Gain);

            int[,] image = Expose(camera, 0.01);
            Assert.Equal(200, image.GetLength(0));
            Assert.Equal(120, image.GetLength(1));
            // Pixel (7, 9) of the subframe is sensor column 107 and row 59 at bin 2: (214 + 118)
            // mod 256 = 76.
            Assert.Equal(((100 + 7) * 2 + (50 + 9) * 2) % 256, image[7, 9]);
            Assert.Equal(((100 + 199) * 2 + (50 + 119) * 2) % 256, image[199, 119]);
        }

        [Fact]
        public void OutOfRangeBinningAndGainAreIgnored()
        {
            Attach(Ace640);
            camera.Connected = true;
            camera.Gain = 120;
            // 5 and 0 are outside the accepted binning and 501 is above GainMax 500; none changes
            // a setting, so bin 1, gain 120 and the full frame remain.
            camera.BinX = 5;
            camera.BinY = 0;
            camera.Gain = 501;
            Assert.Equal(new[] { 1, 1, 120, 659, 494 }, new[] { camera.BinX, camera.BinY, camera.Gain, camera.NumX, camera.NumY });
            // So is gamma switching on a camera that has no GammaEnable.
            object control = Field<object>(camera, "Cameras");
            Call(control, "m_SetGammaOnOff", 0, true);
            Call(control, "m_SetGammaOnOff", 0, false);
        }

        [Fact]
        public void ExposesBeyondTheCameraMaximumByTheTriggerWidth()
        {
            Attach(Ace640);
            camera.Connected = true;
            camera.BinX = 2;
            camera.StartY = 4;
            camera.NumY = 20;
            // The elapsed time shows the exposure still lasts at least the 1.5 s asked for, though
            // that is above ExposureMax.
            DateTime start = DateTime.Now;
            int[,] image = Expose(camera, 1.5);
            Assert.True(DateTime.Now - start >= TimeSpan.FromSeconds(1.5));
            Assert.Equal(329, image.GetLength(0));
            Assert.Equal(20, image.GetLength(1));
            // BinY stays 1 here: (0 + 300) * 2 + (4 + 19) * 1 = 623, and 623 mod 256 = 111.
            Assert.Equal((300 * 2 + 4 + 19) % 256, image[300, 19]);
            // 1.5 s reports 2, where 0.5 s reported 0 in the timed test.
            Assert.Equal(2, camera.LastExposureDuration);

            // The grabber is released: a timed exposure and a disconnect follow.
            image = Expose(camera, 0.01);
            Assert.Equal(20, image.GetLength(1));

            // An exposure asked for while a long one runs waits for it to end.
            start = DateTime.Now;
            camera.StartExposure(1.5, true);
            // The 0.01 s exposure returns only after the 1.5 s one, so the elapsed time below
            // covers both.
            Assert.Equal(20, Expose(camera, 0.01).GetLength(1));
            Assert.True(DateTime.Now - start >= TimeSpan.FromSeconds(1.5));
            camera.Connected = false;
            Assert.False(camera.Connected);
        }
    }
}

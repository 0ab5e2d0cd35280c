// Takes one short exposure with the first Basler camera and shows the frame in a ZoomBox: use the
// mouse wheel to zoom, click to fit again.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MaxPiloteDll;

static class Program
{
    [STAThread]
    static void Main()
    {
        CameraBasler camera = new CameraBasler();
        if (camera.Nbr_Camera == 0)
        {
            Console.WriteLine("No Basler camera found.");
            return;
        }
        camera.Connected = true;
        camera.StartExposure(0.01, true);
        while (!camera.ImageReady)
            Thread.Sleep(10);
        int[,] pixels = (int[,])camera.ImageArray;
        camera.Connected = false;

        Bitmap frame = new Bitmap(pixels.GetLength(0), pixels.GetLength(1));
        for (int x = 0; x < frame.Width; x++)
            for (int y = 0; y < frame.Height; y++)
                frame.SetPixel(x, y, Color.FromArgb(pixels[x, y], pixels[x, y], pixels[x, y]));

        Form form = new Form { Text = camera.Name + " (" + camera.SensorName + "), " + frame.Width + " x " + frame.Height, ClientSize = new Size(660, 495) };
        ZoomBox zoom = new ZoomBox { Dock = DockStyle.Fill };
        form.Controls.Add(zoom);
        form.Shown += (sender, e) => zoom.Picture = frame;
        Application.Run(form);
    }
}

using System;

namespace MaxPiloteDll
{
    /// <summary>
    /// A grabbed frame, as Camera_Basler.Grab builds it and GenCamera.LastImage holds it. Buffer
    /// keeps its own copy of the pixel bytes, row after row, since the grab buffer goes back to
    /// the camera.
    /// </summary>
    public class ImageCam
    {
        public byte[] Buffer;

        public ImageCam(int SizeX, int SizeY, byte[] Data, bool Color, object Picture, string Day, string Month, string Year,
                        string Hour, string Minute, string Second, string Millisecond, string Ticks)
        {
            Buffer = (byte[])Data.Clone();
        }
    }
}

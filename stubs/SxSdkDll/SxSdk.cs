// Stand-in for the Starlight Xpress USB camera SDK (assembly SxSdkDll) and its cameras: not the
// vendor's code. The attached cameras come from the environment variable SX_STUB_CAMERAS,
// entries "model:name" separated by ';', model in decimal (unset or empty: none).
using System;

namespace SxSdkDll
{
    public class sxInfoPack
    {
        public string cameraName = "";
        public int cameraModel;
    }

    public static class SxSDKAccess
    {
        internal static string[] Attached()
        {
            string list = Environment.GetEnvironmentVariable("SX_STUB_CAMERAS") ?? "";
            return list.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>Fills one handle per attached camera, as far as the array goes, and returns the count.</summary>
        public static int sxOpen(IntPtr[] handles)
        {
            int count = Math.Min(Attached().Length, handles.Length);
            for (int i = 0; i < count; i++)
                handles[i] = new IntPtr(i + 1);
            return count;
        }
    }

    public static class sxInfo
    {
        public static sxInfoPack readInfoPack(IntPtr handle)
        {
            string[] entry = SxSDKAccess.Attached()[handle.ToInt32() - 1].Split(new[] { ':' }, 2);
            return new sxInfoPack { cameraModel = int.Parse(entry[0]), cameraName = entry[1] };
        }
    }
}

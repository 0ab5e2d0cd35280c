/*
 * Drives a Basler camera through the pylon C .NET API behind the GenCamera interface, caching its
 * settings in a_CameraParameters. m_GetCameraParameters fills that cache from the open device, and
 * each setter range-checks against it, writes the feature, then updates the cache. Open and Close
 * own the device handle, the removal callback and the stream grabber, and feature calls assume
 * Open succeeded. OneShot and ContinuousShot start a thread running Grab, which takes one frame by
 * a single-frame grab or, when the exposure exceeds the camera maximum, by a trigger-width
 * exposure using SetupGrab, a toggled input line and CleanUpGrab.
 */
using ASCOM.Utilities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using PylonC.NET;
using Trace = ASCOM.Utilities.Trace;
using System.Runtime.InteropServices;

namespace MaxPiloteDll
{
    /// <summary>
    /// Every override works on the single device in m_hDevice. The CameraIndex arguments select
    /// nothing except in m_IsCameraAvailable, and m_LoadCameraParameters only passes its index on.
    /// Members such as a_CameraParameters, LastImage, ImageReady, ExceptionMessage, GrabInProgress
    /// and BufferPurgeMax are inherited.
    /// </summary>
    class Camera_Basler : GenCamera
    {
        /// <summary>
        /// Pairs a grabbed image with the stream buffer it was filled in, so that ReleaseImage can
        /// hand that buffer back to the grabber's input queue once the consumer is done; RawBuffer
        /// is what GetRawBuffer returns.
        /// </summary>
        protected class GrabResult
        {
            public ImageCam ImageData;
            public PYLON_STREAMBUFFER_HANDLE Handle;
            public Byte[] RawBuffer;
        }
        // Specifies the number of devices to be enumerated.
        const uint NUM_DEVICES = 2;
        // Specifies the number of buffers to be used for grabbing.
        const uint NUM_BUFFERS = 25;

        // Packet size for GigE cameras. Consider using jumbo frames for increased system performance.
        // Refer to the Basler Product Documentation for setting an appropriate packet size.
        const uint GIGE_PACKET_SIZE = 1500;
        // Protocol overhead when using GigE cameras.
        const uint GIGE_PROTOCOL_OVERHEAD = 36;
        protected bool m_converterOutputFormatIsColor;
        /// <summary>
        /// SetupGrab marks this converter invalid, and CleanUpGrab destroys it and disposes
        /// m_convertedBuffers only while it is valid.
        /// </summary>
        protected PYLON_FORMAT_CONVERTER_HANDLE m_hConverter;

        protected System.Collections.Generic.Dictionary<PYLON_STREAMBUFFER_HANDLE, PylonBuffer<Byte>>
           m_convertedBuffers;

        /// <summary>
        /// The device every feature call targets. Open assigns it from CreateDeviceByIndex and
        /// opens it; Close deregisters the callback, closes and destroys the device and then
        /// invalidates the handle.
        /// </summary>
        protected PYLON_DEVICE_HANDLE m_hDevice;
        /// <summary>
        /// Obtained and opened only on the long-exposure path of Grab; SetupGrab and CleanUpGrab
        /// work on it and CleanUpGrab closes it. Close also closes it while the handle still
        /// reports valid, then invalidates it.
        /// </summary>
        protected PYLON_STREAMGRABBER_HANDLE m_hGrabber;
        protected PYLON_DEVICECALLBACK_HANDLE m_hRemovalCallback;
        /// <summary>
        /// Wait object of m_hGrabber; Grab waits on it for up to 1000 ms after the long exposure
        /// ends.
        /// </summary>
        protected PYLON_WAITOBJECT_HANDLE m_hWait;
        /// <summary>
        /// Set by OneShot and ContinuousShot, cleared by Stop and on device removal. ReleaseImage
        /// requeues a buffer only while it is set; Grab itself does not read it.
        /// </summary>
        protected bool m_grabThreadRun;
        /// <summary>
        /// Set only by OnDeviceOpenedEvent and cleared by the closing and closed events; OneShot,
        /// ContinuousShot, Stop and GetNodeFromDevice do nothing while it is false.
        /// </summary>
        protected bool m_open;
        /// <summary>
        /// Chooses SingleFrame or Continuous acquisition mode in SetupGrab. ContinuousShot clears
        /// it; Grab sets it after starting a long exposure, after SetupGrab has already read it, so
        /// it only affects the next SetupGrab.
        /// </summary>
        protected bool m_grabOnce;
        /// <summary>
        /// Set by OnDeviceRemovedEvent and cleared by Close; while set, GetNodeFromDevice returns
        /// an empty node handle.
        /// </summary>
        protected bool m_removed;
        /// <summary>
        /// The constructor creates an unstarted thread so the IsAlive checks in ContinuousShot and
        /// Stop work before the first grab; each start replaces it with a new Thread, since a .NET
        /// Thread object cannot be started twice.
        /// </summary>
        protected Thread m_grabThread;
        /// <summary>
        /// Guards m_grabbedBuffers in SetupGrab, GetCurrentImage, GetRawBuffer and ReleaseImage,
        /// which can run on different threads.
        /// </summary>
        protected object m_lockObject;
        /// <summary>
        /// Maps each stream-buffer handle registered by SetupGrab to its managed memory. Grab looks
        /// up the result's hBuffer here to find the filled bytes, and CleanUpGrab deregisters and
        /// disposes every entry and empties the map.
        /// </summary>
        protected Dictionary<PYLON_STREAMBUFFER_HANDLE, PylonBuffer<Byte>> m_buffers;
        /// <summary>
        /// Results awaiting the consumer, oldest at index 0. GetCurrentImage and GetRawBuffer peek
        /// at that entry, ReleaseImage requeues its buffer and removes it, and SetupGrab empties
        /// the list.
        /// </summary>
        protected List<GrabResult> m_grabbedBuffers;
        /// <summary>
        /// Registered with pylon in Open as the removal callback; the constructor routes its
        /// CallbackEvent to RemovalCallbackHandler.
        /// </summary>
        protected DeviceCallbackHandler m_callbackHandler;
        /// <summary>
        /// How many payload-sized buffers SetupGrab registers. It starts at 1 and ContinuousShot
        /// raises it to NUM_BUFFERS; with a 5,000,000-byte payload that is 25 × 5,000,000 =
        /// 125,000,000 bytes. OneShot leaves it unchanged.
        /// </summary>
        protected uint m_numberOfBuffersUsed = 1;
        /// <summary>
        /// Cached error text. UpdateLastError overwrites it, and GetLastErrorMessage returns and
        /// empties it so the same text is handed out once.
        /// </summary>
        protected String m_lastError = "";
        /// <summary>
        /// Holds the value read back right after LineSelector or LineInverter is written.
        /// </summary>
        private string lineReadBack = "";
        /// <summary>
        /// An Int32 array indexed [x, y], rebuilt by each successful grab. It stays null until the
        /// first frame, which m_GetLastImageArray reports by throwing, and keeps the previous frame
        /// when a later grab yields none.
        /// </summary>
        private System.Array imagearray; //imagearray is an array that holds image information

        public uint numDevicesAvail = 0;          // number of camera devices available

        public int BuffersUsed = 0;
        public int LostFrames = 0;
        public int TimeOut = 0;
        public int GrabError = 0;
        /// <summary>
        /// Sized by NUM_DEVICES, so it holds two rows of three strings; iDev below has the same
        /// two-entry length.
        /// </summary>
        public string[,] CamerasInfo = new string[NUM_DEVICES, 3]; // Contains the cameras managed
        public PYLON_DEVICE_HANDLE hDev = new PYLON_DEVICE_HANDLE();
        public PYLON_DEVICE_INFO_HANDLE[] iDev = new PYLON_DEVICE_INFO_HANDLE[NUM_DEVICES];
        // Handler for node callbacks
        NodeCallbackHandler callbackHandler = new NodeCallbackHandler();
        PylonEventResult_t eventMsg = new PylonEventResult_t();

        /// <summary>
        /// True when the requested exposure exceeds the camera's ExposureTimeAbs maximum.
        /// m_SetExposure sets it, Grab sets it again from the path it takes, and at the end of Grab
        /// it decides whether CleanUpGrab releases the grabber.
        /// </summary>
        bool LongExposure = false;
        /// <summary>
        /// Result of waiting on m_hWait in the long-exposure path; the grab result is retrieved
        /// whether or not that wait succeeded.
        /// </summary>
        private bool isReady;

        /// <summary>
        /// The On… helpers further down check an event for subscribers before raising it, while
        /// Grab and ShowException invoke their events directly, so those events need a handler
        /// attached before a grab or an error report.
        /// </summary>
        public override event GenCamera.GrabTimeOutEventHandler GrabTimeOutEvent;
        public override event GenCamera.DeviceOpenedEventHandler DeviceOpenedEvent;
        public override event GenCamera.DeviceClosingEventHandler DeviceClosingEvent;
        public override event GenCamera.DeviceClosedEventHandler DeviceClosedEvent;
        public override event GenCamera.GrabbingStartedEventHandler GrabbingStartedEvent;
        public override event GenCamera.ImageReadyEventHandler ImageReadyEvent;
        public override event GenCamera.GrabbingStoppedEventHandler GrabbingStoppedEvent;
        public override event GenCamera.GrabErrorEventHandler GrabErrorEvent;
        public override event GenCamera.DeviceRemovedEventHandler DeviceRemovedEvent;
        public override event GenCamera.CamerareadingEventHandler CameraReadingEvent;
        public override event GenCamera.MainWindowSaturationEventHandler MainWindowSaturationEvent;
        public override event GenCamera.LostFrameEventHandler LostFrameEvent;
        public override event GenCamera.ExceptionEventHandler ExceptionEvent;
        public override event GenCamera.CameraDownloadingEventHandler CameraDownloadingEvent;

        /// <summary>
        /// Builds the collections, empty pylon handles that stay invalid until Open assigns them,
        /// and an unstarted grab thread. The removal event is hooked once here, so every later Open
        /// reuses the same handler.
        /// </summary>
        public Camera_Basler()
        {
            this.m_grabThread = new Thread(new ThreadStart(Grab));
            this.m_lockObject = new object();
            this.m_buffers = new Dictionary<PYLON_STREAMBUFFER_HANDLE, PylonBuffer<byte>>();
            this.m_grabbedBuffers = new List<GrabResult>();
            this.m_hGrabber = new PYLON_STREAMGRABBER_HANDLE();
            this.m_hDevice = new PYLON_DEVICE_HANDLE();
            this.m_hRemovalCallback = new PYLON_DEVICECALLBACK_HANDLE();
            this.m_hConverter = new PYLON_FORMAT_CONVERTER_HANDLE();
            this.m_callbackHandler = new DeviceCallbackHandler();
            this.m_callbackHandler.CallbackEvent
                += RemovalCallbackHandler;
        }
        /// <summary>
        /// Stores the combined text in ExceptionMessage before raising ExceptionEvent, so handlers
        /// can read it there, then writes the same text to the log through m_WriteException. The
        /// extra text comes from the last pylon error, which need not be the one behind this
        /// exception.
        /// </summary>
        private void ShowException(Exception e, String additionalErrorMessage)
        {
            String details = "\n\nLast error message (may not belong to the exception):\n" + additionalErrorMessage;
            ExceptionMessage = e.Message + details;
            ExceptionEvent();
            m_WriteException(e.Message + details);
        }
        #region GenCam_Messages
        /// <summary>
        /// Window message handling has no work to do for this camera; both overrides are empty.
        /// </summary>
        public override void m_Initialize_Messages()
        {
        }

        public override void HandleMessage(int wParam, int lParam)
        {
        }
        #endregion

        #region "Camera Base functions"
        /// <summary>
        /// Initializes the pylon runtime; this has to happen before m_Open creates a device by
        /// index or any other pylon call is made.
        /// </summary>
        public override void m_InitializeCameraControl()
        {
            Pylon.Initialize();
        }

        /// <summary>
        /// Writes a new HeartbeatTimeout into the transport-layer node map and returns the previous
        /// value so a caller can restore it. When there is no transport-layer node map or no such
        /// node, it prints a console message and returns -1 without writing anything.
        /// </summary>
        static Int64 setHeartbeatTimeout(PYLON_DEVICE_HANDLE hDev, Int64 timeout_ms)
        {
            NODEMAP_HANDLE hTl = Pylon.DeviceGetTLNodeMap(hDev);
            if (!hTl.IsValid)
            {
                Console.WriteLine("The device doesn't provide a transport layer node map. Cannot set heartbeat timeout.");
                return -1;
            }
            NODE_HANDLE hNode = GenApi.NodeMapGetNode(hTl, "HeartbeatTimeout");
            if (!hNode.IsValid)
            {
                Console.WriteLine("There is no heartbeat timeout parameter. Cannot set heartbeat timeout.");
                return -1;
            }
            Int64 currentTimeout = GenApi.IntegerGetValue(hNode);
            GenApi.IntegerSetValue(hNode, timeout_ms);
            return currentTimeout;
        }

        /// <summary>
        /// Read-only views of the public BuffersUsed and LostFrames counters.
        /// </summary>
        public int m_GetBuffer
        {
            get { return BuffersUsed; }
        }

        public int m_GetLostFrame
        {
            get { return LostFrames; }
        }

        /// <summary>
        /// Refreshes the cache only while the device is open; otherwise every field keeps its old
        /// value. Each group is read only when its feature is implemented, so values of missing
        /// features stay as they were, while Has_Gamma, Has_Black, ExposureAutoSupported and the
        /// binning flags are set false. Gain boost and log mode are always reported unsupported.
        /// The method also writes to the camera, turning AOI centering on.
        /// </summary>
        public override void m_GetCameraParameters(Int32 CameraIndex)
        {
            if (Pylon.DeviceIsOpen(m_hDevice))
            {
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "SensorWidth"))
                {
                    this.a_CameraParameters.SensorWidth = Pylon.DeviceGetIntegerFeature(m_hDevice, "SensorWidth");
                }
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "SensorHeight"))
                {
                    this.a_CameraParameters.SensorHeight = Pylon.DeviceGetIntegerFeature(m_hDevice, "SensorHeight");
                }
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "GainRaw"))
                {
                    this.a_CameraParameters.GainMax = Pylon.DeviceGetIntegerFeatureMax(m_hDevice, "GainRaw");
                    this.a_CameraParameters.GainMin = Pylon.DeviceGetIntegerFeatureMin(m_hDevice, "GainRaw");
                    this.a_CameraParameters.GainInc = Pylon.DeviceGetIntegerFeatureInc(m_hDevice, "GainRaw");
                    this.a_CameraParameters.Gain = Pylon.DeviceGetIntegerFeature(m_hDevice, "GainRaw");
                }
                this.a_CameraParameters.GainBoostSupported = false;
                this.a_CameraParameters.LogModeSupported = false;

                // Get the Gamma setting.
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "Gamma"))
                {
                    this.a_CameraParameters.GammaMax = Pylon.DeviceGetFloatFeatureMax(m_hDevice, "Gamma");
                    this.a_CameraParameters.GammaMin = Pylon.DeviceGetFloatFeatureMin(m_hDevice, "Gamma");
                    this.a_CameraParameters.Gamma = Pylon.DeviceGetFloatFeature(m_hDevice, "Gamma");
                    this.a_CameraParameters.Has_Gamma = true;
                }
                else
                {
                    this.a_CameraParameters.Has_Gamma = false;
                }

                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "GammaEnable"))
                {
                    this.a_CameraParameters.Gamma_Enabled = Pylon.DeviceGetBooleanFeature(m_hDevice, "GammaEnable");
                }

                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "Width"))
                {
                    this.a_CameraParameters.WidthMax = Pylon.DeviceGetIntegerFeatureMax(m_hDevice, "Width");
                    this.a_CameraParameters.WidthMin = Pylon.DeviceGetIntegerFeatureMin(m_hDevice, "Width");
                    this.a_CameraParameters.WidthInc = Pylon.DeviceGetIntegerFeatureInc(m_hDevice, "Width");
                    this.a_CameraParameters.Width = Pylon.DeviceGetIntegerFeature(m_hDevice, "Width");
                }
                // Only the cached value is clamped, the camera is not changed. A cached Width of
                // 2048 left over from an earlier reading, with WidthMax now 1024, becomes 1024.
                if (this.a_CameraParameters.Width > this.a_CameraParameters.WidthMax)
                {
                    this.a_CameraParameters.Width = this.a_CameraParameters.WidthMax;
                }
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "Height"))
                {
                    this.a_CameraParameters.HeightMax = Pylon.DeviceGetIntegerFeatureMax(m_hDevice, "Height");
                    this.a_CameraParameters.HeightMin = Pylon.DeviceGetIntegerFeatureMin(m_hDevice, "Height");
                    this.a_CameraParameters.HeightInc = Pylon.DeviceGetIntegerFeatureInc(m_hDevice, "Height");
                    this.a_CameraParameters.Height = Pylon.DeviceGetIntegerFeature(m_hDevice, "Height");
                }
                if (this.a_CameraParameters.Height > this.a_CameraParameters.HeightMax)
                {
                    this.a_CameraParameters.Height = this.a_CameraParameters.HeightMax;
                }
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "BlackLevelRaw"))
                {
                    this.a_CameraParameters.BlackMax = Pylon.DeviceGetIntegerFeatureMax(m_hDevice, "BlackLevelRaw");
                    this.a_CameraParameters.BlackMin = Pylon.DeviceGetIntegerFeatureMin(m_hDevice, "BlackLevelRaw");
                    this.a_CameraParameters.BlackInc = Pylon.DeviceGetIntegerFeatureInc(m_hDevice, "BlackLevelRaw");
                    this.a_CameraParameters.Black = Pylon.DeviceGetIntegerFeature(m_hDevice, "BlackLevelRaw");
                    this.a_CameraParameters.Has_Black = true;
                }
                else
                {
                    this.a_CameraParameters.Has_Black = false;
                }
                // These test availability of the enum entries, so they report the formats
                // selectable in the camera's present state.
                this.a_CameraParameters.Supports_Mono8 = Pylon.DeviceFeatureIsAvailable(m_hDevice, "EnumEntry_PixelFormat_Mono8");
                this.a_CameraParameters.Supports_Mono12 = Pylon.DeviceFeatureIsAvailable(m_hDevice, "EnumEntry_PixelFormat_Mono12");
                this.a_CameraParameters.Supports_Mono16 = Pylon.DeviceFeatureIsAvailable(m_hDevice, "EnumEntry_PixelFormat_Mono16");
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "PixelFormat"))
                {
                    this.a_CameraParameters.PixelFormat = Pylon.DeviceFeatureToString(m_hDevice, "PixelFormat");
                }
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "ExposureAuto"))
                {
                    this.a_CameraParameters.ExposureAutoSupported = true;
                    String exposureAuto = Pylon.DeviceFeatureToString(m_hDevice, "ExposureAuto");
                    // Any value other than "Off", for example "Continuous" or "Once", counts as
                    // auto exposure on, and m_SetExposure then skips its manual write.
                    if (exposureAuto == "Off")
                    {
                        this.a_CameraParameters.ExposureAuto = false;
                    }
                    else
                    {
                        this.a_CameraParameters.ExposureAuto = true;
                    }
                }
                else
                {
                    this.a_CameraParameters.ExposureAutoSupported = false;
                }
                // Only the limits are read; the cached ExposureTimeAbs stays the value last given
                // to m_SetExposure, not the camera's.
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "ExposureTimeAbs"))
                {
                    this.a_CameraParameters.ExposureTimeAbsMax = Pylon.DeviceGetFloatFeatureMax(m_hDevice, "ExposureTimeAbs");
                    this.a_CameraParameters.ExposureTimeAbsMin = Pylon.DeviceGetFloatFeatureMin(m_hDevice, "ExposureTimeAbs");
                }
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "AcquisitionFrameRateAbs"))
                {
                    this.a_CameraParameters.AcquisitionFrameRateAbsMax = Pylon.DeviceGetFloatFeatureMax(m_hDevice, "AcquisitionFrameRateAbs");
                    this.a_CameraParameters.AcquisitionFrameRateAbsMin = Pylon.DeviceGetFloatFeatureMin(m_hDevice, "AcquisitionFrameRateAbs");
                    // A failing read of the current rate is swallowed, leaving the previously
                    // cached rate.
                    try
                    {
                        this.a_CameraParameters.AcquisitionFrameRateAbs = Pylon.DeviceGetFloatFeature(m_hDevice, "AcquisitionFrameRateAbs");
                    }
                    catch
                    { }
                }
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "AcquisitionFrameRateEnable"))
                {
                    this.a_CameraParameters.AcquisitionFrameRateEnabled = Pylon.DeviceGetBooleanFeature(m_hDevice, "AcquisitionFrameRateEnable");
                    try
                    {
                        this.a_CameraParameters.AcquisitionFrameRateAbs = Pylon.DeviceGetFloatFeature(m_hDevice, "AcquisitionFrameRateAbs");
                    }
                    catch { }
                    // Read whenever AcquisitionFrameRateEnable is implemented and outside any try,
                    // so an error reading ResultingFrameRateAbs propagates out of this method.
                    this.a_CameraParameters.AcquisitionResultingFrameRateAbs = Pylon.DeviceGetFloatFeature(m_hDevice, "ResultingFrameRateAbs");
                }
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "CenterX"))
                {
                    // The camera then centers the AOI on the sensor; m_Set_AOI_Rectangle and
                    // m_DisableAoIcenterMode turn centering off before offsets are used. CenterY
                    // is written whenever CenterX exists.
                    Pylon.DeviceSetBooleanFeature(m_hDevice, "CenterX", true);
                    Pylon.DeviceSetBooleanFeature(m_hDevice, "CenterY", true);
                }
                // Width and Height are read here without an implemented check, and the Height
                // limits are read again after the earlier Height block.
                this.a_CameraParameters.AOI_X = Pylon.DeviceGetIntegerFeature(m_hDevice, "Width");
                this.a_CameraParameters.AOI_Y = Pylon.DeviceGetIntegerFeature(m_hDevice, "Height");
                this.a_CameraParameters.HeightMax = Pylon.DeviceGetIntegerFeatureMax(m_hDevice, "Height");
                this.a_CameraParameters.HeightMin = Pylon.DeviceGetIntegerFeatureMin(m_hDevice, "Height");
                if (this.a_CameraParameters.AOI_X > this.a_CameraParameters.WidthMax)
                {
                    this.a_CameraParameters.AOI_X = this.a_CameraParameters.WidthMax;
                }
                if (this.a_CameraParameters.AOI_Y > this.a_CameraParameters.HeightMax)
                {
                    this.a_CameraParameters.AOI_Y = this.a_CameraParameters.HeightMax;
                }
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "BinningHorizontal"))
                {
                    this.a_CameraParameters.BinningXMax = Pylon.DeviceGetIntegerFeatureMax(m_hDevice, "BinningHorizontal");
                    this.a_CameraParameters.BinningX = Pylon.DeviceGetIntegerFeature(m_hDevice, "BinningHorizontal");
                    this.a_CameraParameters.BinninXSupported = true;
                }
                else
                {
                    this.a_CameraParameters.BinninXSupported = false;
                }
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "BinningVertical"))
                {
                    this.a_CameraParameters.BinningYMax = Pylon.DeviceGetIntegerFeatureMax(m_hDevice, "BinningVertical");
                    this.a_CameraParameters.BinningY = Pylon.DeviceGetIntegerFeature(m_hDevice, "BinningVertical");
                    this.a_CameraParameters.BinninYSupported = true;
                }
                else
                {
                    this.a_CameraParameters.BinninYSupported = false;
                }


                // Burst support is taken to mean that AcquisitionFrameCount exists;
                // m_SetExternalTriggerMode writes the burst count to that feature.
                this.a_CameraParameters.SupportTriggerBurst = Pylon.DeviceFeatureIsImplemented(m_hDevice, "AcquisitionFrameCount");

                if (this.a_CameraParameters.SupportTriggerBurst)
                {
                    this.a_CameraParameters.TriggerBurstMax = (uint)Pylon.DeviceGetIntegerFeatureMax(m_hDevice, "AcquisitionFrameCount");
                    this.a_CameraParameters.TriggerBurstMin = (uint)Pylon.DeviceGetIntegerFeatureMin(m_hDevice, "AcquisitionFrameCount");
                    this.a_CameraParameters.SupportTriggerBurst = true;
                }
            }
        }

        /// <summary>
        /// Asks for a .bas file and, when a name comes back, loads its feature string into the
        /// device node map and refreshes the cache. The file holds one length-prefixed string, the
        /// form BinaryWriter.Write(string) produces in m_SaveCameraParameters. Returns false when
        /// no file was chosen.
        /// </summary>
        public override bool m_LoadCameraParameters(Int32 CameraIndex)
        {
            String nodeFileContents = "";
            NODEMAP_HANDLE hNodeMap = Pylon.DeviceGetNodeMap(m_hDevice);

            OpenFileDialog ofd_load = new OpenFileDialog();
            ofd_load.Title = "Basler configuration load";
            ofd_load.DefaultExt = ".Bas";
            ofd_load.Filter = "Bas files (*.bas)|*.bas";
            ofd_load.ShowDialog();
            String ofd_LoadFile = ofd_load.FileName;

            // A cancelled dialog leaves FileName empty, so this test also catches cancellation.
            if (ofd_LoadFile != "")
            {
                // A file that cannot be read is closed, and the exception propagates to the
                // caller.
                FileStream fs_load = new FileStream(ofd_LoadFile, FileMode.Open);
                using (BinaryReader br_load = new BinaryReader(fs_load))
                {
                    nodeFileContents = br_load.ReadString();
                }
                // The true argument asks pylon to validate the loaded values; the cache is
                // refreshed afterwards because every setter range-checks against it.
                Pylon.FeaturePersistenceLoadFromString(hNodeMap, nodeFileContents, true);
                m_GetCameraParameters(CameraIndex);
                return true;
            }
            else
            {
                return false;
            }

        }


        /// <summary>
        /// The feature string is read from the device before the dialog opens, so it is read even
        /// when the dialog is cancelled. It is written with BinaryWriter, which prefixes the length
        /// to match ReadString in m_LoadCameraParameters, and FileMode.Create overwrites an
        /// existing file.
        /// </summary>
        public override bool m_SaveCameraParameters(Int32 CameraIndex)
        {
            NODEMAP_HANDLE hNodeMap = Pylon.DeviceGetNodeMap(m_hDevice);
            string nodeFileContents = Pylon.FeaturePersistenceSaveToString(hNodeMap);

            SaveFileDialog sfd_save = new SaveFileDialog();
            sfd_save.Title = "Basler configuration save";
            sfd_save.AddExtension = true;
            sfd_save.DefaultExt = "Bas";
            sfd_save.Filter = "Bas files (*.bas)|*.bas";
            sfd_save.ShowDialog();
            String sfd_SaveFile = sfd_save.FileName;
            if (sfd_SaveFile != "")
            {
                FileStream fs_save = new FileStream(sfd_SaveFile, FileMode.Create);
                BinaryWriter bw_save = new BinaryWriter(fs_save);
                bw_save.Write(nodeFileContents);
                bw_save.Close();

                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// CameraIndex is the position in pylon's device enumeration; the check only asks whether
        /// that device can be opened with control access.
        /// </summary>
        public override bool m_IsCameraAvailable(Int32 CameraIndex)
        {
            return Pylon.IsDeviceAccessible((uint)CameraIndex, Pylon.cPylonAccessModeControl);
        }

        /// <summary>
        /// Values are in microseconds, as the sleep in Grab divides by 1000 to get milliseconds. Up
        /// to the camera maximum the value goes to ExposureTimeAbs; above it the camera is not
        /// touched, only the cache and LongExposure change, and Grab times the exposure itself.
        /// With auto exposure cached as on nothing is written, though ImageReady is still cleared.
        /// </summary>
        public override void m_SetExposure(int CameraIndex, float Exposure)
        {
            ImageReady = false;
            if (!this.a_CameraParameters.ExposureAuto)
            {
                try
                {
                    if (Exposure <= a_CameraParameters.ExposureTimeAbsMax)
                    {
                        Pylon.DeviceSetFloatFeature(m_hDevice, "ExposureTimeAbs", Exposure);
                        this.a_CameraParameters.ExposureTimeAbs = Exposure;
                        LongExposure = false;
                    }
                    else
                    {
                        LongExposure = true;
                        a_CameraParameters.ExposureTimeAbs = Exposure;
                    }
                    // The purge limit follows the cached exposure: 3000 µs gives 10, while 5000 µs
                    // or 2,000,000 µs give 5.
                    if (a_CameraParameters.ExposureTimeAbs < 5000)
                        BufferPurgeMax = 10;
                    else
                        BufferPurgeMax = 5;
                }
                catch (Exception ex)
                {
                    ShowException(ex, GetLastErrorMessage());
                }
            }
        }

        /// <summary>
        /// Only the device changes; the cached ExposureAuto flag that m_SetExposure checks is
        /// refreshed only by m_GetCameraParameters.
        /// </summary>
        public override void m_SetEnableExposureAuto(Int32 CameraIndex)
        {
            if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "ExposureAuto"))
            {
                Pylon.DeviceFeatureFromString(m_hDevice, "ExposureAuto", "Continuous");
            }
        }

        public override void m_SetDisableExposureAuto(Int32 CameraIndex)
        {
            if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "ExposureAuto"))
            {
                Pylon.DeviceFeatureFromString(m_hDevice, "ExposureAuto", "Off");
            }
        }

        /// <summary>
        /// Values outside the cached GainMin..GainMax are dropped without a message, and GainInc is
        /// not applied, so a value off the step grid is left for the camera to reject, which comes
        /// back through ShowException.
        /// </summary>
        public override void m_SetGain(int CameraIndex, long Gain)
        {
            if (Gain <= a_CameraParameters.GainMax && Gain >= a_CameraParameters.GainMin)
            {
                try
                {
                    if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "GainRaw"))
                    {
                        Pylon.DeviceSetIntegerFeature(m_hDevice, "GainRaw", Gain);
                        this.a_CameraParameters.Gain = Gain;
                    }
                }
                catch (Exception ex)
                {
                    ShowException(ex, GetLastErrorMessage());
                }
            }
        }

        /// <summary>
        /// Works on the stream grabber's node map, so m_hGrabber must already be open; SetupGrab
        /// calls it before PrepareGrab. Every failure, including a missing or non-boolean
        /// EnableResend node, is swallowed and resend stays as it was.
        /// </summary>
        private void m_SetResend(bool Resend)
        {
            try
            {
                String NodeName = "EnableResend";
                NODEMAP_HANDLE hGrabberNodeMap = Pylon.StreamGrabberGetNodeMap(m_hGrabber);
                NODE_HANDLE hNode = GenApi.NodeMapGetNode(hGrabberNodeMap, NodeName);

                if (!hNode.IsValid)
                {
                    throw new Exception("There is no feature named '" + NodeName + "'.");
                }

                EGenApiNodeType type = GenApi.NodeGetType(hNode);
                if (EGenApiNodeType.BooleanNode != type)
                {
                    throw new Exception("'" + NodeName + "' is not a boolean feature.");
                }

                if (Resend)
                {
                    GenApi.BooleanSetValue(hNode, true);
                }
                else
                {
                    GenApi.BooleanSetValue(hNode, false);
                }
            }
            catch { }


        }

        /// <summary>
        /// Same pattern as m_SetGain for BlackLevelRaw: out-of-range values are ignored silently
        /// and device errors are reported.
        /// </summary>
        public override void m_SetBlack(int CameraIndex, long Black)
        {
            if (Black <= a_CameraParameters.BlackMax && Black >= a_CameraParameters.BlackMin)
            {
                try
                {
                    if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "BlackLevelRaw"))
                    {
                        Pylon.DeviceSetIntegerFeature(m_hDevice, "BlackLevelRaw", Black);
                        this.a_CameraParameters.Black = Black;
                    }
                }
                catch (Exception ex)
                {
                    ShowException(ex, GetLastErrorMessage());
                }
            }
        }

        /// <summary>
        /// The current state is read first and written only when it differs, and the cache is
        /// updated only after a write. A failure while enabling is swallowed, while a failure while
        /// disabling is reported through ShowException.
        /// </summary>
        public override void m_SetGammaOnOff(int CameraIndex, bool Gamma_On)
        {
            if (Gamma_On)
            {
                // GammaEnable is read only where it is implemented: other cameras are left as
                // they are.
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "GammaEnable") && Pylon.DeviceGetBooleanFeature(m_hDevice, "GammaEnable") == false)
                {
                    try
                    {
                        Pylon.DeviceSetBooleanFeature(m_hDevice, "GammaEnable", true);
                        this.a_CameraParameters.Gamma_Enabled = Gamma_On;
                    }
                    catch
                    { }
                }
            }
            else
            {
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "GammaEnable") && Pylon.DeviceGetBooleanFeature(m_hDevice, "GammaEnable") == true)
                {
                    try
                    {
                        Pylon.DeviceSetBooleanFeature(m_hDevice, "GammaEnable", false);
                        this.a_CameraParameters.Gamma_Enabled = Gamma_On;
                    }
                    catch (Exception ex)
                    {
                        ShowException(ex, GetLastErrorMessage());
                    }
                }
            }
        }

        /// <summary>
        /// Same range-then-write pattern for the float Gamma feature, bounded by the cached
        /// GammaMin and GammaMax.
        /// </summary>
        public override void m_SetGamma(int CameraIndex, float Gamma)
        {
            if (Gamma <= this.a_CameraParameters.GammaMax && Gamma >= this.a_CameraParameters.GammaMin)
            {
                try
                {
                    if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "Gamma"))
                    {
                        Pylon.DeviceSetFloatFeature(m_hDevice, "Gamma", Gamma);
                        this.a_CameraParameters.Gamma = Gamma;
                    }
                }
                catch (Exception ex)
                {
                    ShowException(ex, GetLastErrorMessage());
                }
            }
        }

        /// <summary>
        /// Only 8, 12 and 16 select a format, and only when the matching Mono entry is available;
        /// any other depth, for instance 10, leaves the format unchanged. Open calls this with 8,
        /// so a device starts in Mono8 where it can.
        /// </summary>
        public override void m_SetPixelDepth(int CameraIndex, int PixelDepth)
        {
            if (PixelDepth == 8 && Pylon.DeviceFeatureIsAvailable(m_hDevice, "EnumEntry_PixelFormat_Mono8"))
            {
                try
                {
                    if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "PixelFormat"))
                    {
                        Pylon.DeviceFeatureFromString(m_hDevice, "PixelFormat", "Mono8");
                        this.a_CameraParameters.PixelFormat = "Mono8";
                    }
                }
                catch (Exception ex)
                {
                    ShowException(ex, GetLastErrorMessage());
                }
            }
            if (PixelDepth == 12 && Pylon.DeviceFeatureIsAvailable(m_hDevice, "EnumEntry_PixelFormat_Mono12"))
            {
                try
                {
                    if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "PixelFormat"))
                    {
                        Pylon.DeviceFeatureFromString(m_hDevice, "PixelFormat", "Mono12");
                        this.a_CameraParameters.PixelFormat = "Mono12";
                    }
                }
                catch (Exception ex)
                {
                    ShowException(ex, GetLastErrorMessage());
                }
            }
            if (PixelDepth == 16 && Pylon.DeviceFeatureIsAvailable(m_hDevice, "EnumEntry_PixelFormat_Mono16"))
            {
                try
                {
                    if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "PixelFormat"))
                    {
                        Pylon.DeviceFeatureFromString(m_hDevice, "PixelFormat", "Mono16");
                        this.a_CameraParameters.PixelFormat = "Mono16";
                    }
                }
                catch (Exception ex)
                {
                    ShowException(ex, GetLastErrorMessage());
                }
            }
        }

        /// <summary>
        /// Checks availability, then implementation, before writing the enable flag and its cached
        /// copy.
        /// </summary>
        public override void m_SetFrameRateEnabled(Int32 CameraIndex, bool FrameRateEnabled)
        {
            if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "AcquisitionFrameRateEnable"))
            {
                try
                {
                    if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "AcquisitionFrameRateEnable"))
                    {
                        Pylon.DeviceSetBooleanFeature(m_hDevice, "AcquisitionFrameRateEnable", FrameRateEnabled);
                        this.a_CameraParameters.AcquisitionFrameRateEnabled = FrameRateEnabled;
                    }
                }
                catch (Exception ex)
                {
                    ShowException(ex, GetLastErrorMessage());
                }
            }
        }

        /// <summary>
        /// Bounded by the cached limits from m_GetCameraParameters; the rate the camera achieves
        /// can differ from the request, and m_UpdateResultingFrameRate reads it back.
        /// </summary>
        public override void m_SetFrameRate(Int32 CameraIndex, float FrameRate)
        {
            if (FrameRate <= this.a_CameraParameters.AcquisitionFrameRateAbsMax && FrameRate >= this.a_CameraParameters.AcquisitionFrameRateAbsMin)
            {
                try
                {
                    if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "AcquisitionFrameRateAbs"))
                    {
                        Pylon.DeviceSetFloatFeature(m_hDevice, "AcquisitionFrameRateAbs", FrameRate);
                        this.a_CameraParameters.AcquisitionFrameRateAbs = FrameRate;
                    }
                }
                catch (Exception ex)
                {
                    ShowException(ex, GetLastErrorMessage());
                }
            }
        }

        public override void m_UpdateResultingFrameRate(Int32 CameraIndex)
        {
            if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "ResultingFrameRateAbs"))
            {
                this.a_CameraParameters.AcquisitionResultingFrameRateAbs = Pylon.DeviceGetFloatFeature(m_hDevice, "ResultingFrameRateAbs");
            }
        }

        /// <summary>
        /// Returns the GevSCDCT integer when implemented and caches it; otherwise the last cached
        /// value comes back.
        /// </summary>
        public override double m_GetBandwidth(Int32 CameraIndex)
        {
            if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "GevSCDCT"))
            {
                this.a_CameraParameters.Bandwidth = Pylon.DeviceGetIntegerFeature(m_hDevice, "GevSCDCT");
            }
            return this.a_CameraParameters.Bandwidth;
        }

        /// <summary>
        /// Zero stands both for no underruns and for a camera without the statistic.
        /// </summary>
        public override double m_GetBufferUnderun(Int32 CameraIndex)
        {
            if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "Statistic_Buffer_Underrun_Count"))
            {
                return Pylon.DeviceGetIntegerFeature(m_hDevice, "Statistic_Buffer_Underrun_Count");
            }
            return 0;
        }

        /// <summary>
        /// These pixel-clock and shutter-mode overrides have no counterpart here and return zero or
        /// do nothing.
        /// </summary>
        public override double m_GetPixelClock(Int32 CameraIndex)
        {
            return 0.0;
        }

        public override void m_GetPixelClockLimits(Int32 CameraIndex)
        {
        }

        public override void m_SetPixelClock(Int32 CameraIndex, int PixelClock)
        {
        }

        public override void m_SetIDSShutterMode(Int32 CameraIndex, Int32 ShutterMode)
        {
        }

        /// <summary>
        /// Width is bounded by the cached WidthMin..WidthMax but not aligned to WidthInc; a
        /// rejected value is reported through ShowException and leaves the cache unchanged. AOI_X
        /// and Width are updated together so they stay equal.
        /// </summary>
        public override void m_Set_AOI_X(Int32 CameraIndex, long AOI_X)
        {
            if (AOI_X >= this.a_CameraParameters.WidthMin && AOI_X <= this.a_CameraParameters.WidthMax)
            {
                try
                {
                    if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "Width"))
                    {
                        Pylon.DeviceSetIntegerFeature(m_hDevice, "Width", AOI_X);
                        this.a_CameraParameters.AOI_X = AOI_X;
                        this.a_CameraParameters.Width = AOI_X;
                    }
                }
                catch (Exception ex)
                {
                    ShowException(ex, GetLastErrorMessage());
                }
            }
        }

        /// <summary>
        /// Mirrors m_Set_AOI_X for Height, AOI_Y and the cached height limits.
        /// </summary>
        public override void m_Set_AOI_Y(Int32 CameraIndex, long AOI_Y)
        {
            if (AOI_Y >= this.a_CameraParameters.HeightMin && AOI_Y <= this.a_CameraParameters.HeightMax)
            {
                try
                {
                    if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "Height"))
                    {
                        Pylon.DeviceSetIntegerFeature(m_hDevice, "Height", AOI_Y);
                        this.a_CameraParameters.AOI_Y = AOI_Y;
                        this.a_CameraParameters.Height = AOI_Y;
                    }
                }
                catch (Exception ex)
                {
                    ShowException(ex, GetLastErrorMessage());
                }
            }
        }

        /// <summary>
        /// Writes offset and size in an order the camera accepts: centering off, size shrunk to the
        /// minimum, offsets written, then the target size. Offset plus size must fit, so with a
        /// maximum width of 1280, current width 1280 and WidthMin 64, asking for offset 200 and
        /// width 640 passes as 200 + 64, then 200 + 640 = 840, whereas writing offset 200 first
        /// would need 1480. Any error shows a message box and leaves earlier writes in effect.
        /// </summary>
        public override void m_Set_AOI_Rectangle()
        {
            // The cached sizes are clamped first so the final writes stay within the cached
            // maxima.
            if (this.a_CameraParameters.AOI_X > this.a_CameraParameters.WidthMax)
            {
                this.a_CameraParameters.AOI_X = this.a_CameraParameters.WidthMax;
            }
            if (this.a_CameraParameters.AOI_Y > this.a_CameraParameters.HeightMax)
            {
                this.a_CameraParameters.AOI_Y = this.a_CameraParameters.HeightMax;
            }
            try
            {
                int OffsetX = (int)this.a_CameraParameters.AoI_PosX;
                int OffsetY = (int)this.a_CameraParameters.AoI_PosY;
                int Width = (int)this.a_CameraParameters.AOI_X;
                int Height = (int)this.a_CameraParameters.AOI_Y;

                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "CenterX"))
                {
                    Pylon.DeviceSetBooleanFeature(m_hDevice, "CenterX", false);
                    Pylon.DeviceSetBooleanFeature(m_hDevice, "CenterY", false);
                }

                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "Height"))
                {
                    Pylon.DeviceSetIntegerFeature(m_hDevice, "Height", this.a_CameraParameters.HeightMin);
                }
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "Width"))
                {
                    Pylon.DeviceSetIntegerFeature(m_hDevice, "Width", this.a_CameraParameters.WidthMin);
                }
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "OffsetX"))
                {
                    Pylon.DeviceSetIntegerFeature(m_hDevice, "OffsetX", OffsetX);
                    this.a_CameraParameters.AoI_PosX = OffsetX;
                }
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "OffsetY"))
                {
                    Pylon.DeviceSetIntegerFeature(m_hDevice, "OffsetY", OffsetY);
                    this.a_CameraParameters.AoI_PosY = OffsetY;
                }
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "Height"))
                {
                    Pylon.DeviceSetIntegerFeature(m_hDevice, "Height", Height);
                    this.a_CameraParameters.AOI_Y = Height;
                    this.a_CameraParameters.Height = Height;
                }
                if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "Width"))
                {
                    Pylon.DeviceSetIntegerFeature(m_hDevice, "Width", Width);
                    this.a_CameraParameters.AOI_X = Width;
                    this.a_CameraParameters.Width = Width;
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(GetLastErrorMessage(), "Exception with AoI setting");
            }
        }

        public override void m_DisableAoIcenterMode()
        {
            if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "CenterX"))
            {
                Pylon.DeviceSetBooleanFeature(m_hDevice, "CenterX", false);
                Pylon.DeviceSetBooleanFeature(m_hDevice, "CenterY", false);
            }
        }

        /// <summary>
        /// Only the upper bound is checked. Binning changes the largest possible Width, so WidthMax
        /// is re-read after the write; m_Set_BinningY does the same for HeightMax.
        /// </summary>
        public override void m_Set_BinningX(Int32 CameraIndex, long BinX)
        {
            if (BinX <= this.a_CameraParameters.BinningXMax)
            {
                try
                {
                    if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "BinningHorizontal"))
                    {
                        Pylon.DeviceSetIntegerFeature(m_hDevice, "BinningHorizontal", BinX);
                        this.a_CameraParameters.BinningX = BinX;
                        this.a_CameraParameters.WidthMax = Pylon.DeviceGetIntegerFeatureMax(m_hDevice, "Width");
                    }
                }
                catch (Exception ex)
                {
                    ShowException(ex, GetLastErrorMessage());
                }
            }
        }

        public override void m_Set_BinningY(Int32 CameraIndex, long BinY)
        {
            if (BinY <= this.a_CameraParameters.BinningYMax)
            {
                try
                {
                    if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "BinningVertical"))
                    {
                        Pylon.DeviceSetIntegerFeature(m_hDevice, "BinningVertical", BinY);
                        this.a_CameraParameters.BinningY = BinY;
                        this.a_CameraParameters.HeightMax = Pylon.DeviceGetIntegerFeatureMax(m_hDevice, "Height");
                    }
                }
                catch (Exception ex)
                {
                    ShowException(ex, GetLastErrorMessage());
                }
            }
        }

        public override void m_GetCameraTemp(Int32 CameraIndex)
        {
        }

        /// <summary>
        /// Returns 9999 in place of a reading when BlackLevelRaw is not implemented, so callers
        /// tell the two cases apart by that value.
        /// </summary>
        public override int m_GetCameraBlack(Int32 CameraIndex)
        {
            if (Pylon.DeviceFeatureIsImplemented(m_hDevice, "BlackLevelRaw"))
            {
                return (int)Pylon.DeviceGetIntegerFeature(m_hDevice, "BlackLevelRaw");
            }
            else return 9999;
        }

        /// <summary>
        /// Log mode, gain boost and hot-pixel correction have no counterpart here; these overrides
        /// do nothing or return zero.
        /// </summary>
        public override void m_SetLogMode(int CameraIndex, bool Mode)
        {
        }
        public override void m_SetLogValue(int CameraIndex, int Value)
        {
        }
        public override void m_SetGainBoost(int CameraIndex, bool Value)
        {
        }

        public override void m_SetHotPixelCorrection(int CameraIndex, bool Value, int Mode)
        {
        }

        public override int m_GetOptimalPixelClock(Int32 CameraIndex)
        {
            return 0;
        }

        /// <summary>
        /// Opens with control, stream and event access and reports any failure as false. Unlike
        /// Open it registers no removal callback, leaves m_open unchanged and raises no event.
        /// </summary>
        public bool m_OpenCamera(Int32 CameraIndex)
        {
            try
            {
                Pylon.DeviceOpen(m_hDevice, Pylon.cPylonAccessModeControl | Pylon.cPylonAccessModeStream | Pylon.cPylonAccessModeEvent);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Closes without destroying the device or touching the grabber, the callback or m_open;
        /// any failure gives false.
        /// </summary>
        public bool m_CloseCamera(Int32 CameraIndex)
        {
            try
            {
                Pylon.DeviceClose(m_hDevice);
                return true;
            }

            catch
            {
                return false;
            }
        }

        #endregion

        #region "Private methods"
        /// <summary>
        /// Joins GenApi's last error message and detail, adding a "Details:" header only when a
        /// detail exists; with message "A" and no detail the result is just "A".
        /// </summary>
        private String GetLastErrorText()
        {
            String lastErrorMessage = GenApi.GetLastErrorMessage();
            String lastErrorDetail = GenApi.GetLastErrorDetail();
            String tmp = lastErrorMessage;

            if (lastErrorDetail.Length > 0)
            {
                tmp += "\n\nDetails:\n";
            }
            tmp += lastErrorDetail;
            return tmp;
        }

        private void UpdateLastError()
        {
            m_lastError = GetLastErrorText();
        }

        /// <summary>
        /// Reads the node only so that an error surfaces, and reports failures on standard error.
        /// Message and detail are joined by a newline, so a text equal to "\n" means both were
        /// empty and nothing more is printed.
        /// </summary>
        private static void endOfExposureCallback(NODE_HANDLE hNode)
        {
            try
            {
                GenApi.IntegerGetValue(hNode);
            }
            catch (Exception e)
            {
                String lastErrorMessage = GenApi.GetLastErrorMessage() + "\n" + GenApi.GetLastErrorDetail();

                Console.Error.WriteLine("Exception caught:");
                Console.Error.WriteLine(e.Message);
                if ("\n" != lastErrorMessage)
                {
                    Console.Error.WriteLine("Last error message:");
                    Console.Error.WriteLine(lastErrorMessage);
                }
            }
        }

        /// <summary>
        /// Forwards pylon's removal notification, which arrives through m_callbackHandler, to
        /// OnDeviceRemovedEvent.
        /// </summary>
        protected void RemovalCallbackHandler(PYLON_DEVICE_HANDLE hDevice)
        {
            OnDeviceRemovedEvent();
        }

        /// <summary>
        /// These raise helpers update m_open where relevant before notifying, so a listener already
        /// sees the new state, and each checks for subscribers first.
        /// </summary>
        protected void OnDeviceOpenedEvent()
        {
            m_open = true;
            if (DeviceOpenedEvent != null)
            {
                DeviceOpenedEvent();
            }
        }

        protected void OnDeviceClosingEvent()
        {
            m_open = false;
            if (DeviceClosingEvent != null)
            {
                DeviceClosingEvent();
            }
        }

        protected void OnDeviceClosedEvent()
        {
            m_open = false;
            if (DeviceClosedEvent != null)
            {
                DeviceClosedEvent();
            }
        }

        protected void OnGrabbingStartedEvent()
        {
            if (GrabbingStartedEvent != null)
            {
                GrabbingStartedEvent();
            }
        }

        protected void OnImageReadyEvent()
        {
            if (ImageReadyEvent != null)
            {
                ImageReadyEvent();
            }
        }

        protected void OnGrabbingStoppedEvent()
        {
            if (GrabbingStoppedEvent != null)
            {
                GrabbingStoppedEvent();
            }
        }

        /// <summary>
        /// Stops ReleaseImage from requeueing buffers and makes GetNodeFromDevice return empty
        /// handles; a running Grab does not check the flag and finishes on its own.
        /// </summary>
        protected void OnDeviceRemovedEvent()
        {
            m_removed = true;
            m_grabThreadRun = false;

            // Signal that the camera has been removed.
            if (DeviceRemovedEvent != null)
            {
                DeviceRemovedEvent();
            }
        }

        #endregion


        #region "Public methods"
        public override bool IsOpen()
        {
            return m_open;
        }

        /// <summary>
        /// Creates a device handle for the enumeration index and opens it; when Open fails it has
        /// already closed what it could and rethrows.
        /// </summary>
        public override void m_Open(UInt32 index)
        {
            Open(Pylon.CreateDeviceByIndex(index));
        }

        /// <summary>
        /// Tears down in a fixed order: listeners are told first, the grabber is closed before the
        /// device, the removal callback is deregistered before the device closes, and the device is
        /// destroyed last. Each step runs even if an earlier one fails, and the handles are
        /// invalidated in any case.
        /// </summary>
        public override void Close()
        {
            // Call OnDeviceClosingEvent to allow listeners to stop the grabbing.
            this.OnDeviceClosingEvent();

            // Keeps only the most recent failure; earlier ones survive only as text stored by
            // UpdateLastError, which later failures overwrite.
            Exception lastException = null;
            m_removed = false;

            if (m_hGrabber.IsValid)
            {
                // Closes the grabber. This is necessary as many device features can only be changed
                // if there is no grabber referencing them.
                try
                {
                    Pylon.StreamGrabberClose(m_hGrabber);
                }
                catch (Exception e)
                {
                    lastException = e;
                    UpdateLastError();
                }
            }

            if (m_hDevice.IsValid)
            {
                try
                {
                    // Deregister removal callback.
                    if (m_hRemovalCallback.IsValid)
                    {
                        Pylon.DeviceDeregisterRemovalCallback(m_hDevice, m_hRemovalCallback);
                    }
                }
                catch (Exception e)
                {
                    lastException = e;
                    UpdateLastError();
                }

                try
                {
                    // Closes the device. After that, the device can no longer be controlled or used.
                    if (Pylon.DeviceIsOpen(m_hDevice))
                    {
                        Pylon.DeviceClose(m_hDevice);
                    }
                }
                catch (Exception e)
                {
                    lastException = e;
                    UpdateLastError();
                }

                try
                {
                    // After use, the device should be destroyed to free all resources occupied by the device.
                    Pylon.DestroyDevice(m_hDevice);
                }
                catch (Exception e)
                {
                    lastException = e;
                    UpdateLastError();
                }
            }

            // With the handles invalid, a second Close skips every pylon call and only raises the
            // events again.
            m_hGrabber.SetInvalid();
            m_hRemovalCallback.SetInvalid();
            m_hDevice.SetInvalid();

            // Signal to listeners that the camera device has been closed.
            OnDeviceClosedEvent();

            // In case of an error, the last exception is passed on to the caller.
            if (lastException != null)
            {
                throw lastException;
            }
        }

        /// <summary>
        /// Starts a fresh grab thread on every call without checking whether one is running, and
        /// leaves m_grabOnce and the buffer count as they are. The thread name is set after Start.
        /// </summary>
        public override void OneShot()
        {
            if (m_open)
            {
                m_grabThreadRun = true;
                m_grabThread = new Thread(new ThreadStart(Grab));
                m_grabThread.Start();
                m_grabThread.Name = "Basler Grab Thread";
            }
        }

        /// <summary>
        /// Starts only when no grab thread is alive, with 25 buffers and continuous mode. Grab
        /// still takes one frame per thread run, so each call yields at most one image.
        /// </summary>
        public override void ContinuousShot()
        {
            if (m_open && !m_grabThread.IsAlive)
            {
                m_numberOfBuffersUsed = NUM_BUFFERS;
                m_grabOnce = false;
                m_grabThreadRun = true;
                m_grabThread = new Thread(new ThreadStart(Grab));
                m_grabThread.Start();
                m_grabThread.Name = "Basler Grab Thread";
            }
        }

        /// <summary>
        /// Grab never polls m_grabThreadRun, so Join waits until the current grab ends: up to the
        /// 12000 ms single-frame timeout, or on the long path the exposure time plus up to one
        /// second of waiting and the cleanup.
        /// </summary>
        public override void Stop()
        {
            if (m_open)
            {
                if (m_grabThread.IsAlive)
                {
                    m_grabThreadRun = false;
                    m_grabThread.Join();
                }
            }
        }

        /// <summary>
        /// Returns the oldest result without removing it, or null when the list is empty; the entry
        /// stays until ReleaseImage.
        /// </summary>
        public override ImageCam GetCurrentImage()
        {
            lock (m_lockObject)
            {
                if (m_grabbedBuffers.Count > 0)
                {
                    return m_grabbedBuffers[0].ImageData;
                }
            }
            return null;
        }
        /// <summary>
        /// Peeks like GetCurrentImage but returns the raw bytes of the oldest result, or null when
        /// none is waiting.
        /// </summary>
        public Byte[] GetRawBuffer()
        {
            lock (m_lockObject)
            {
                if (m_grabbedBuffers.Count > 0)
                {
                    return m_grabbedBuffers[0].RawBuffer;
                }
            }
            return null;
        }

        /// <summary>
        /// Requeues the oldest buffer so the grabber can fill it again, then drops the entry. When
        /// the list is empty or grabbing has stopped nothing happens and false is returned.
        /// </summary>
        public override bool ReleaseImage()
        {
            lock (m_lockObject)
            {

                if (m_grabbedBuffers.Count > 0 && m_grabThreadRun)
                {
                    // The buffer can be reused for grabbing now.
                    Pylon.StreamGrabberQueueBuffer(m_hGrabber, m_grabbedBuffers[0].Handle, 0);
                    // Removing only after the requeue call keeps the entry when that call throws.
                    m_grabbedBuffers.RemoveAt(0);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Serves the cached text if there is one, otherwise asks GenApi; either way the cache is
        /// emptied. After Close stores an error, the first call returns that text and a second call
        /// fetches GenApi's current message.
        /// </summary>
        public override String GetLastErrorMessage()
        {
            if (m_lastError.Length == 0)
            {
                UpdateLastError();
            }
            String tmp = m_lastError;
            m_lastError = "";
            return tmp;
        }

        /// <summary>
        /// Returns an invalid NODE_HANDLE while closed or after removal, so callers must check
        /// IsValid before using it.
        /// </summary>
        public NODE_HANDLE GetNodeFromDevice(String name)
        {
            if (m_open && !m_removed)
            {
                NODEMAP_HANDLE nodeMapHandle = Pylon.DeviceGetNodeMap(m_hDevice);
                return GenApi.NodeMapGetNode(nodeMapHandle, name);
            }
            return new NODE_HANDLE();
        }

        /// <summary>
        /// The selector must name the Default set before UserSetLoad runs, since the command loads
        /// whichever set is selected.
        /// </summary>
        private void m_ResetCameraConf()
        {
            Pylon.DeviceFeatureFromString(m_hDevice, "UserSetSelector", "Default");
            Pylon.DeviceExecuteCommandFeature(m_hDevice, "UserSetLoad");
        }

        /// <summary>
        /// Routes the camera's exposure-active signal to an output line. LineSelector is set first
        /// because LineSource applies to the selected line; a selector error is ignored, while a
        /// source error is kept in m_lastError for GetLastErrorMessage.
        /// </summary>
        public override void m_SetExternalOutputTriggerExposureActive()
        {
            try //Supposition according camera manual : nothing is done if instruction not supported 
            {
                if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "LineSelector")) //Test presence of this "feature" camera
                    Pylon.DeviceFeatureFromString(m_hDevice, "LineSelector", "OutputLine1");
            }
            catch
            {
            }

            if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "LineSource")) //Test presence of this "feature" camera
            {
                try //Supposition according camera manual : nothing is done if instruction not supported 
                {
                    Pylon.DeviceFeatureFromString(m_hDevice, "LineSource", "ExposureActive");
                }
                catch
                {
                    UpdateLastError();
                }
            }

        }

        /// <summary>
        /// Configures line Out1 as an output fed by the user output, which m_SetExternalTriggerOn
        /// and m_SetExternalTriggerOff then set by writing 1 or 0 to UserOutputValueAll. As in the
        /// exposure-active variant, selector errors are ignored and a LineSource error is recorded.
        /// </summary>
        public override void m_SetExternalOutputTriggerSoftwareTrigger()
        {
            try
            {
                if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "LineSelector")) //Test presence of this "feature" camera
                {
                    Pylon.DeviceFeatureFromString(m_hDevice, "LineSelector", "Out1");
                    Pylon.DeviceFeatureFromString(m_hDevice, "LineMode", "Output");
                }
            }
            catch
            {

            }
            if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "LineSource")) //Test presence of this "feature" camera
            {
                try
                {
                    Pylon.DeviceFeatureFromString(m_hDevice, "LineSource", "UserOutput");
                }
                catch
                {
                    UpdateLastError();
                }
            }
        }

        /// <summary>
        /// Arms an acquisition-start trigger on Line1 for cameras with that selector entry and
        /// leaves others alone. The selector is written first because TriggerMode, TriggerSource
        /// and TriggerActivation apply to the selected trigger. Count goes to AcquisitionFrameCount
        /// as text, so 3 becomes "3". TriggerMode false gives a falling edge, true a rising edge.
        /// No errors are caught here.
        /// </summary>
        public override void m_SetExternalTriggerMode(int Count, bool TriggerMode)
        {
            if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "EnumEntry_TriggerSelector_AcquisitionStart"))
            {
                Pylon.DeviceFeatureFromString(m_hDevice, "TriggerSelector", "AcquisitionStart");
                Pylon.DeviceFeatureFromString(m_hDevice, "TriggerMode", "On");
                Pylon.DeviceFeatureFromString(m_hDevice, "AcquisitionFrameCount", Count.ToString());
                Pylon.DeviceFeatureFromString(m_hDevice, "TriggerSource", "Line1");
                Pylon.DeviceFeatureFromString(m_hDevice, "AcquisitionStatusSelector", "FrameTriggerWait");

                if (TriggerMode == false)
                {
                    Pylon.DeviceFeatureFromString(m_hDevice, "TriggerActivation", "FallingEdge");
                }
                else
                {
                    Pylon.DeviceFeatureFromString(m_hDevice, "TriggerActivation", "RisingEdge");
                }
            }
        }

        /// <summary>
        /// Writes 1 to UserOutputValueAll on cameras that have it; errors are swallowed.
        /// </summary>
        public override void m_SetExternalTriggerOn()
        {

            if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "UserOutputValueAll")) //Test presence of this "feature" on Ace Camera
            {
                try
                {
                    Pylon.DeviceSetIntegerFeature(m_hDevice, "UserOutputValueAll", 1);
                }
                catch
                {
                }
            }
        }

        public override void m_SetExternalTriggerOff()
        {

            if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "UserOutputValueAll")) //Test presence of this "feature" on Ace Camera
            {
                try
                {
                    Pylon.DeviceSetIntegerFeature(m_hDevice, "UserOutputValueAll", 0);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Like the helpers that follow, writes one trigger or line feature only when the camera
        /// has it and swallows any error, so Grab can call them on any model; a failed write leaves
        /// the previous setting.
        /// </summary>
        private void m_SetTriggerSelectorToFrameStart()
        {
            if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "TriggerSelector"))
            {
                try
                {
                    Pylon.DeviceFeatureFromString(m_hDevice, "TriggerSelector", "FrameStart");
                }
                catch
                {
                }
            }
        }

        private void m_SetTriggerSelectorToAcquisitionStart()
        {
            if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "TriggerSelector"))
            {
                try
                {
                    Pylon.DeviceFeatureFromString(m_hDevice, "TriggerSelector", "AcquisitionStart");
                }
                catch
                {
                }
            }
        }

        private void m_SetTriggerInputMode(bool mode)
        {
            if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "TriggerMode"))
            {
                try
                {
                    if (mode)
                    {
                        Pylon.DeviceFeatureFromString(m_hDevice, "TriggerMode", "On");
                    }
                    else
                    {
                        Pylon.DeviceFeatureFromString(m_hDevice, "TriggerMode", "Off");
                    }
                }
                catch
                {
                }
            }
        }

        private void m_SetTriggerSourceLine1()
        {
            if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "TriggerSource"))
            {
                try
                {
                    Pylon.DeviceFeatureFromString(m_hDevice, "TriggerSource", "Line1");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// After Line1 is selected, LineMode is set to Input because Grab uses this line as the
        /// FrameStart trigger source.
        /// </summary>
        private void m_SetLineSelectorLine1()
        {
            if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "LineSelector"))
            {
                try
                {
                    Pylon.DeviceFeatureFromString(m_hDevice, "LineSelector", "Line1");
                    // lineReadBack keeps the value read back after setting, which makes the selector
                    // the camera actually applied available for inspection.
                    lineReadBack = Pylon.DeviceFeatureToString(m_hDevice, "LineSelector");
                    Pylon.DeviceFeatureFromString(m_hDevice, "LineMode", "Input");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Grab turns the inverter on, sleeps for the exposure time and turns it off; in
        /// TriggerWidth mode the camera exposes while the trigger is active, so the inverted level
        /// of Line1 is what starts and ends the exposure.
        /// </summary>
        private void m_SetLineInverter(bool LineStatus)
        {
            if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "LineInverter"))
            {
                try
                {
                    Pylon.DeviceSetBooleanFeature(m_hDevice, "LineInverter", LineStatus);
                    lineReadBack = Pylon.DeviceGetBooleanFeature(m_hDevice, "LineInverter").ToString();
                }
                catch
                {
                }
            }
        }

        private void m_SetExposureModeTriggerWidth()
        {
            if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "ExposureMode"))
            {
                try
                {
                    Pylon.DeviceFeatureFromString(m_hDevice, "ExposureMode", "TriggerWidth");
                }
                catch
                {
                }
            }
        }

        private void m_SetExposureModeTimed()
        {
            if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "ExposureMode"))
            {
                try
                {
                    Pylon.DeviceFeatureFromString(m_hDevice, "ExposureMode", "Timed");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Turns triggering off for the AcquisitionStart and FrameStart selectors where present and
        /// resets AcquisitionFrameCount to 1; errors propagate.
        /// </summary>
        public override void m_DisableExternalTriggerMode()
        {
            if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "EnumEntry_TriggerSelector_AcquisitionStart"))
            {
                Pylon.DeviceFeatureFromString(m_hDevice, "TriggerSelector", "AcquisitionStart");
                Pylon.DeviceFeatureFromString(m_hDevice, "TriggerMode", "Off");
                Pylon.DeviceFeatureFromString(m_hDevice, "AcquisitionFrameCount", "1");
            }
            if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "EnumEntry_TriggerSelector_FrameStart"))
            {
                Pylon.DeviceFeatureFromString(m_hDevice, "TriggerSelector", "FrameStart");
                Pylon.DeviceFeatureFromString(m_hDevice, "TriggerMode", "Off");
                Pylon.DeviceFeatureFromString(m_hDevice, "AcquisitionFrameCount", "1");
            }
        }

        /// <summary>
        /// Logs the current trigger and line settings through m_WriteException; the reads are
        /// unguarded, so a camera without one of these features throws.
        /// </summary>
        private void m_WriteTrigger()
        {
            m_WriteException("LineInverter " + Pylon.DeviceGetBooleanFeature(m_hDevice, "LineInverter"));
            m_WriteException("LineSelector " + Pylon.DeviceFeatureToString(m_hDevice, "LineSelector"));
            m_WriteException("TriggerSource " + Pylon.DeviceFeatureToString(m_hDevice, "TriggerSource"));
            m_WriteException("TriggerMode " + Pylon.DeviceFeatureToString(m_hDevice, "TriggerMode"));
            m_WriteException("TriggerSelector " + Pylon.DeviceFeatureToString(m_hDevice, "TriggerSelector"));
            m_WriteException("ExposureMode " + Pylon.DeviceFeatureToString(m_hDevice, "ExposureMode"));
            m_WriteException("LineMode " + Pylon.DeviceFeatureToString(m_hDevice, "LineMode"));

        }


        /// <summary>
        /// Opens with control and stream access, registers the removal callback and sets a known
        /// state: packet size GIGE_PACKET_SIZE where writable, chunk mode off, both triggers off,
        /// Mono8. OnDeviceOpenedEvent runs only when all of this succeeds; on failure the error
        /// text is kept, a partial open is undone by Close with its own errors dropped, and the
        /// original exception is rethrown.
        /// </summary>
        protected void Open(PYLON_DEVICE_HANDLE device)
        {
            try
            {
                m_hDevice = device;
                Pylon.DeviceOpen(m_hDevice, Pylon.cPylonAccessModeControl | Pylon.cPylonAccessModeStream);

                m_hRemovalCallback = Pylon.DeviceRegisterRemovalCallback(m_hDevice, m_callbackHandler);

                if (Pylon.DeviceFeatureIsWritable(m_hDevice, "GevSCPSPacketSize"))
                {
                    Pylon.DeviceSetIntegerFeature(m_hDevice, "GevSCPSPacketSize", GIGE_PACKET_SIZE);
                }

                // Disable chunk mode. This device is currently not supported.
                if (Pylon.DeviceFeatureIsWritable(m_hDevice, "ChunkModeActive"))
                {
                    Pylon.DeviceSetBooleanFeature(m_hDevice, "ChunkModeActive", false);
                }

                // Each selector has its own TriggerMode, so each is selected and switched off in
                // turn.
                if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "EnumEntry_TriggerSelector_AcquisitionStart"))
                {
                    Pylon.DeviceFeatureFromString(m_hDevice, "TriggerSelector", "AcquisitionStart");
                    Pylon.DeviceFeatureFromString(m_hDevice, "TriggerMode", "Off");
                }
                if (Pylon.DeviceFeatureIsAvailable(m_hDevice, "EnumEntry_TriggerSelector_FrameStart"))
                {
                    Pylon.DeviceFeatureFromString(m_hDevice, "TriggerSelector", "FrameStart");
                    Pylon.DeviceFeatureFromString(m_hDevice, "TriggerMode", "Off");
                }

                // Check if the device supports image streams.
                if (Pylon.DeviceGetNumStreamGrabberChannels(m_hDevice) < 1)
                {
                    // Throwing here lands in the catch below, which closes the device again before
                    // rethrowing.
                    throw new Exception("The transport layer doesn't support image streams.");
                }

                m_SetPixelDepth(0, 8);
            }
            catch
            {
                UpdateLastError();
                // Only this exact message text produces the dialog; any other failure goes
                // straight to cleanup and rethrow.
                if (GenApi.GetLastErrorMessage() == "PylonC error #c2000001 'Failed to open device.'")
                {
                    System.Windows.Forms.MessageBox.Show("Camera already opened by another application", "Basler camera control");
                }
                try
                {
                    Close();
                }
                catch
                {
                }
                throw;
            }
            // Signal to any listener that the camera has been opened.
            OnDeviceOpenedEvent();
        }

        /// <summary>
        /// Prepares m_hGrabber, which must already be open, for a grab. The order matters:
        /// acquisition mode, old buffers freed, buffer count and size limits, resend, PrepareGrab,
        /// and only then are new buffers registered and queued. PayloadSize is cast with checked,
        /// so a negative or oversized value throws OverflowException instead of wrapping.
        /// </summary>
        protected void SetupGrab()
        {
            lock (m_lockObject)
            {
                // Pending results are discarded because their buffers are about to be freed and
                // replaced.
                m_grabbedBuffers.Clear();
            }

            // Set the acquisition mode to single frame or continuous.
            if (m_grabOnce)
            {
                Pylon.DeviceFeatureFromString(m_hDevice, "AcquisitionMode", "SingleFrame");
            }
            else
            {
                Pylon.DeviceFeatureFromString(m_hDevice, "AcquisitionMode", "Continuous");
            }
            // Free a previously allocated buffers.
            foreach (KeyValuePair<PYLON_STREAMBUFFER_HANDLE, PylonBuffer<Byte>> pair in m_buffers) pair.Value.Dispose();
            m_buffers.Clear();

            // Get the number of bytes that must be buffered for image acquisition.
            UInt32 payloadSize = checked((UInt32)Pylon.DeviceGetIntegerFeature(m_hDevice, "PayloadSize"));

            // Set the number of buffers to be used for grabbing.
            try
            {
                // A failure to set the buffer count only clears GrabInProgress, and setup carries
                // on.
                Pylon.StreamGrabberSetMaxNumBuffer(m_hGrabber, m_numberOfBuffersUsed);
            }
            catch
            {
                GrabInProgress = false;
            }

            // Set the maximum bytes per buffer.
            Pylon.StreamGrabberSetMaxBufferSize(m_hGrabber, payloadSize);

            m_SetResend(true);

            // Tell the grabber to use the user provided buffers that are specified below.
            Pylon.StreamGrabberPrepareGrab(m_hGrabber);

            // Allocate resources for grabbing. The buffers are prepared for grabbing
            // and are added to the internal input queue of the grabber.
            // The buffers are filled in the order they have been added to the input queue.
            for (UInt32 i = 0; i < m_numberOfBuffersUsed; i++)
            {
                // Each buffer holds payloadSize bytes, the size the camera reports for one image.
                PylonBuffer<Byte> buffer = new PylonBuffer<Byte>(payloadSize, true);
                PYLON_STREAMBUFFER_HANDLE handle = Pylon.StreamGrabberRegisterBuffer(m_hGrabber, ref buffer);
                m_buffers.Add(handle, buffer);
            }

            // Feed the buffers into the grabber's input queue. For each buffer that is queued
            // the grabber will write one grab result into the result queue. Although
            // buffers can be added to the input queue and removed from the output queue
            // at any time the number of buffers must not be changed as long as the grabber
            // has allocated resources for the buffers.
            int n = 0;
            foreach (KeyValuePair<PYLON_STREAMBUFFER_HANDLE, PylonBuffer<Byte>> pair in m_buffers)
            {
                // Put buffer into the grab queue for grabbing
                Pylon.StreamGrabberQueueBuffer(m_hGrabber, pair.Key, n);
                // The queue context runs 0, 1, 2 … so each buffer carries its position in the
                // initial queue.
                n++;
            }

            // No pixel format converter is used.
            m_hConverter.SetInvalid();
        }

        /// <summary>
        /// Takes one frame per call on the grab thread. It first resets triggering to free-running
        /// timed exposure and reads the current exposure maximum. Exposures up to it use a blocking
        /// single-frame grab; longer ones use the stream grabber with a FrameStart trigger on Line1
        /// in TriggerWidth mode, timed by a sleep between two LineInverter writes. A grabbed result
        /// becomes LastImage and imagearray, with events raised at each stage.
        /// </summary>
        protected void Grab()
        {
            m_SetTriggerInputMode(false);
            m_SetExposureModeTimed();
            m_SetTriggerSelectorToAcquisitionStart();
            // Re-read on every grab so the path choice below uses the camera's present limit
            // rather than the value cached when parameters were last read.
            this.a_CameraParameters.ExposureTimeAbsMax = Pylon.DeviceGetFloatFeatureMax(m_hDevice, "ExposureTimeAbs");

            // The camera is grabbing
            GrabbingStartedEvent();
            // Cleared before the grab so a consumer polling ImageReady does not take the previous
            // frame for a new one.
            ImageReady = false;
            PylonBuffer<Byte> resultBuffer = null;
            PylonGrabResult_t grabResult;
            // Equality stays on the single-frame path: with a maximum of 1,000,000 µs, 1,000,000
            // grabs directly and 1,000,001 takes the long path.
            if (this.a_CameraParameters.ExposureTimeAbs <= this.a_CameraParameters.ExposureTimeAbsMax)
            {
                // Blocks for up to 12000 ms. A timeout raises GrabTimeOutEvent, but the method
                // goes on and checks the status in grabResult below.
                if (Pylon.DeviceGrabSingleFrame(m_hDevice, 0, ref resultBuffer, out grabResult, 12000) == false)
                {
                    GrabTimeOutEvent();
                }
                LongExposure = false;
            }
            else
            {
                // The grabber is opened for each long exposure and closed by CleanUpGrab at the
                // end of it, so nothing is held between grabs.
                m_hGrabber = Pylon.DeviceGetStreamGrabber(m_hDevice, 0);
                Pylon.StreamGrabberOpen(m_hGrabber);
                m_hWait = Pylon.StreamGrabberGetWaitObject(m_hGrabber);
                // FrameStart is selected before TriggerMode, TriggerSource and the line settings,
                // since those apply to the selected trigger, and TriggerWidth lets the length of
                // the trigger signal set the exposure.
                m_SetTriggerSelectorToFrameStart();
                m_SetTriggerInputMode(true);
                m_SetTriggerSourceLine1();
                m_SetLineSelectorLine1();
                m_SetExposureModeTriggerWidth();

                // Buffers are registered and queued before AcquisitionStart, so the triggered
                // frame has a buffer to land in.
                SetupGrab();
                Pylon.DeviceExecuteCommandFeature(m_hDevice, "AcquisitionStart");
                // Set after SetupGrab has read it, so it affects the next SetupGrab rather than
                // this one.
                m_grabOnce = true;
                LongExposure = true;
                m_SetLineInverter(true);
                // Converts microseconds to milliseconds by dividing by 1000 and truncating:
                // 30,000,000 µs sleeps 30,000 ms, and 2,500,500 µs sleeps 2,500 ms.
                System.Threading.Thread.Sleep((int)(this.a_CameraParameters.ExposureTimeAbs / 1000));
                m_SetLineInverter(false);
                // Waits at most 1000 ms for the frame after the line is released; RetrieveResult
                // runs whatever the outcome.
                isReady = Pylon.WaitObjectWait(m_hWait, 1000);

                Pylon.StreamGrabberRetrieveResult(m_hGrabber, out grabResult);

                if (grabResult.Status == EPylonGrabStatus.Grabbed)
                {
                    // The result carries the handle of the buffer it was written to, which leads
                    // back to the managed bytes registered in SetupGrab.
                    m_buffers.TryGetValue(grabResult.hBuffer, out resultBuffer);
                }
            }
            CameraReadingEvent();

            // A failed status raises GrabErrorEvent and logs the exposure time; statuses other
            // than Grabbed and Failed produce neither an image nor an error event.
            if (grabResult.Status == EPylonGrabStatus.Failed)
            {
                GrabErrorEvent();
                m_WriteException("Grab failure occurred, exposure time :" + this.a_CameraParameters.ExposureTimeAbs.ToString());
            }

            if (grabResult.Status == EPylonGrabStatus.Grabbed)
            {
                CameraDownloadingEvent();
                try
                {
                    // The color flag is set only for RGBA8packed. The timestamp pads day, month,
                    // hour, minute and second to two digits and year and milliseconds to four,
                    // adds the tick count, and reads each part from a separate DateTime.Now call.
                    LastImage = new ImageCam(grabResult.SizeX, grabResult.SizeY, resultBuffer.Array,
                        (grabResult.PixelType == EPylonPixelType.PixelType_RGBA8packed),
                        null, String.Format("{0:00}", DateTime.Now.Day), String.Format("{0:00}", DateTime.Now.Month), String.Format("{0:0000}", DateTime.Now.Year), String.Format("{0:00}", DateTime.Now.Hour), String.Format("{0:00}", DateTime.Now.Minute), String.Format("{0:00}", DateTime.Now.Second), String.Format("{0:0000}", DateTime.Now.Millisecond), DateTime.Now.Ticks.ToString());

                    // Convert array into two dim. array
                    imagearray = Array.CreateInstance(typeof(Int32), grabResult.SizeX, grabResult.SizeY);
                    // The flat buffer is row-major. For pixel index i, Math.DivRem gives the row
                    // as i / SizeX and the column as the remainder, and the value goes to [column,
                    // row]; with SizeX 640, i = 1283 gives row 2, column 3, stored at [3, 2].
                    int rem = 0;
                    int line = 0;

                    for (int i = 0; i < grabResult.SizeX * grabResult.SizeY; i++)
                    {
                        line = Math.DivRem(i, grabResult.SizeX, out rem);
                        imagearray.SetValue(LastImage.Buffer[i], rem, line);
                    }
                    // Listeners run while ImageReady is still false; it turns true only after they
                    // return.
                    ImageReadyEvent();
                    ImageReady = true;
                }
                catch (Exception ex)
                {
                    // The log line below reads LastImage and resultBuffer, either of which may be
                    // null here; a null one gives an empty length.
                    ShowException(ex, GetLastErrorMessage());
                    // The logged calculated length is AOI_X × AOI_Y from the cache, for example
                    // 640 × 480 = 307200, for comparison with both buffer lengths.
                    m_WriteException("Exception Image creation : " + ExceptionMessage + " Image datas : "
                        + " ImageCam Buffer length : " + LastImage?.Buffer.Length.ToString()
                        + ",camera buffer length : " + resultBuffer?.Array.Length.ToString()
                        + ", calculated length" + (this.a_CameraParameters.AOI_X * this.a_CameraParameters.AOI_Y).ToString()
                        + " Width : " + this.a_CameraParameters.AOI_X.ToString()
                        + " height : " + this.a_CameraParameters.AOI_Y.ToString()
                        + " OffsetX : " + this.a_CameraParameters.AoI_PosX.ToString()
                        + " OffsetY : " + this.a_CameraParameters.AoI_PosY.ToString()
                        + " grabresultX : " + grabResult.SizeX + " GrabresultY : " + grabResult.SizeY
                        + " Exposure length : " + this.a_CameraParameters.ExposureTimeAbs.ToString());
                }
            }
            // Grabber resources are released after every long exposure, whether it gave an image,
            // failed or timed out, so that the next long exposure can open the grabber again.
            if (LongExposure) CleanUpGrab();
        }
        /// <summary>
        /// Returns the same array object on every call until the next successful grab replaces it;
        /// before the first frame it throws, quoting the cached exposure and AOI in the message.
        /// </summary>
        public override object m_GetLastImageArray()
        {
            if (imagearray != null) return imagearray;
            else
            {
                throw new Exception("Error, imagearray null, exposure time :" + this.a_CameraParameters.ExposureTimeAbs.ToString() + " Width : " + this.a_CameraParameters.AOI_X.ToString()
                            + " height : " + this.a_CameraParameters.AOI_Y.ToString()
                            + " OffsetX : " + this.a_CameraParameters.AoI_PosX.ToString()
                            + " OffsetY : " + this.a_CameraParameters.AoI_PosY.ToString());
            }
        }
        /// <summary>
        /// Releases what the long-exposure path of Grab acquired: pending grabs are cancelled, the
        /// result queue drained, every buffer deregistered and freed, the grab finished and the
        /// grabber closed. Buffers are deregistered only after they have been retrieved, and
        /// FinishGrab comes after all of them are deregistered.
        /// </summary>
        protected void CleanUpGrab()
        {
            if (m_hConverter.IsValid)
            {
                // Multiple calls to PixelFormatConverterDestroy wouldn't break anything.
                Pylon.PixelFormatConverterDestroy(m_hConverter);
                m_hConverter.SetInvalid();
                foreach (KeyValuePair<PYLON_STREAMBUFFER_HANDLE, PylonBuffer<Byte>> pair in m_convertedBuffers) pair.Value.Dispose();
                m_convertedBuffers = null;
            }
            // Clean up
            // The cleanup procedure below has to be performed if the buffers have been registered.
            // We always feed the input queue with the maximum of available buffers.
            // This means: The grabbing stopped because all input buffers are filled.
            // We have to retrieve all buffers to put them back into the input queue for reuse next time.
            // After retrieving all buffers the grabber can be safely deregistered.
            // Free all resources used for grabbing
            // Stop the grabber
            Pylon.StreamGrabberCancelGrab(m_hGrabber);
            // Retrieve all buffers that have been canceled by StopGrab() and free the memory
            {
                // Each RetrieveResult call takes one cancelled or completed result; the loop ends
                // when it returns false, meaning the output queue is empty.
                PylonGrabResult_t grabResult;
                while (Pylon.StreamGrabberRetrieveResult(m_hGrabber, out grabResult)) { }
                // Deregister all registered buffers and free memory
                foreach (KeyValuePair<PYLON_STREAMBUFFER_HANDLE, PylonBuffer<Byte>> pair in m_buffers)
                {
                    Pylon.StreamGrabberDeregisterBuffer(m_hGrabber, pair.Key);
                }
                foreach (KeyValuePair<PYLON_STREAMBUFFER_HANDLE, PylonBuffer<Byte>> pair in m_buffers) pair.Value.Dispose();
                m_buffers.Clear();
                // Free all resources
                Pylon.StreamGrabberFinishGrab(m_hGrabber);
                // m_hGrabber keeps its handle value after closing; Close invalidates it later.
                Pylon.StreamGrabberClose(m_hGrabber);
            }
        }

        #endregion
    }
}

/*
 * Defines the abstract camera control that CameraBasler drives: event and delegate declarations,
 * abstract camera operations and a shared CameraParameters cache. Subclasses supply the events and
 * operations. Callers read and write a_CameraParameters and ImageReady directly, so those fields
 * are state shared between the subclass and its user. The only concrete routine, m_WriteException,
 * appends timestamped text to a fixed log file.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using PylonC.NET;

namespace MaxPiloteDll
{
        /// <summary>
        /// CameraBasler holds an instance only through this type, so every member it uses must be
        /// declared here.
        /// </summary>
        internal abstract class GenCamera
        {
            #region Variables

            /// <summary>
            /// Starts as null and is not assigned in this class.
            /// </summary>
            public ImageCam LastImage = null;
            public string ExceptionMessage;
            /// <summary>
            /// m_WriteException reassigns and closes this on every call, so between calls it refers
            /// to a closed writer.
            /// </summary>
            internal System.IO.TextWriter ExceptionLog;
            
            
            #endregion

            #region Properties

            /// <summary>
            /// All fourteen events are abstract, so subclasses provide storage and raising.
            /// CameraBasler subscribes to eight of them.
            /// </summary>
            public abstract event GrabTimeOutEventHandler GrabTimeOutEvent;

            public abstract event DeviceOpenedEventHandler DeviceOpenedEvent;
            public abstract event DeviceClosingEventHandler DeviceClosingEvent;
            public abstract event DeviceClosedEventHandler DeviceClosedEvent;
            public abstract event GrabbingStartedEventHandler GrabbingStartedEvent;
            public abstract event ImageReadyEventHandler ImageReadyEvent;
            public abstract event GrabbingStoppedEventHandler GrabbingStoppedEvent;
            public abstract event GrabErrorEventHandler GrabErrorEvent;
            public abstract event DeviceRemovedEventHandler DeviceRemovedEvent;
            public abstract event CamerareadingEventHandler CameraReadingEvent;
            public abstract event CameraDownloadingEventHandler CameraDownloadingEvent;
            public abstract event MainWindowSaturationEventHandler MainWindowSaturationEvent;
            public abstract event LostFrameEventHandler LostFrameEvent;
            public abstract event ExceptionEventHandler ExceptionEvent;

            #endregion

            #region General delegates functions

            /// <summary>
            /// Every delegate here takes no arguments and returns void, so a handler learns only
            /// which event fired.
            /// </summary>
            public delegate void GrabTimeOutEventHandler();

            /// <summary>
            /// Marked volatile so that a write made on one thread is seen by reads on other
            /// threads.
            /// </summary>
            public volatile bool GrabInProgress = false;

            public abstract void HandleMessage(int wParam, int lParam);
            public abstract void m_Initialize_Messages();
            /// <summary>
            /// CameraBasler calls this once, from its constructor, after subscribing to the events.
            /// </summary>
            public abstract void m_InitializeCameraControl();

            #endregion

            #region Structure parameters

            public delegate void DeviceOpenedEventHandler();
            public delegate void DeviceClosingEventHandler();
            public delegate void DeviceClosedEventHandler();
            public delegate void GrabbingStartedEventHandler();
            public delegate void ImageReadyEventHandler();
            public delegate void GrabbingStoppedEventHandler();
            public delegate void GrabErrorEventHandler();
            public delegate void DeviceRemovedEventHandler();
            public delegate void CamerareadingEventHandler();
            public delegate void CameraDownloadingEventHandler();
            public delegate void MainWindowSaturationEventHandler();
            public delegate void LostFrameEventHandler();
            public delegate void ExceptionEventHandler();

            /// <summary>
            /// A mutable struct held in a field, not a property. Because of this, assignments such
            /// as a_CameraParameters.AOI_X = value change the stored struct itself rather than a
            /// copy.
            /// </summary>
            public struct CameraParameters
            {
                public long  Gain;
                public long  GainMin;
                public long  GainMax;
                public long  GainInc;

                public bool   GainBoostSupported;

                public bool   LogModeSupported;

                public long  Black;
                public long  BlackMin;
                public long  BlackMax;
                public long  BlackInc;

                public bool  Gamma_Enabled;
                public bool  Has_Gamma;
                public bool  Has_Black;
                public double GammaMax;
                public double GammaMin;
                public double Gamma;


                /// <summary>
                /// These are in microseconds; CameraBasler divides them by 1,000,000 to get
                /// seconds.
                /// </summary>
                public double ExposureTimeAbsMax;
                public double ExposureTimeAbsMin;
                public double ExposureTimeAbs;

                public bool  ExposureAuto;
                public bool  ExposureAutoSupported;

                /// <summary>
                /// CameraBasler uses these as the region width and height, and AoI_PosX and
                /// AoI_PosY as its offsets.
                /// </summary>
                public long  AOI_X;
                public long  AOI_Y;

                public long  AoI_PosX;
                public long  AoI_PosY;

                /// <summary>
                /// Reported as the sensor size, while WidthMax and HeightMax are what CameraBasler
                /// uses for a full-frame region.
                /// </summary>
                public long  SensorWidth;
                public long  SensorHeight;
                
                public long  WidthMax;
                public long  WidthMin;
                public long  WidthInc;
                public long  Width;

                public long HeightMax;
                public long HeightMin;
                public long HeightInc;
                public long Height;

                public bool BinninXSupported;
                public bool BinninYSupported;
                public long BinningX;
                /// <summary>
                /// The upper bound that CameraBasler's BinX setter checks before calling
                /// m_Set_BinningX.
                /// </summary>
                public long BinningXMax;
                public long BinningYMax;
                public long BinningY;

                public bool Supports_Mono8;
                public bool Supports_Mono12;
                public bool Supports_Mono16;
                public string PixelFormat;

                public bool AcquisitionFrameRateEnabled;
                public double AcquisitionFrameRateAbsMax;
                public double AcquisitionFrameRateAbsMin;
                public double AcquisitionFrameRateAbs;
                public double AcquisitionResultingFrameRateAbs;

                public double Bandwidth;

                public bool SupportTriggerBurst;
                public uint TriggerBurstMin;
                public uint TriggerBurstMax;
            }

            #endregion

            #region Camera Methods

            /// <summary>
            /// Most operations take an int CameraIndex, but m_Open takes a uint.
            /// </summary>
            public abstract void m_GetCameraParameters(int CameraIndex);
            public abstract bool m_SaveCameraParameters(int CameraIndex);
            public abstract bool m_LoadCameraParameters(int CameraIndex);
            public abstract bool m_IsCameraAvailable(int CameraIndex);
            public abstract bool IsOpen();
            public abstract void m_SetExposure(int CameraIndex, float Exposure);
            public abstract void m_SetEnableExposureAuto(int CameraIndex);
            public abstract void m_SetDisableExposureAuto(int CameraIndex);
            public abstract void m_SetGain(int CameraIndex, long Gain);
            public abstract void m_SetBlack(int CameraIndex, long Black);
            public abstract void m_SetGammaOnOff(int CameraIndex, bool Gamma_On);
            public abstract void m_SetGamma(int CameraIndex, float Gamma);
            public abstract void m_SetPixelDepth(int CameraIndex, int PixelDepth);
            public abstract void m_SetFrameRateEnabled(int CameraIndex, bool FrameRateEnabled);
            public abstract void m_SetFrameRate(int CameraIndex, float FrameRate);
            public abstract void m_UpdateResultingFrameRate(int CameraIndex);
            public abstract double m_GetBandwidth(int CameraIndex);
            public abstract double m_GetBufferUnderun(int CameraIndex);
            public abstract double m_GetPixelClock(int CameraIndex);
            public abstract void m_GetPixelClockLimits(int CameraIndex);
            public abstract void m_SetPixelClock(int CameraIndex, int PixelClock);

            public abstract void m_SetIDSShutterMode(int CameraIndex, int ShutterMode);

            public abstract void m_Set_AOI_X(int CameraIndex, long AOI_X);
            public abstract void m_Set_AOI_Y(int CameraIndex, long AOI_Y);
            /// <summary>
            /// Takes no arguments. CameraBasler sets the AOI and AoI_Pos fields of
            /// a_CameraParameters before each call.
            /// </summary>
            public abstract void m_Set_AOI_Rectangle();
            public abstract void m_DisableAoIcenterMode();

            public abstract void m_Set_BinningX(int CameraIndex, long BinX);
            public abstract void m_Set_BinningY(int CameraIndex, long BinY);

            public abstract void m_GetCameraTemp(int CameraIndex);
            public abstract int m_GetCameraBlack(int CameraIndex);

            public abstract void m_SetLogMode(int CameraIndex, bool Mode);
            public abstract void m_SetLogValue(int CameraIndex, int Value);
            public abstract void m_SetGainBoost(int CameraIndex, bool Value);
            public abstract void m_SetHotPixelCorrection(int CameraIndex, bool Value, int Mode);


            public abstract int m_GetOptimalPixelClock(int CameraIndex);

            public abstract void m_Open(uint index);
            public abstract void Close();
            public abstract void OneShot();
            public abstract void ContinuousShot();
            public abstract void Stop();
            public abstract ImageCam GetCurrentImage();
            public abstract object m_GetLastImageArray();
            /// <summary>
            /// A plain field, not abstract. CameraBasler clears it in StartExposure and reads it
            /// through its ImageReady property.
            /// </summary>
            public bool ImageReady;
            public abstract bool ReleaseImage();
            public abstract string GetLastErrorMessage();
            public abstract void m_SetExternalTriggerMode(int Count, bool TriggerMode);
            public abstract void m_DisableExternalTriggerMode();
            public abstract void m_SetExternalOutputTriggerExposureActive();
            public abstract void m_SetExternalOutputTriggerSoftwareTrigger();
            public abstract void m_SetExternalTriggerOn();
            public abstract void m_SetExternalTriggerOff();
            public CameraParameters a_CameraParameters;
            public int BufferPurgeMax = 5;
            #endregion

            #region Support Routines

            /// <summary>
            /// Opens the log in append mode if it exists and creates it otherwise, then closes it
            /// again. No file handle is held between calls.
            /// </summary>
            public void m_WriteException(string ExceptionText)
            {
                if (System.IO.File.Exists(@"c:\exceptions_log.txt"))
                    ExceptionLog = new System.IO.StreamWriter(@"c:\exceptions_log.txt",true);
                else
                    ExceptionLog = new System.IO.StreamWriter(@"c:\exceptions_log.txt");

                // The date and time parts are not zero-padded, so 9 h 5 min 3 s 7 ms is written as
                // "9:5:3:7".
                ExceptionLog.WriteLine("Exception added : " + DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + " / "
                                        + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString() + ":" + DateTime.Now.Millisecond.ToString());
                ExceptionLog.WriteLine(ExceptionText);
                ExceptionLog.Close();

            }

            #endregion
        }

}

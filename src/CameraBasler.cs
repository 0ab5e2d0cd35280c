/*
 * Presents one camera, held as a GenCamera created as Camera_Basler, through camera-style
 * properties and methods that mostly address device index 0. The constructor enumerates devices,
 * records the first one's identity and wires grab events to handlers whose only effect is to move
 * the State field between CameraStates values, which CameraState reports. Region and binning
 * values live in the shared a_CameraParameters structure. NumX, NumY, StartX and StartY only write
 * those cached fields, and the camera receives them when Connected or StartExposure calls
 * m_Set_AOI_Rectangle. The BinX, BinY and Gain setters and the ImageArray getter log failures
 * through GenCamera.m_WriteException instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using System.Globalization;
using System.Threading;
using PylonC.NET;
using System.Collections.Generic;
using ASCOM.Utilities;
using MaxPiloteDll;

namespace MaxPiloteDll
{
	public class CameraBasler
	{
              /// <summary>
              /// Every property below reads or writes through this object. The constructor assigns
              /// it before enumerating, so it exists even when no device is found.
              /// </summary>
              private GenCamera Cameras;

            #region Enumérations CameraState and Pixel types

              /// <summary>
              /// Stays -1 when enumeration finds nothing and becomes 0 otherwise. Only
              /// StartExposure passes it on, to m_SetExposure; every other camera call here uses a
              /// literal 0.
              /// </summary>
              public int Select_Camera = -1;

              /// <summary>
              /// The numeric values run 0 to 5. The callbacks, Connected, StartExposure and the
              /// constructor set them.
              /// </summary>
              public enum CameraStates
              {
                  cameraIdle = 0,
                  cameraWaiting = 1,
                  cameraExposing = 2,
                  cameraReading = 3,
                  cameraDownload = 4,
                  cameraError = 5
              }
              #endregion

            #region internal variables

              /// <summary>
              /// Set by StartExposure and never cleared, including on disconnect. While it is
              /// false, LastExposureDuration returns -1.
              /// </summary>
              private bool HasExposed = false;

              public string CameraName = "";
              public string CameraModel = "";
              public string CameraSerial = "";
              /// <summary>
              /// This is 1 whenever at least one device is found and 0 otherwise, so three
              /// enumerated devices still give 1.
              /// </summary>
              public int Nbr_Camera = 0;

              /// <summary>
              /// Holds the value CameraState returns. The event callbacks may overwrite it at any
              /// time after the constructor subscribes them.
              /// </summary>
              public CameraStates State;

              #endregion

            #region Camera Constructeur
              /// <summary>
              /// Enumerates the devices, records device 0's identity, subscribes to grab events
              /// and creates the camera control. It does not open the camera; the Connected setter
              /// does that. If no device is found, the events are not subscribed and State keeps
              /// its default value, cameraIdle (0).
              /// </summary>
              public CameraBasler()		//  Initializes a new instance of the Camera class
              {
                try
                {
                  Cameras = new Camera_Basler();

                  List<DeviceEnumerator.Device> cameras = DeviceEnumerator.EnumerateDevices();

                  // With no device, the three identity strings stay empty, Select_Camera stays -1
                  // and the camera control is never initialized.
                  if (cameras.Count != 0)
                  {
                      // Device 0 is reported, the one that Connected and StartExposure use.
                      DeviceEnumerator.Device device = cameras[0];
                      Nbr_Camera = 1;
                      Select_Camera = 0;
                      CameraName = device.Name;
                      CameraModel = device.Model;
                      CameraSerial = device.Serial;

                      State = CameraStates.cameraIdle;

                      // Event wiring and control creation each have their own try, so a failure in
                      // one still lets the other run. Neither failure reaches the outer catch or
                      // its message box.
                      try
                      {
                          // camera grab events subscription
                          Cameras.GrabTimeOutEvent += new GenCamera.GrabTimeOutEventHandler(OnGrabTimeOutEventCallback);
                          Cameras.GrabErrorEvent += new GenCamera.GrabErrorEventHandler(OnGrabErrorEventCallback);
                          Cameras.GrabbingStartedEvent += new GenCamera.GrabbingStartedEventHandler(OnGrabbingStartedEventCallback);
                          Cameras.ImageReadyEvent += new GenCamera.ImageReadyEventHandler(OnImageReadyEventCallback);
                          Cameras.LostFrameEvent += new GenCamera.LostFrameEventHandler(OnLostFrameEventCallback);
                          Cameras.ExceptionEvent += new GenCamera.ExceptionEventHandler(OnCameraExceptionEventCallback);
                          Cameras.CameraReadingEvent += new GenCamera.CamerareadingEventHandler(OnCamerareadingEventCallback);
                          Cameras.CameraDownloadingEvent += new GenCamera.CameraDownloadingEventHandler(OnCameraDownloadingEvent);
                      }
                      catch (Exception Event_Evx)
                      {
                          LogException(Event_Evx, Cameras.GetLastErrorMessage() + " Camera event registration");
                      }

                      try
                      {
                          // create the camera control
                          Cameras.m_InitializeCameraControl();
                      }
                      catch (Exception CameraControl_Evx)
                      {
                          LogException(CameraControl_Evx, Cameras.GetLastErrorMessage() + " Camera cotnrol initialization");
                      }
                }
              }
              catch (Exception Ini_Cam)
              {
                  LogException(Ini_Cam, Cameras.GetLastErrorMessage() + " Constructor");
                  MessageBox.Show("Error in camera enumeration", "Basler enumeration error");
              }
          }
          #endregion

            #region Camera Properties

              #region private properties

              /// <summary>
              /// Asks the camera on every read instead of caching, so Connected follows the real
              /// open state.
              /// </summary>
              private bool IsConnected
              {
                 get { return Cameras.IsOpen(); }
              }

              #endregion

            #endregion

            #region Camera Methods

              /// <summary>
              /// A new empty list is returned on each call.
              /// </summary>
              public ArrayList SupportedActions
              {
                get { return new ArrayList(); }
              }

              #region Support Routines

              /// <summary>
              /// These handlers only set State. Reading and downloading map to their own states,
              /// grab start maps to exposing, and timeout, grab error, lost frame and exception all
              /// map to cameraError.
              /// </summary>
              public void OnCameraDownloadingEvent()
              {
                  State = CameraStates.cameraDownload;
              }

              public void OnCamerareadingEventCallback()
              {
                  State = CameraStates.cameraReading;
              }

              public void OnGrabTimeOutEventCallback()
              {
                  State = CameraStates.cameraError;
              }

              public void OnGrabErrorEventCallback()
              {
                  State = CameraStates.cameraError;
              }

              public void OnGrabbingStartedEventCallback()
              {
                  State = CameraStates.cameraExposing;
              }

              public void OnLostFrameEventCallback()
              {
                  State = CameraStates.cameraError;
              }

              public void OnCameraExceptionEventCallback()
              {
                  State = CameraStates.cameraError;
              }

              /// <summary>
              /// Apart from Connected and the constructor, this is the only path that returns State
              /// to cameraIdle, including after an error.
              /// </summary>
              public void OnImageReadyEventCallback()
              {
                  State = CameraStates.cameraIdle;
              }

              #endregion
              public bool Connected
              {
                  get
                  {
                      return IsConnected;
                  }
                  set
                  {
                      // Setting the value the camera already has does nothing, so a repeated
                      // connect does not reset binning or the region.
                      if (value == IsConnected)
                          return;

                      if (value)
                      {
                          // When the camera is not available, only a message box is shown. The
                          // camera stays closed and State is left as it was.
                          if (Cameras.m_IsCameraAvailable(0))
                          {
                              Cameras.m_Open(0);
                              Cameras.m_GetCameraParameters(0);
                              // The offsets go to 0 on the camera first, since WidthMax and
                              // HeightMax shrink by any offsets that a last session left there.
                              Cameras.a_CameraParameters.AoI_PosX = 0;
                              Cameras.a_CameraParameters.AoI_PosY = 0;
                              Cameras.m_Set_AOI_Rectangle();
                              Cameras.m_Set_BinningX(0, 1);
                              Cameras.m_Set_BinningY(0, 1);
                              // The region is widened to the full WidthMax and HeightMax that the
                              // m_GetCameraParameters call before the binning change reported.
                              Cameras.a_CameraParameters.AOI_X = Cameras.a_CameraParameters.WidthMax;
                              Cameras.a_CameraParameters.AOI_Y = Cameras.a_CameraParameters.HeightMax;
                              Cameras.m_Set_AOI_Rectangle();
                              State = CameraStates.cameraIdle;
                              Cameras.m_DisableAoIcenterMode();
                              // Re-reads the parameters after the rectangle and centre-mode
                              // changes, so the cached fields match the camera.
                              Cameras.m_GetCameraParameters(0);
                          }
                          else
                          {
                              MessageBox.Show("Camera is already used","Basler camera access error");
                          }

                      }
                      else
                      {
                          // The cache is reset to full frame and 1×1 binning before Close. The
                          // BinX and BinY setters call the camera and re-read its parameters, so
                          // they need it still open. They also overwrite NumX and NumY with
                          // WidthMax and HeightMax.
                          if (Cameras.IsOpen())
                          {
                              StartX = 0;
                              StartY = 0;
                              NumX = (int)Cameras.a_CameraParameters.WidthMax;
                              NumY = (int)Cameras.a_CameraParameters.HeightMax;
                              BinX = 1;
                              BinY = 1;
                              Cameras.Close();
                          }
                          
                      }	
                  }
              }

              public string DriverVersion
              {
                get
                {
                  Version version = Assembly.GetExecutingAssembly().GetName().Version;

                  return String.Format(CultureInfo.InvariantCulture, "{0}.{1}", version.Major, version.Minor);
                }
              }

              public short InterfaceVersion
              {
                get { return 2; }
              }

              // Private helper functions :

              private void LogException(Exception e, string additionalErrorMessage)
              {
                  String errmsg = "\n\nLast error message (may not belong to the exception):\n" +
                                  additionalErrorMessage ;
                  Cameras.m_WriteException(e.Message + "  " + errmsg);
              }

              private bool IsLicensed(string serial)
              {
                return true;
              }

              /// <summary>
              /// The getter casts the cached BinningX to short. The setter silently ignores values
              /// outside 1..BinningXMax; for example, with a maximum of 4, setting 8 changes
              /// nothing.
              /// </summary>
              public short BinX
              {
                get { return ((short)Cameras.a_CameraParameters.BinningX); }
                set 
                {
                    try
                    {
                        if (value > 0 && value <= Cameras.a_CameraParameters.BinningXMax)
                        {
                            Cameras.m_Set_BinningX(0, value);
                            Cameras.m_GetCameraParameters(0);
                            // After a binning change, NumX follows whatever WidthMax the camera
                            // now reports, so any width set earlier is discarded.
                            NumX = (int)Cameras.a_CameraParameters.WidthMax;
                        }
                    }
                    catch (Exception Ex)
                    {
                        LogException(Ex, Cameras.GetLastErrorMessage() + " BinX");
                    }
                }
              }

              /// <summary>
              /// Works the same way as BinX, checking against BinningYMax and resetting NumY to
              /// HeightMax.
              /// </summary>
              public short BinY
              {
                get { return ((short)Cameras.a_CameraParameters.BinningY); }
                set
                {
                    try
                    {
                        if (value > 0 && value <= Cameras.a_CameraParameters.BinningYMax)
                        {
                            Cameras.m_Set_BinningY(0, value);
                            Cameras.m_GetCameraParameters(0);
                            NumY = (int)Cameras.a_CameraParameters.HeightMax;
                        }
                    }
                    catch (Exception Ex)
                    {
                        LogException(Ex, Cameras.GetLastErrorMessage() + " BinY");
                    }
                }
              }

              public CameraStates CameraState
              {
                get { return State; }
              }

              /// <summary>
              /// Reports the cached SensorWidth, not the region or WidthMax, cast from long to int.
              /// </summary>
              public int CameraXSize
              {
                get { return (int)Cameras.a_CameraParameters.SensorWidth; }
              }

              public int CameraYSize
              {
                get { return (int)Cameras.a_CameraParameters.SensorHeight; }
              }

              /// <summary>
              /// The capability answers from here down to CanStopExposure are constants and do not
              /// depend on the connected device.
              /// </summary>
              public bool CanAbortExposure
              {
                get { return true; }
              }

              public bool CanAsymmetricBin
              {
                 get { return false; }
              }

              public bool CanFastReadout
              {
                get { return false; }
              }

              public bool CanGetCoolerPower
              {
                 get { return false; }
              }

              public bool CanPulseGuide
              {
                 get { return false; }
              }

              public bool CanSetCCDTemperature
              {
                get { return false; }
              }

              public bool CanStopExposure
              {
                get { return false; }
              }

              /// <summary>
              /// The camera reports exposure times in microseconds. The value is divided by
              /// 1,000,000 to get seconds and rounded to a whole second. For example, 10,000,000 µs
              /// gives 10.
              /// </summary>
              public double ExposureMax
              {
                  get 
                  {
                      return Math.Round(Cameras.a_CameraParameters.ExposureTimeAbsMax/1000000);
                  }
              }

              public double ExposureMin
              {
                  get 
                  {
                      // Not rounded: the minimum lies far below a second, so 35 µs gives 0.000035.
                      return Cameras.a_CameraParameters.ExposureTimeAbsMin / 1000000;
                  }
              }

              /// <summary>
              /// Keys on the exact enumerated device name held in CameraName, not CameraModel. Any
              /// other name, including the empty one left when no device is found, gives 0.
              /// </summary>
              public double FullWellCapacity
              {
                get 
                {
                    if (this.CameraName == "acA640-100gm")
                        return 8000;
                    else if (this.CameraName == "acA1300-30gm")
                        return 6500;
                    else
                        return 0;
                }
              }

              /// <summary>
              /// The getter reads the cached Gain, which this setter does not write itself. The
              /// setter passes the value on without checking it against GainMin or GainMax.
              /// </summary>
              public short Gain
              {
                get { return ((short)Cameras.a_CameraParameters.Gain); }
                set
                {
                    try
                    {
                        Cameras.m_SetGain(0, value);
                    }
                    catch (Exception Ex)
                    {
                        LogException(Ex, Cameras.GetLastErrorMessage() + " Set Gain");
                    }
                }
              }

              public short GainMax
              {
                      get {return((short)Cameras.a_CameraParameters.GainMax); }
              }

              public short GainMin
              {
                      get {return((short)Cameras.a_CameraParameters.GainMin); }
              }

              public bool HasShutter
              {
                get { return false; }
              }

              /// <summary>
              /// On failure, the error is logged and null is returned, so callers must handle null.
              /// </summary>
              public object ImageArray
              {
                      get
                      { 
                        try
                        {
                            return Cameras.m_GetLastImageArray();
                        }
                        catch (Exception Ex)
                        {
                            LogException(Ex, Cameras.GetLastErrorMessage() + " ImageArray get");
                            return null;
                        }
                      }
             }

              /// <summary>
              /// Reads the GenCamera field that StartExposure clears before each shot.
              /// </summary>
              public bool ImageReady
              {
                  get { return Cameras.ImageReady; }
              }

              public bool IsPulseGuiding
              {
                get { return false; }
              }

              /// <summary>
              /// Converts the cached microseconds to seconds and rounds to even. For example,
              /// 2,500,000 µs gives 2.5, which rounds to 2, and 3,500,000 µs gives 4.
              /// </summary>
              public double LastExposureDuration
              {
                      get
                      {
                          if (HasExposed)
                              return Math.Round(Cameras.a_CameraParameters.ExposureTimeAbs/1000000);
                          else
                              return -1;
                      }
              }

              /// <summary>
              /// This is a constant 255, the top of an 8-bit range, whatever pixel format the
              /// camera uses.
              /// </summary>
              public int MaxADU
              {
                get { return 255; }
              }

              /// <summary>
              /// BinningXMax, the limit that the BinX setter checks.
              /// </summary>
              public short MaxBinX
              {
                get { return (short)Cameras.a_CameraParameters.BinningXMax; }
              }

              public short MaxBinY
              {
                get { return (short)Cameras.a_CameraParameters.BinningYMax; }
              }

              public string Name
              {
                      get
                      {
                          return CameraName;
                      }
              }

              /// <summary>
              /// The setter only changes the cache. The camera receives the new width at the next
              /// m_Set_AOI_Rectangle, in StartExposure or Connected.
              /// </summary>
              public int NumX
              {
                  get { return (int)Cameras.a_CameraParameters.AOI_X; }
                  set { Cameras.a_CameraParameters.AOI_X = value; }
              }

              public int NumY
              {
                  get { return (int)Cameras.a_CameraParameters.AOI_Y; }
                  set { Cameras.a_CameraParameters.AOI_Y = value; }
              }

              /// <summary>
              /// Uses the same name keys as FullWellCapacity; any unrecognized name gives 9.
              /// </summary>
              public double PixelSizeX
              {
                  get
                  {
                      // The calling thread gets its own culture back when the getter returns.
                      var currentCulture = Thread.CurrentThread.CurrentCulture;
                      Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                      try
                      {
                          if (this.CameraName == "acA640-100gm")
                              return 5.6f;
                          else if (this.CameraName == "acA1300-30gm")
                              return 3.75;
                          else
                              return 9; 
                      }
                      finally
                      {
                          Thread.CurrentThread.CurrentCulture = currentCulture;
                      }
                  }

              }

              public double PixelSizeY
              {
                  // The same per-model sizes as PixelSizeX.
                  get { return PixelSizeX; }
              }

              /// <summary>
              /// Uses the same name keys; any other name gives "Unknown".
              /// </summary>
              public string SensorName
              {
                  get
                  {
                      if (this.CameraName == "acA640-100gm")
                          return "ICX618";
                      else if (this.CameraName == "acA1300-30gm")
                          return "ICX445";
                      else
                          return "Unknown";
                  }

              }

              /// <summary>
              /// The order matters. A grab still running is waited for first, since Stop waits for
              /// its frame, so that no two grabs share the camera. Then ImageReady is cleared, the
              /// cached region is pushed, the exposure is set and the shot is taken. Duration is in
              /// seconds and is sent in microseconds, so 2.5 s becomes 2,500,000. Only OneShot is
              /// inside the try, so errors from the calls before it reach the caller; an error of
              /// OneShot puts the camera in the error state.
              /// </summary>
              public void StartExposure(double Duration, bool Light)
              {
                      Cameras.Stop();
                      Cameras.ImageReady = false;
                      // This is set before the shot is attempted, so LastExposureDuration reports
                      // a value even if OneShot then fails.
                      HasExposed = true;
                      Cameras.m_Set_AOI_Rectangle();
                      // The cast binds before the multiplication, so the microsecond value is
                      // computed in float precision. With no device found, the index passed here
                      // is -1.
                      Cameras.m_SetExposure(Select_Camera, (float)Duration * 1000000);
                  try
                  {
                      Cameras.OneShot();
                  }
                  catch (Exception Ex)
                  {
                      LogException(Ex, Cameras.GetLastErrorMessage() + " Startexposure");
                      State = CameraStates.cameraError;
                  }
              }

              /// <summary>
              /// Like NumX, this only writes the cached offset until m_Set_AOI_Rectangle runs.
              /// Disconnecting resets it to 0.
              /// </summary>
              public int StartX
              {
                  get { return (int)Cameras.a_CameraParameters.AoI_PosX; }
                  set { Cameras.a_CameraParameters.AoI_PosX = value; }
              }

              public int StartY
              {
                  get { return (int)Cameras.a_CameraParameters.AoI_PosY; }
                  set { Cameras.a_CameraParameters.AoI_PosY = value; }
              }

                #endregion
	}
}

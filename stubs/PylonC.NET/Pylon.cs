// Stand-in for Basler's pylon C .NET SDK (assembly PylonC.NET) and the cameras it reaches: not
// the vendor's code. It simulates the cameras listed in the environment variable
// PYLON_STUB_CAMERAS, entries "model:serial:WIDTHxHEIGHT" separated by ';' (unset or empty: no
// camera). Only the members that the library calls are here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;

namespace PylonC.NET
{
    /// <summary>
    /// Simulates pylon cameras and their features in memory; each handle class here only carries
    /// its target object and is valid while that is set. Pylon.EnumerateDevices builds one
    /// StubCamera per PYLON_STUB_CAMERAS entry and reuses it on later enumerations. A camera stores
    /// feature values as strings, stores selected features once per selector entry, and computes
    /// integer limits from other features, so binning, size and offset bound one another. Access
    /// needs an opened device handle, and a camera opened by one handle refuses another. Stream
    /// grabbing moves queued buffers from Input to Output when AcquisitionStart or the trigger line
    /// fills one, and WaitObjectWait and RetrieveResult collect them there.
    /// </summary>
    public abstract class StubHandle
    {
        internal object Target;
        public bool IsValid { get { return Target != null; } }
        public void SetInvalid() { Target = null; }
        internal static T Of<T>(object target) where T : StubHandle, new()
        {
            T handle = new T();
            handle.Target = target;
            return handle;
        }
    }
    public class PYLON_DEVICE_HANDLE : StubHandle { }
    public class PYLON_DEVICE_INFO_HANDLE : StubHandle { }
    public class PYLON_STREAMGRABBER_HANDLE : StubHandle { }
    public class PYLON_STREAMBUFFER_HANDLE : StubHandle { }
    public class PYLON_WAITOBJECT_HANDLE : StubHandle { }
    public class PYLON_DEVICECALLBACK_HANDLE : StubHandle { }
    public class PYLON_FORMAT_CONVERTER_HANDLE : StubHandle { }
    public class NODEMAP_HANDLE : StubHandle { }
    public class NODE_HANDLE : StubHandle { }

    public enum EGenApiNodeType { IntegerNode, FloatNode, BooleanNode, EnumerationNode, CommandNode }
    public enum EPylonGrabStatus { Idle, Grabbed, Canceled, Failed }
    public enum EPylonPixelType { PixelType_Mono8, PixelType_RGBA8packed }

    public struct PylonGrabResult_t
    {
        public EPylonGrabStatus Status;
        public int SizeX;
        public int SizeY;
        public EPylonPixelType PixelType;
        public PYLON_STREAMBUFFER_HANDLE hBuffer;
    }

    public struct PylonEventResult_t { }

    public class NodeCallbackHandler { }

    public class DeviceCallbackHandler
    {
        public delegate void DeviceCallback(PYLON_DEVICE_HANDLE hDevice);
        // Raised when a camera is unplugged, which a simulated camera never is.
        public event DeviceCallback CallbackEvent { add { } remove { } }
    }

    public class PylonBuffer<T> : IDisposable
    {
        public T[] Array;
        /// <summary>
        /// The pinned argument is ignored and Array is an ordinary managed array, whereas pylon
        /// keeps the buffer's memory pinned when pinned is true.
        /// </summary>
        public PylonBuffer(uint size, bool pinned) { Array = new T[size]; }
        public void Dispose() { Array = null; }
    }

    /// <summary>One feature of a camera's node map and its rules.</summary>
    internal class Feature
    {
        public EGenApiNodeType Type;
        public string Default;
        public bool Writable = true;
        public Func<long> Min = () => 0, Max = () => long.MaxValue;
        public double FloatMin, FloatMax;
        public string[] Entries;
        public string Selector;          // the feature whose value picks this one's value
        public Func<string> Read;        // computed, read-only value
        public Action<string> Changed;   // gets the old value after a write
        public Action Execute;           // commands
    }

    internal class StubGrabber
    {
        public bool Open, Prepared;
        public uint MaxNumBuffer = 1, MaxBufferSize;
        public readonly Dictionary<PYLON_STREAMBUFFER_HANDLE, PylonBuffer<byte>> Registered = new Dictionary<PYLON_STREAMBUFFER_HANDLE, PylonBuffer<byte>>();
        public readonly List<PYLON_STREAMBUFFER_HANDLE> Input = new List<PYLON_STREAMBUFFER_HANDLE>();
        public readonly Queue<PylonGrabResult_t> Output = new Queue<PylonGrabResult_t>();

        public void Close()
        {
            lock (this)
            {
                Open = Prepared = false;
                Registered.Clear();
                Input.Clear();
                Output.Clear();
            }
        }
    }

    internal class StubDevice
    {
        public StubCamera Camera;
        public bool Open;
    }

    internal class StubCamera
    {
        public readonly string Model, Serial;
        public StubDevice OpenedBy;
        public readonly StubGrabber Grabber = new StubGrabber();
        public readonly Dictionary<string, Feature> Features = new Dictionary<string, Feature>();
        readonly Dictionary<string, string> values = new Dictionary<string, string>();
        bool acquiring;

        public StubCamera(string model, string serial, long width, long height)
        {
            Model = model;
            Serial = serial;
            Add("SensorWidth", Integer(width.ToString()), f => { f.Writable = false; });
            Add("SensorHeight", Integer(height.ToString()), f => { f.Writable = false; });
            Add("BinningHorizontal", Integer("1"), f => { f.Min = () => 1; f.Max = () => 4; f.Changed = old => Refit("Width", "OffsetX", "SensorWidth", "BinningHorizontal"); });
            Add("BinningVertical", Integer("1"), f => { f.Min = () => 1; f.Max = () => 4; f.Changed = old => Refit("Height", "OffsetY", "SensorHeight", "BinningVertical"); });
            Add("Width", Integer(width.ToString()), f => { f.Min = () => 1; f.Max = () => Room("SensorWidth", "BinningHorizontal") - GetInteger("OffsetX"); });
            Add("Height", Integer(height.ToString()), f => { f.Min = () => 1; f.Max = () => Room("SensorHeight", "BinningVertical") - GetInteger("OffsetY"); });
            Add("OffsetX", Integer("0"), f => { f.Max = () => Room("SensorWidth", "BinningHorizontal") - GetInteger("Width"); });
            Add("OffsetY", Integer("0"), f => { f.Max = () => Room("SensorHeight", "BinningVertical") - GetInteger("Height"); });
            Add("GainRaw", Integer("0"), f => { f.Max = () => 500; });
            Add("BlackLevelRaw", Integer("0"), f => { f.Max = () => 255; });
            Add("ExposureTimeAbs", new Feature { Type = EGenApiNodeType.FloatNode, Default = "5000", FloatMin = 35, FloatMax = 1000000 }, null);
            Add("PixelFormat", Enumeration("Mono8"), null);
            Add("PayloadSize", Integer("0"), f => { f.Writable = false; f.Read = () => (GetInteger("Width") * GetInteger("Height")).ToString(); });
            Add("AcquisitionMode", Enumeration("Continuous", "SingleFrame"), null);
            Add("AcquisitionStart", new Feature { Type = EGenApiNodeType.CommandNode, Execute = AcquisitionStart }, null);
            Add("TriggerSelector", Enumeration("FrameStart", "AcquisitionStart"), null);
            Add("TriggerMode", Enumeration("Off", "On"), f => { f.Selector = "TriggerSelector"; });
            Add("TriggerSource", Enumeration("Line1"), f => { f.Selector = "TriggerSelector"; });
            Add("ExposureMode", Enumeration("Timed", "TriggerWidth"), null);
            Add("LineSelector", Enumeration("Line1"), null);
            Add("LineMode", Enumeration("Input"), f => { f.Selector = "LineSelector"; });
            Add("LineInverter", new Feature { Type = EGenApiNodeType.BooleanNode, Default = "False", Selector = "LineSelector" }, f => { f.Changed = LineChanged; });
        }

        static Feature Integer(string value) { return new Feature { Type = EGenApiNodeType.IntegerNode, Default = value }; }
        static Feature Enumeration(params string[] entries) { return new Feature { Type = EGenApiNodeType.EnumerationNode, Default = entries[0], Entries = entries }; }

        void Add(string name, Feature feature, Action<Feature> rules)
        {
            if (rules != null) rules(feature);
            Features.Add(name, feature);
            if (feature.Type == EGenApiNodeType.CommandNode)
                return;
            if (feature.Selector == null)
                values[name] = feature.Default;
            else
                foreach (string entry in Features[feature.Selector].Entries)
                    values[name + "[" + entry + "]"] = feature.Default;
        }

        long Room(string sensor, string binning) { return GetInteger(sensor) / GetInteger(binning); }

        // A larger binning shrinks the frame: the size, then the offset, are cut to fit.
        void Refit(string size, string offset, string sensor, string binning)
        {
            long room = Room(sensor, binning);
            values[size] = Math.Min(GetInteger(size), room).ToString();
            values[offset] = Math.Min(GetInteger(offset), room - GetInteger(size)).ToString();
        }

        public Feature Find(string name)
        {
            Feature feature;
            if (!Features.TryGetValue(name, out feature))
                throw Pylon.Fail("Node not existing", "The feature '" + name + "' does not exist.");
            return feature;
        }

        public bool IsAvailable(string name)
        {
            // Enumeration entries are asked for as EnumEntry_<feature>_<entry>.
            string[] parts = name.Split('_');
            if (parts.Length == 3 && parts[0] == "EnumEntry")
                return Features.ContainsKey(parts[1]) && Array.IndexOf(Features[parts[1]].Entries ?? new string[0], parts[2]) >= 0;
            return Features.ContainsKey(name);
        }

        string Key(string name, Feature feature)
        {
            return feature.Selector == null ? name : name + "[" + values[feature.Selector] + "]";
        }

        public string Get(string name)
        {
            Feature feature = Find(name);
            if (feature.Type == EGenApiNodeType.CommandNode)
                throw Pylon.Fail("Access denied", "The command '" + name + "' has no value.");
            return feature.Read != null ? feature.Read() : values[Key(name, feature)];
        }

        public void Set(string name, string text)
        {
            Feature feature = Find(name);
            if (!feature.Writable || feature.Type == EGenApiNodeType.CommandNode)
                throw Pylon.Fail("Access denied", "The feature '" + name + "' is not writable.");
            text = Checked(name, feature, text);
            string key = Key(name, feature);
            string old = values[key];
            values[key] = text;
            if (feature.Changed != null) feature.Changed(old);
        }

        string Checked(string name, Feature feature, string text)
        {
            switch (feature.Type)
            {
                case EGenApiNodeType.IntegerNode:
                    long value = long.Parse(text, CultureInfo.InvariantCulture);
                    // Integer writes are checked against Min and Max only, with no step rule,
                    // whereas GenApi also rejects a value that is not Min plus a whole number of
                    // the node's increment.
                    if (value < feature.Min() || value > feature.Max())
                        throw Pylon.Fail("Out of range", "Value " + value + " of '" + name + "' must lie within " + feature.Min() + ".." + feature.Max() + ".");
                    return value.ToString(CultureInfo.InvariantCulture);
                case EGenApiNodeType.FloatNode:
                    double number = double.Parse(text, CultureInfo.InvariantCulture);
                    if (number < feature.FloatMin || number > feature.FloatMax)
                        throw Pylon.Fail("Out of range", "Value " + number + " of '" + name + "' must lie within " + feature.FloatMin + ".." + feature.FloatMax + ".");
                    return number.ToString("R", CultureInfo.InvariantCulture);
                case EGenApiNodeType.BooleanNode:
                    return (text == "1" || bool.Parse(text == "0" ? "false" : text)).ToString();
                default:
                    if (Array.IndexOf(feature.Entries, text) < 0)
                        throw Pylon.Fail("Invalid enumeration entry", "'" + text + "' is not an entry of '" + name + "'.");
                    return text;
            }
        }

        public long GetInteger(string name)
        {
            Typed(name, EGenApiNodeType.IntegerNode);
            return long.Parse(Get(name), CultureInfo.InvariantCulture);
        }

        public double GetFloat(string name)
        {
            Typed(name, EGenApiNodeType.FloatNode);
            return double.Parse(Get(name), CultureInfo.InvariantCulture);
        }

        public bool GetBoolean(string name)
        {
            Typed(name, EGenApiNodeType.BooleanNode);
            return bool.Parse(Get(name));
        }

        /// <summary>Writes a feature through an accessor of the given node type.</summary>
        public void Set(string name, EGenApiNodeType type, string text)
        {
            Typed(name, type);
            Set(name, text);
        }

        public Feature Typed(string name, EGenApiNodeType type)
        {
            Feature feature = Find(name);
            if (feature.Type != type)
                throw Pylon.Fail("Wrong node type", "'" + name + "' is not a node of type " + type + ".");
            return feature;
        }

        public void Execute(string name)
        {
            Typed(name, EGenApiNodeType.CommandNode).Execute();
        }

        /// <summary>The feature values as lines of "key TAB value", for FeaturePersistence.</summary>
        public string Save()
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, string> pair in values)
                if (Features[pair.Key.Split('[')[0]].Writable)
                    text.Append(pair.Key).Append('\t').Append(pair.Value).Append('\n');
            return text.ToString();
        }

        public void Load(string text, bool validate)
        {
            foreach (string line in text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = line.Split('\t');
                string name = pair[0].Split('[')[0];
                Feature feature = Find(name);
                if (!values.ContainsKey(pair[0]) || !feature.Writable)
                    throw Pylon.Fail("Invalid feature file", "'" + pair[0] + "' cannot be loaded.");
                values[pair[0]] = validate ? Checked(name, feature, pair[1]) : pair[1];
            }
        }

        public bool FrameTriggerOn { get { return values["TriggerMode[FrameStart]"] == "On"; } }

        void AcquisitionStart()
        {
            acquiring = true;
            if (!FrameTriggerOn)
                Deliver();
        }

        // The frame trigger waits on Line1: its pulse is the time the inverted line stays high,
        // and the frame is read out when it ends.
        void LineChanged(string old)
        {
            if (acquiring && FrameTriggerOn && bool.Parse(old) && !GetBoolean("LineInverter"))
                Deliver();
        }

        void Deliver()
        {
            lock (Grabber)
            {
                if (!Grabber.Open || Grabber.Input.Count == 0)
                    return;
                PYLON_STREAMBUFFER_HANDLE handle = Grabber.Input[0];
                Grabber.Input.RemoveAt(0);
                PylonBuffer<byte> buffer = Grabber.Registered[handle];
                PylonGrabResult_t result = Frame(ref buffer);
                result.hBuffer = handle;
                Grabber.Output.Enqueue(result);
                if (values["AcquisitionMode"] == "SingleFrame")
                    acquiring = false;
            }
        }

        /// <summary>
        /// Fills the buffer with a Mono8 frame of Width x Height whose pixel (x, y) is
        /// ((OffsetX + x) * BinningHorizontal + (OffsetY + y) * BinningVertical) mod 256.
        /// </summary>
        public PylonGrabResult_t Frame(ref PylonBuffer<byte> buffer)
        {
            int width = (int)GetInteger("Width"), height = (int)GetInteger("Height");
            PylonGrabResult_t result = new PylonGrabResult_t { SizeX = width, SizeY = height, PixelType = EPylonPixelType.PixelType_Mono8 };
            if (buffer == null)
                buffer = new PylonBuffer<byte>((uint)(width * height), true);
            if (buffer.Array.Length < width * height)
            {
                result.Status = EPylonGrabStatus.Failed;
                return result;
            }
            long offsetX = GetInteger("OffsetX"), offsetY = GetInteger("OffsetY");
            long binX = GetInteger("BinningHorizontal"), binY = GetInteger("BinningVertical");
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    buffer.Array[y * width + x] = (byte)(((offsetX + x) * binX + (offsetY + y) * binY) % 256);
            result.Status = EPylonGrabStatus.Grabbed;
            return result;
        }

        public void StopAcquisition() { acquiring = false; }
    }

    public static class GenApi
    {
        internal static string lastMessage = "", lastDetail = "";

        public static string GetLastErrorMessage() { return lastMessage; }
        public static string GetLastErrorDetail() { return lastDetail; }

        public static NODE_HANDLE NodeMapGetNode(NODEMAP_HANDLE hMap, string name)
        {
            // A stream grabber's node map holds no node here.
            StubCamera camera = hMap.Target as StubCamera;
            if (camera == null || !camera.Features.ContainsKey(name))
                return new NODE_HANDLE();
            return StubHandle.Of<NODE_HANDLE>(new KeyValuePair<StubCamera, string>(camera, name));
        }

        static KeyValuePair<StubCamera, string> Node(NODE_HANDLE hNode)
        {
            if (!hNode.IsValid)
                throw Pylon.Fail("Invalid handle", "The node handle is not valid.");
            return (KeyValuePair<StubCamera, string>)hNode.Target;
        }

        public static EGenApiNodeType NodeGetType(NODE_HANDLE hNode) { KeyValuePair<StubCamera, string> node = Node(hNode); return node.Key.Find(node.Value).Type; }
        public static long IntegerGetValue(NODE_HANDLE hNode) { KeyValuePair<StubCamera, string> node = Node(hNode); return node.Key.GetInteger(node.Value); }
        public static void IntegerSetValue(NODE_HANDLE hNode, long value) { KeyValuePair<StubCamera, string> node = Node(hNode); node.Key.Set(node.Value, EGenApiNodeType.IntegerNode, value.ToString(CultureInfo.InvariantCulture)); }
        public static void BooleanSetValue(NODE_HANDLE hNode, bool value) { KeyValuePair<StubCamera, string> node = Node(hNode); node.Key.Set(node.Value, EGenApiNodeType.BooleanNode, value.ToString()); }
    }

    public static class Pylon
    {
        public const uint cPylonAccessModeControl = 1, cPylonAccessModeStream = 2, cPylonAccessModeEvent = 4;

        static bool initialized;
        static readonly Dictionary<string, StubCamera> attached = new Dictionary<string, StubCamera>();
        static List<StubCamera> enumerated = new List<StubCamera>();

        internal static Exception Fail(string message, string detail)
        {
            GenApi.lastMessage = message;
            GenApi.lastDetail = detail;
            return new Exception(message + ": " + detail);
        }

        public static void Initialize() { initialized = true; }

        public static uint EnumerateDevices()
        {
            if (!initialized)
                throw Fail("Not initialized", "Pylon.Initialize must be called first.");
            List<StubCamera> found = new List<StubCamera>();
            string list = Environment.GetEnvironmentVariable("PYLON_STUB_CAMERAS") ?? "";
            foreach (string entry in list.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                StubCamera camera;
                if (!attached.TryGetValue(entry, out camera))
                {
                    string[] parts = entry.Split(':');
                    string[] size = parts[2].Split('x');
                    camera = new StubCamera(parts[0], parts[1], long.Parse(size[0]), long.Parse(size[1]));
                    attached[entry] = camera;
                }
                found.Add(camera);
            }
            enumerated = found;
            return (uint)found.Count;
        }

        static StubCamera Enumerated(uint index)
        {
            if (index >= enumerated.Count)
                throw Fail("Invalid argument", "No device with index " + index + ".");
            return enumerated[(int)index];
        }

        public static PYLON_DEVICE_INFO_HANDLE GetDeviceInfoHandle(uint index) { return StubHandle.Of<PYLON_DEVICE_INFO_HANDLE>(Enumerated(index)); }

        public static string DeviceInfoGetPropertyValueByName(PYLON_DEVICE_INFO_HANDLE hInfo, string name)
        {
            StubCamera camera = (StubCamera)hInfo.Target;
            if (name == "ModelName") return camera.Model;
            if (name == "SerialNumber") return camera.Serial;
            throw Fail("Invalid argument", "No device property '" + name + "'.");
        }

        /// <summary>
        /// The accessMode argument is ignored: a camera counts as accessible whenever no handle in
        /// this process holds it open, whereas pylon checks whether the device can be opened in the
        /// asked access modes.
        /// </summary>
        public static bool IsDeviceAccessible(uint index, uint accessMode)
        {
            return index < enumerated.Count && enumerated[(int)index].OpenedBy == null;
        }

        public static PYLON_DEVICE_HANDLE CreateDeviceByIndex(uint index) { return StubHandle.Of<PYLON_DEVICE_HANDLE>(new StubDevice { Camera = Enumerated(index) }); }

        static StubDevice Device(PYLON_DEVICE_HANDLE hDev)
        {
            if (!hDev.IsValid)
                throw Fail("Invalid handle", "The device handle is not valid.");
            return (StubDevice)hDev.Target;
        }

        static StubCamera Opened(PYLON_DEVICE_HANDLE hDev)
        {
            StubDevice device = Device(hDev);
            if (!device.Open)
                throw Fail("Device not open", "The device must be opened first.");
            return device.Camera;
        }

        /// <summary>
        /// The accessMode argument is ignored and the camera is locked to this handle until
        /// DeviceClose, whereas pylon opens the device with the requested control, stream and event
        /// access.
        /// </summary>
        public static void DeviceOpen(PYLON_DEVICE_HANDLE hDev, uint accessMode)
        {
            StubDevice device = Device(hDev);
            if (device.Camera.OpenedBy != null)
                throw Fail("PylonC error #c2000001 'Failed to open device.'", "The device is opened by another handle.");
            device.Camera.OpenedBy = device;
            device.Open = true;
        }

        public static bool DeviceIsOpen(PYLON_DEVICE_HANDLE hDev) { return Device(hDev).Open; }

        public static void DeviceClose(PYLON_DEVICE_HANDLE hDev)
        {
            StubCamera camera = Opened(hDev);
            camera.Grabber.Close();
            camera.StopAcquisition();
            camera.OpenedBy = null;
            Device(hDev).Open = false;
        }

        public static void DestroyDevice(PYLON_DEVICE_HANDLE hDev)
        {
            if (Device(hDev).Open)
                throw Fail("Device open", "An open device cannot be destroyed.");
        }

        public static PYLON_DEVICECALLBACK_HANDLE DeviceRegisterRemovalCallback(PYLON_DEVICE_HANDLE hDev, DeviceCallbackHandler handler) { return StubHandle.Of<PYLON_DEVICECALLBACK_HANDLE>(Opened(hDev)); }
        public static void DeviceDeregisterRemovalCallback(PYLON_DEVICE_HANDLE hDev, PYLON_DEVICECALLBACK_HANDLE hCallback) { Device(hDev); }

        public static bool DeviceFeatureIsImplemented(PYLON_DEVICE_HANDLE hDev, string name) { return Opened(hDev).Features.ContainsKey(name); }
        public static bool DeviceFeatureIsAvailable(PYLON_DEVICE_HANDLE hDev, string name) { return Opened(hDev).IsAvailable(name); }
        public static bool DeviceFeatureIsWritable(PYLON_DEVICE_HANDLE hDev, string name) { StubCamera camera = Opened(hDev); return camera.Features.ContainsKey(name) && camera.Features[name].Writable; }

        public static long DeviceGetIntegerFeature(PYLON_DEVICE_HANDLE hDev, string name) { return Opened(hDev).GetInteger(name); }
        public static long DeviceGetIntegerFeatureMin(PYLON_DEVICE_HANDLE hDev, string name) { return Opened(hDev).Typed(name, EGenApiNodeType.IntegerNode).Min(); }
        public static long DeviceGetIntegerFeatureMax(PYLON_DEVICE_HANDLE hDev, string name) { return Opened(hDev).Typed(name, EGenApiNodeType.IntegerNode).Max(); }
        /// <summary>
        /// The step is always 1 here, whereas pylon returns the node's own increment, which for
        /// some features is larger.
        /// </summary>
        public static long DeviceGetIntegerFeatureInc(PYLON_DEVICE_HANDLE hDev, string name) { Opened(hDev).Typed(name, EGenApiNodeType.IntegerNode); return 1; }
        public static void DeviceSetIntegerFeature(PYLON_DEVICE_HANDLE hDev, string name, long value) { Opened(hDev).Set(name, EGenApiNodeType.IntegerNode, value.ToString(CultureInfo.InvariantCulture)); }

        public static double DeviceGetFloatFeature(PYLON_DEVICE_HANDLE hDev, string name) { return Opened(hDev).GetFloat(name); }
        public static double DeviceGetFloatFeatureMin(PYLON_DEVICE_HANDLE hDev, string name) { return Opened(hDev).Typed(name, EGenApiNodeType.FloatNode).FloatMin; }
        public static double DeviceGetFloatFeatureMax(PYLON_DEVICE_HANDLE hDev, string name) { return Opened(hDev).Typed(name, EGenApiNodeType.FloatNode).FloatMax; }
        public static void DeviceSetFloatFeature(PYLON_DEVICE_HANDLE hDev, string name, double value) { Opened(hDev).Set(name, EGenApiNodeType.FloatNode, value.ToString("R", CultureInfo.InvariantCulture)); }

        public static bool DeviceGetBooleanFeature(PYLON_DEVICE_HANDLE hDev, string name) { return Opened(hDev).GetBoolean(name); }
        public static void DeviceSetBooleanFeature(PYLON_DEVICE_HANDLE hDev, string name, bool value) { Opened(hDev).Set(name, EGenApiNodeType.BooleanNode, value.ToString()); }

        public static string DeviceFeatureToString(PYLON_DEVICE_HANDLE hDev, string name) { return Opened(hDev).Get(name); }
        public static void DeviceFeatureFromString(PYLON_DEVICE_HANDLE hDev, string name, string value) { Opened(hDev).Set(name, value); }
        public static void DeviceExecuteCommandFeature(PYLON_DEVICE_HANDLE hDev, string name) { Opened(hDev).Execute(name); }

        public static NODEMAP_HANDLE DeviceGetNodeMap(PYLON_DEVICE_HANDLE hDev) { return StubHandle.Of<NODEMAP_HANDLE>(Opened(hDev)); }
        // A simulated camera has no transport layer node map.
        public static NODEMAP_HANDLE DeviceGetTLNodeMap(PYLON_DEVICE_HANDLE hDev) { Device(hDev); return new NODEMAP_HANDLE(); }

        public static string FeaturePersistenceSaveToString(NODEMAP_HANDLE hMap) { return ((StubCamera)hMap.Target).Save(); }
        public static void FeaturePersistenceLoadFromString(NODEMAP_HANDLE hMap, string features, bool validate) { ((StubCamera)hMap.Target).Load(features, validate); }

        /// <summary>
        /// Exposes for ExposureTimeAbs and returns the frame. A camera whose frame trigger is on
        /// gets no trigger here, so the call times out and returns false.
        /// </summary>
        public static bool DeviceGrabSingleFrame(PYLON_DEVICE_HANDLE hDev, uint channel, ref PylonBuffer<byte> buffer, out PylonGrabResult_t result, uint timeout)
        {
            StubCamera camera = Opened(hDev);
            result = new PylonGrabResult_t();
            if (camera.FrameTriggerOn)
            {
                Thread.Sleep((int)timeout);
                return false;
            }
            Thread.Sleep((int)(camera.GetFloat("ExposureTimeAbs") / 1000));
            result = camera.Frame(ref buffer);
            return true;
        }

        /// <summary>
        /// Always 1 here, whereas pylon reports the device's own number of stream channels.
        /// </summary>
        public static uint DeviceGetNumStreamGrabberChannels(PYLON_DEVICE_HANDLE hDev) { Opened(hDev); return 1; }

        public static PYLON_STREAMGRABBER_HANDLE DeviceGetStreamGrabber(PYLON_DEVICE_HANDLE hDev, uint channel)
        {
            if (channel != 0)
                throw Fail("Invalid argument", "The device has one stream channel.");
            return StubHandle.Of<PYLON_STREAMGRABBER_HANDLE>(Opened(hDev).Grabber);
        }

        static StubGrabber Grabber(StubHandle hGrabber, bool mustBeOpen)
        {
            if (!hGrabber.IsValid)
                throw Fail("Invalid handle", "The stream grabber handle is not valid.");
            StubGrabber grabber = (StubGrabber)hGrabber.Target;
            if (mustBeOpen && !grabber.Open)
                throw Fail("Stream grabber not open", "The stream grabber must be opened first.");
            return grabber;
        }

        public static void StreamGrabberOpen(PYLON_STREAMGRABBER_HANDLE hGrabber) { Grabber(hGrabber, false).Open = true; }
        // Closing a closed grabber does nothing.
        public static void StreamGrabberClose(PYLON_STREAMGRABBER_HANDLE hGrabber) { Grabber(hGrabber, false).Close(); }
        public static NODEMAP_HANDLE StreamGrabberGetNodeMap(PYLON_STREAMGRABBER_HANDLE hGrabber) { return StubHandle.Of<NODEMAP_HANDLE>(Grabber(hGrabber, true)); }
        public static PYLON_WAITOBJECT_HANDLE StreamGrabberGetWaitObject(PYLON_STREAMGRABBER_HANDLE hGrabber) { return StubHandle.Of<PYLON_WAITOBJECT_HANDLE>(Grabber(hGrabber, true)); }
        public static void StreamGrabberSetMaxNumBuffer(PYLON_STREAMGRABBER_HANDLE hGrabber, uint count) { Grabber(hGrabber, true).MaxNumBuffer = count; }
        public static void StreamGrabberSetMaxBufferSize(PYLON_STREAMGRABBER_HANDLE hGrabber, uint size) { Grabber(hGrabber, true).MaxBufferSize = size; }
        public static void StreamGrabberPrepareGrab(PYLON_STREAMGRABBER_HANDLE hGrabber) { Grabber(hGrabber, true).Prepared = true; }

        public static PYLON_STREAMBUFFER_HANDLE StreamGrabberRegisterBuffer(PYLON_STREAMGRABBER_HANDLE hGrabber, ref PylonBuffer<byte> buffer)
        {
            StubGrabber grabber = Grabber(hGrabber, true);
            if (!grabber.Prepared || grabber.Registered.Count >= grabber.MaxNumBuffer || buffer.Array.Length > grabber.MaxBufferSize)
                throw Fail("Buffer not registered", "Prepare the grab and stay within MaxNumBuffer and MaxBufferSize.");
            PYLON_STREAMBUFFER_HANDLE handle = StubHandle.Of<PYLON_STREAMBUFFER_HANDLE>(buffer);
            lock (grabber) grabber.Registered.Add(handle, buffer);
            return handle;
        }

        public static void StreamGrabberQueueBuffer(PYLON_STREAMGRABBER_HANDLE hGrabber, PYLON_STREAMBUFFER_HANDLE hBuffer, int context)
        {
            StubGrabber grabber = Grabber(hGrabber, true);
            lock (grabber)
            {
                if (!grabber.Registered.ContainsKey(hBuffer))
                    throw Fail("Invalid buffer", "The buffer is not registered.");
                grabber.Input.Add(hBuffer);
            }
        }

        public static bool StreamGrabberRetrieveResult(PYLON_STREAMGRABBER_HANDLE hGrabber, out PylonGrabResult_t result)
        {
            StubGrabber grabber = Grabber(hGrabber, true);
            lock (grabber)
            {
                result = grabber.Output.Count > 0 ? grabber.Output.Dequeue() : new PylonGrabResult_t();
                return result.hBuffer != null;
            }
        }

        // Queued buffers come back as canceled results.
        public static void StreamGrabberCancelGrab(PYLON_STREAMGRABBER_HANDLE hGrabber)
        {
            StubGrabber grabber = Grabber(hGrabber, true);
            lock (grabber)
            {
                foreach (PYLON_STREAMBUFFER_HANDLE handle in grabber.Input)
                    grabber.Output.Enqueue(new PylonGrabResult_t { Status = EPylonGrabStatus.Canceled, hBuffer = handle });
                grabber.Input.Clear();
            }
        }

        public static void StreamGrabberDeregisterBuffer(PYLON_STREAMGRABBER_HANDLE hGrabber, PYLON_STREAMBUFFER_HANDLE hBuffer)
        {
            StubGrabber grabber = Grabber(hGrabber, true);
            lock (grabber)
            {
                if (grabber.Input.Contains(hBuffer) || !grabber.Registered.Remove(hBuffer))
                    throw Fail("Invalid buffer", "The buffer is queued or not registered.");
            }
        }

        public static void StreamGrabberFinishGrab(PYLON_STREAMGRABBER_HANDLE hGrabber)
        {
            StubGrabber grabber = Grabber(hGrabber, true);
            if (grabber.Registered.Count > 0)
                throw Fail("Buffers still registered", "Deregister every buffer before FinishGrab.");
            grabber.Prepared = false;
        }

        /// <summary>Waits until the grabber holds a result; false when the time runs out first.</summary>
        public static bool WaitObjectWait(PYLON_WAITOBJECT_HANDLE hWait, uint timeout)
        {
            StubGrabber grabber = Grabber(hWait, false);
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            while (true)
            {
                lock (grabber)
                    if (grabber.Output.Count > 0) return true;
                if (DateTime.Now >= end) return false;
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Empty body in this stub, whereas pylon frees the format converter that the handle refers
        /// to.
        /// </summary>
        public static void PixelFormatConverterDestroy(PYLON_FORMAT_CONVERTER_HANDLE hConverter) { }
    }
}

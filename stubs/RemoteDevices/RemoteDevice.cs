// Stand-in for the Windows Mobile RAPI library (System.Devices), which is not served and has no
// handheld here: the connected device is the folder that the app setting "RapiDeviceFolder" names.
// No folder, no device. Device paths ("\Program Files\...") are read below that folder.
using System;
using System.Configuration;
using System.IO;

namespace System.Devices
{
    public enum SpecialFolder { ProgramFiles, MyDocuments }

    public class RemoteDevice : IDisposable
    {
        internal readonly string Root;

        internal RemoteDevice(string root) { Root = root; }

        public string GetFolderPath(SpecialFolder folder) =>
            folder == SpecialFolder.ProgramFiles ? "\\Program Files" : "\\My Documents";

        internal string Local(string path) => Path.Combine(Root, path.Replace('\\', '/').TrimStart('/'));

        public void Dispose() { }
    }

    public class RemoteDeviceConnectEventArgs : EventArgs
    {
        public RemoteDevice Device { get; internal set; }
    }

    public class RemoteDeviceCollection
    {
        public RemoteDevice FirstConnectedDevice
        {
            get
            {
                var folder = ConfigurationManager.AppSettings["RapiDeviceFolder"];
                return string.IsNullOrEmpty(folder) || !Directory.Exists(folder) ? null : new RemoteDevice(folder);
            }
        }
    }

    /// <summary>Reports the device as connected when its events are first hooked.</summary>
    public class RemoteDeviceManager : IDisposable
    {
        public RemoteDeviceCollection Devices { get; } = new RemoteDeviceCollection();

        EventHandler<RemoteDeviceConnectEventArgs> connected;

        public event EventHandler<RemoteDeviceConnectEventArgs> DeviceConnected
        {
            add
            {
                connected += value;
                var device = Devices.FirstConnectedDevice;
                if (device != null) value(this, new RemoteDeviceConnectEventArgs { Device = device });
            }
            remove { connected -= value; }
        }

        public event EventHandler<RemoteDeviceConnectEventArgs> DeviceDisconnected;

        public void Dispose() { }
    }

    public static class RemoteFile
    {
        public static bool Exists(RemoteDevice device, string path) => File.Exists(device.Local(path));

        public static void Delete(RemoteDevice device, string path) => File.Delete(device.Local(path));

        public static void CopyFileFromDevice(RemoteDevice device, string remote, string local, bool overwrite) =>
            File.Copy(device.Local(remote), local, overwrite);

        public static void CopyFileToDevice(RemoteDevice device, string local, string remote, bool overwrite)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(device.Local(remote)));
            File.Copy(local, device.Local(remote), overwrite);
        }
    }
}

/*
 * Moves files between this machine and a connected ActiveSync device. Every public operation
 * returns a (success, message) pair instead of throwing, with a null message on success. A device
 * is obtained either for one call, through SendReceive, or through Connect's event handlers. The
 * file operations then work on the stored device, so a device must have been set first.
 */
using System;
using System.Devices;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace XferExportPocketEasy
{
    public class RapiDevice
    {
        private RemoteDeviceManager _mgr;
        private RemoteDevice _device;

        /// <summary>
        /// Opens a manager, takes the first connected device, runs worker on it, and disposes both
        /// on exit, so worker must finish its device work before it returns.
        /// </summary>
        public (bool, string) SendReceive(Action<RemoteDevice> worker)
        {
            try
            {
                using (_mgr = new RemoteDeviceManager())
                {
                    if (_mgr == null)
                    {
                        return (false, "Could not connect to ActiveSync");
                    }
                    using (_device = _mgr.Devices.FirstConnectedDevice)
                    {
                        if (_device == null)
                        {
                            return (false, "Could not connect to RemoteDevice");
                        }

                        worker(_device);
                        return (true, null);
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception from the manager, the device or worker is reported as a failed
                // result.
                return (false, "Could not connect to ActiveSync" + ex.Message);
            }
        }
        private Action<RemoteDevice> _onconnected;


        /// <summary>
        /// Does not look for a device itself: the callback runs later, when the manager raises
        /// DeviceConnected, and that handler also stores the device for the file methods.
        /// </summary>
        public (bool, string) Connect(Action<RemoteDevice> connected)
        {
            _onconnected = connected;
            _mgr = new RemoteDeviceManager();
            _mgr.DeviceConnected += _mgr_DeviceConnected;
            _mgr.DeviceDisconnected += _mgr_DeviceDisconnected;
            if (_mgr != null)
                return success;
            return failed("Could not open Active Sync device");

        }

        private void _mgr_DeviceConnected(object sender, RemoteDeviceConnectEventArgs e)
        {
            _device = e.Device;
            _onconnected?.Invoke(_device);
        }

        /// <summary>
        /// Passes null to the same callback so the caller can tell that the device has gone;
        /// _device itself is left as it is.
        /// </summary>
        private void _mgr_DeviceDisconnected(object sender, RemoteDeviceConnectEventArgs e)
        {
            _onconnected?.Invoke(null);
        }

        /// <summary>
        /// Unsubscribes before disposing so that no event reaches the handlers afterward, then
        /// clears _device so that later file calls fail early.
        /// </summary>
        public void Disconnect()
        {
            if (_mgr == null)
                return;
            _mgr.DeviceConnected -= _mgr_DeviceConnected;
            _mgr.DeviceDisconnected -= _mgr_DeviceDisconnected;
            _mgr.Dispose();
            _device = null;
        }

        // Copy the file on the pocketpc to the windows machine
        public (bool, string) CopyFromDevice(string destfilename, string remotefilename)
        {
            // _device is set only by the connect handler or SendReceive.
            if (_device == null)
                return failed("Reading from un-connected device");

            // Relative names are resolved under the device's Program Files folder; null means the
            // name was empty.
            string localPath = buildFilename(remotefilename);
            if(localPath == null)
                return failed("Invalid remote source file name");


            // First check to see if the files exist
            try
            {
                // A missing file returns a message asking the user to export again, rather than
                // surfacing a copy exception.
                if (!RemoteFile.Exists(_device, localPath))
                {
                    return failed("Could not find data file on device. Please export from PocketEasy and try again.");
                }
                RemoteFile.CopyFileFromDevice(_device, localPath, destfilename, true);
            }
            catch (Exception ex)
            {
                return failed("Problems receiving file from remote device" + ex.Message);
            }

            return success;
        }

        public (bool, string) DeleteFromDevice(string remotefilename)
        {
            if (_device == null)
                return failed("Deleting from un-connected device");

            string localPath = buildFilename(remotefilename);
            if (localPath == null)
                return failed("Invalid remote source file name");


            // First check to see if the files exist
            try
            {
                // Same existence check as the copy, so deleting a file that is not there is
                // reported as a failure.
                if (!RemoteFile.Exists(_device, localPath))
                {
                    return failed("Could not find data file on device. Please export from PocketEasy and try again.");
                }
                RemoteFile.Delete(_device, localPath);
            }
            catch (Exception ex)
            {
                return failed("Problems deleting file from remote device" + ex.Message);
            }

            return success;
        }
        public (bool, string) CopyToDevice(string sourcefilename, string rootedRemoteFilename)
        {
            if (_device == null)
                return failed("Copying to an un-connected device");

            // The destination goes through the same resolution, so a bare name such as "data.csv"
            // lands in the device's Program Files folder.
            string localPath = buildFilename(rootedRemoteFilename);
            if (localPath == null)
                return failed("Invalid remote dest file name");

            try
            {
               RemoteFile.CopyFileToDevice(_device, sourcefilename, localPath, true);
            }
            catch (Exception ex)
            {
                return failed("Problems sending file to remote device" + ex.Message);
            }

            return success;
        }

        private (bool, string) failed(string message)
        {
            return (false, message);
        }

        /// <summary>
        /// The shared success value: true with no message.
        /// </summary>
        private (bool, string) success => (true, null);

        private string buildProgramPath(string unrootedname)
        {
            return Path.Combine(_device.GetFolderPath(SpecialFolder.ProgramFiles), unrootedname);

        }

        /// <summary>
        /// Only "Program Files" and "My Documents" paths are taken as already complete; any other
        /// name is combined with the device's Program Files folder.
        /// </summary>
        private string buildFilename(string filename)
        {
            // see if this is already a fully qualified path
            if (string.IsNullOrEmpty(filename))
                return null;
            int len = filename.Length;
            int i = filename.IndexOf("Program Files");
            // The match must start after the first character, so "\Program Files\a.csv" (index 1)
            // is kept, while a name starting with "Program Files" (index 0) is prefixed.
            if (i > 0 && i < len)
                return filename;
            i = filename.IndexOf("My Documents");
            if (i > 0 && i < len)
                return filename;
            return Path.Combine(_device.GetFolderPath(SpecialFolder.ProgramFiles), filename);

        }
    }
}

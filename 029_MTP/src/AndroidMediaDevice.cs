/*
 * Finds the first connected MTP media device with an internal shared storage root and moves files
 * between a local folder and one fixed app folder on it. Each public method calls GetDevices and
 * picks a device through findAndroidDevice. It then connects, does its work and disconnects inside
 * a using block. TestConnection does the same search but returns a flag and a message instead of
 * throwing, and it also checks that the app folder exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MediaDevices;

namespace MTP
{
    public class AndroidMediaDevice
    {
        /// <summary>
        /// Device folder used by every file operation. File names are appended to it directly, so
        /// it must end with a backslash.
        /// </summary>
        private String REMOTE_PATH = @"\Internal shared storage\Android\data\MobileAce2020.MobileAce2020\files\";

        /// <summary>
        /// Checks run in order and stop at the first failure: are any devices connected, is one of
        /// them Android-like, does it have the app folder. On success the message is null.
        /// </summary>
        public (bool, String) TestConnection()
        {
            IEnumerable<MediaDevice> devices = MediaDevice.GetDevices();
            if (devices == null || devices.Count() <= 0)
            {
                return (false, "ERROR. No media devices connected\nOr MTP support on Android has not been turned on.");
            }

            int? deviceIndex = this.findAndroidDevice(devices);
            if (deviceIndex == null)
            {
                return (false, "ERROR. Did not find an Android device.\nOr MTP support has not been turned on.");
            }

            if (!this.verifyMobileAcePath(devices, deviceIndex.Value))
            {
                return (false, "ERROR. Android device does not have MobileAce isntalled.");
            }

            return (true, null);
        }

        public List<String> GetImportFiles(String filter)
        {
            IEnumerable<MediaDevice> devices = MediaDevice.GetDevices();
            // If no device qualifies, deviceIndex is null and .Value throws
            // InvalidOperationException. The same holds in ExportFile, ImportFile and DeleteFile.
            int? deviceIndex = this.findAndroidDevice(devices);
            using (MediaDevice device = devices.ElementAt(deviceIndex.Value))
            {
                device.Connect();
                IEnumerable<string> files = device.EnumerateFiles(REMOTE_PATH, filter, SearchOption.TopDirectoryOnly);
                // If the enumeration is null, the result is null rather than an empty list.
                List<String> fileList = files?.ToList();
                device.Disconnect();

                return fileList;
            }
        }

        public void ExportFile(String SrcPath, String SrcFilename)
        {
            IEnumerable<MediaDevice> devices = MediaDevice.GetDevices();
            int? deviceIndex = this.findAndroidDevice(devices);
            using (MediaDevice device = devices.ElementAt(deviceIndex.Value))
            {
                device.Connect();
                // Any existing copy on the device is removed first, so the upload replaces it.
                if (device.FileExists(REMOTE_PATH + SrcFilename))
                {
                    device.DeleteFile(REMOTE_PATH + SrcFilename);
                }
                using (FileStream fileStream = File.Open(Path.Combine(SrcPath, SrcFilename), FileMode.Open))
                {
                    device.UploadFile(fileStream, REMOTE_PATH + SrcFilename);
                }
                device.Disconnect();
            }
        }

        public void ImportFile(String DstPath, String SrcFilename)
        {
            IEnumerable<MediaDevice> devices = MediaDevice.GetDevices();
            int? deviceIndex = this.findAndroidDevice(devices);
            using (MediaDevice device = devices.ElementAt(deviceIndex.Value))
            {
                device.Connect();
                string dstFile = Path.Combine(DstPath, SrcFilename);
                // The local file is deleted first because File.OpenWrite does not truncate.
                // Writing a shorter file over a longer one would otherwise leave the old trailing
                // bytes.
                if (File.Exists(dstFile))
                {
                    File.Delete(dstFile);
                }
                using (FileStream fileStream = File.OpenWrite(dstFile))
                {
                    device.DownloadFile(REMOTE_PATH + SrcFilename, fileStream);
                }
                device.Disconnect();
            }
        }

        public void DeleteFile(String SrcFilename)
        {
            IEnumerable<MediaDevice> devices = MediaDevice.GetDevices();
            int? deviceIndex = this.findAndroidDevice(devices);
            using (MediaDevice device = devices.ElementAt(deviceIndex.Value))
            {
                device.Connect();
                if (device.FileExists(REMOTE_PATH + SrcFilename))
                {
                    device.DeleteFile(REMOTE_PATH + SrcFilename);
                }
                device.Disconnect();
            }
        }

        /// <summary>
        /// Returns the index of the first device whose storage root lists at least one directory,
        /// or null if none does. Each device stays connected only while it is being tested.
        /// </summary>
        private int? findAndroidDevice(IEnumerable<MediaDevice> devices)
        {
            string androidPathBottom = @"\Internal shared storage\";

            for (int i = 0; i < devices.Count(); i++)
            {
                using (MediaDevice device = devices.ElementAt(i))
                {
                    device.Connect();

                    bool isAndroidDevice = false;
                    try
                    {
                        // A null listing makes the lifted comparison null > 0 false. Any exception
                        // thrown while listing is swallowed by the empty catch and leaves the flag
                        // false.
                        isAndroidDevice = device.EnumerateDirectories(androidPathBottom)?.Count() > 0;
                    }
                    catch { }
                    device.Disconnect();

                    if (isAndroidDevice)
                    {
                        return i;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reports whether the app folder exists on the chosen device. deviceNumber is an index
        /// into the same sequence that findAndroidDevice searched.
        /// </summary>
        private bool verifyMobileAcePath(IEnumerable<MediaDevice> devices, int deviceNumber)
        {
            using (MediaDevice device = devices.ElementAt(deviceNumber))
            {
                device.Connect();
                bool mobileAceInstalled = device.DirectoryExists(REMOTE_PATH);
                device.Disconnect();

                return mobileAceInstalled;
            }
        }
    }
}

// Stand-in for the MediaDevices MTP library, which is not served and has no Android device here:
// the device is a folder named by the app setting "MtpDeviceFolder". No folder, no device. Device
// paths ("\Internal shared storage\...") are read below that folder.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace MediaDevices
{
    public class MediaDevice : IDisposable
    {
        readonly string root;

        MediaDevice(string root) { this.root = root; }

        public static IEnumerable<MediaDevice> GetDevices()
        {
            var folder = ConfigurationManager.AppSettings["MtpDeviceFolder"];
            return string.IsNullOrEmpty(folder) || !Directory.Exists(folder)
                ? Enumerable.Empty<MediaDevice>()
                : new[] { new MediaDevice(folder) };
        }

        string local(string path) => Path.Combine(root, path.Replace('\\', '/').TrimStart('/'));

        string remote(string file) => "\\" + file.Substring(root.Length).TrimStart('/').Replace('/', '\\');

        public void Connect() { }

        public void Disconnect() { }

        public IEnumerable<string> EnumerateDirectories(string path) => Directory.EnumerateDirectories(local(path)).Select(remote);

        public IEnumerable<string> EnumerateFiles(string path, string searchPattern, SearchOption searchOption) => Directory.EnumerateFiles(local(path), searchPattern, searchOption).Select(remote);

        public bool DirectoryExists(string path) => Directory.Exists(local(path));

        public bool FileExists(string path) => File.Exists(local(path));

        public void DeleteFile(string path) => File.Delete(local(path));

        public void UploadFile(Stream source, string path)
        {
            using (var target = File.Create(local(path))) source.CopyTo(target);
        }

        public void DownloadFile(string path, Stream target)
        {
            using (var source = File.OpenRead(local(path))) source.CopyTo(target);
        }

        public void Dispose() { }
    }
}

using System;
using System.IO;
using Microsoft.Xna.Framework;

namespace Overdriven
{
    /// <summary>
    /// Data for a finished file action (nothing reads it yet).
    /// </summary>
    public class FileActionCompletedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Data for a finished GetFiles call (nothing reads it yet).
    /// </summary>
    public class GetFilesCompletedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Data for a finished FileExists call (nothing reads it yet).
    /// </summary>
    public class FileExistsCompletedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Settings for the save devices.
    /// </summary>
    public static class EasyStorageSettings
    {
        /// <summary>
        /// Sets the languages of the device prompts. A PC shows no prompt, so there is nothing to translate.
        /// </summary>
        public static void SetSupportedLanguages(params Language[] languages)
        {
        }
    }

    /// <summary>
    /// A storage device that files are saved to and loaded from.
    /// </summary>
    public interface IAsyncSaveDevice
    {
        bool IsReady { get; }
        void SaveAsync(string containerName, string fileName, FileAction saveAction);
        bool FileExists(string containerName, string fileName);
        void Load(string containerName, string fileName, FileAction loadAction);
    }

    /// <summary>
    /// A save device on the local disk: each file is kept at
    /// LocalApplicationData/containerName/fileName.
    /// </summary>
    public abstract class SaveDevice : GameComponent, IAsyncSaveDevice
    {
        public event EventHandler DeviceSelected;
        // A PC's disk is never chosen away or unplugged, so these two are never raised.
        public event EventHandler<SaveDeviceEventArgs> DeviceSelectorCanceled;
        public event EventHandler<SaveDeviceEventArgs> DeviceDisconnected;

        public bool IsReady { get; private set; }

        protected SaveDevice()
            : base(null)
        {
        }

        /// <summary>
        /// A PC has one storage device and no selector, so it is selected at once.
        /// </summary>
        public void PromptForDevice()
        {
            IsReady = true;
            if (DeviceSelected != null)
                DeviceSelected(this, EventArgs.Empty);
        }

        /// <summary>
        /// Writes the whole file before it returns. The file is written beside the old one and then
        /// put in its place, so a failed write leaves the old file whole.
        /// </summary>
        public void SaveAsync(string containerName, string fileName, FileAction saveAction)
        {
            string path = GetPath(containerName, fileName);
            string tempPath = path + ".tmp";
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream stream = File.Create(tempPath))
            {
                saveAction(stream);
            }
            File.Move(tempPath, path, true);
        }

        public bool FileExists(string containerName, string fileName)
        {
            return File.Exists(GetPath(containerName, fileName));
        }

        /// <summary>
        /// Runs loadAction on the file before it returns.
        /// </summary>
        public void Load(string containerName, string fileName, FileAction loadAction)
        {
            using (FileStream stream = File.OpenRead(GetPath(containerName, fileName)))
            {
                loadAction(stream);
            }
        }

        private static string GetPath(string containerName, string fileName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData,
                Environment.SpecialFolderOption.DoNotVerify), containerName, fileName);
        }
    }

    /// <summary>
    /// The save device shared by every player.
    /// </summary>
    public class SharedSaveDevice : SaveDevice
    {
    }
}

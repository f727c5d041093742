// Stand-in for XNA Framework 3.1, written from the game's callers: the one storage device. Its
// root is the folder named by the environment variable XNA_STORAGE_ROOT, else "Storage" under the
// current directory; a container is a folder in it named after the title. A title's container
// can't be opened again until it is disposed.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        private static HashSet<string> openTitles = new HashSet<string>();

        internal StorageDevice()
        {
        }

        /// <summary>
        /// Forgets the containers left open by an earlier game.
        /// </summary>
        internal static void CloseAll()
        {
            openTitles.Clear();
        }

        internal static void Close(string titleName)
        {
            openTitles.Remove(titleName);
        }

        public bool IsConnected
        {
            get { return true; }
        }

        public StorageContainer OpenContainer(string titleName)
        {
            string root = Environment.GetEnvironmentVariable("XNA_STORAGE_ROOT");
            if (String.IsNullOrEmpty(root))
                root = Path.Combine(Directory.GetCurrentDirectory(), "Storage");
            if (!openTitles.Add(titleName))
                throw new InvalidOperationException("The container " + titleName + " is already open.");
            string path = Path.Combine(root, titleName);
            Directory.CreateDirectory(path);
            return new StorageContainer(titleName, path);
        }
    }

    public class StorageContainer : IDisposable
    {
        private string titleName;
        private string path;

        internal StorageContainer(string titleName, string path)
        {
            this.titleName = titleName;
            this.path = path;
        }

        /// <summary>
        /// The container's folder, which exists.
        /// </summary>
        public string Path
        {
            get { return path; }
        }

        /// <summary>
        /// Files are written straight to the folder, so there is nothing left to commit; the
        /// title's container can be opened again.
        /// </summary>
        public void Dispose()
        {
            StorageDevice.Close(titleName);
        }
    }
}

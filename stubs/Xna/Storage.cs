// Stand-in for XNA Framework 3.1, written from the game's callers: the one storage device. Its
// root is the folder named by the environment variable XNA_STORAGE_ROOT, else "Storage" under the
// current directory; a container is a folder in it named after the title.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        internal StorageDevice()
        {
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
            string path = Path.Combine(root, titleName);
            Directory.CreateDirectory(path);
            return new StorageContainer(path);
        }
    }

    public class StorageContainer : IDisposable
    {
        private string path;

        internal StorageContainer(string path)
        {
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
        /// Files are written straight to the folder, so there is nothing left to commit.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

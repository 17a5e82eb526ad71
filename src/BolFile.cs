/*
 * Holds one script's folder, file path and download address.
 */
using System;
using System.IO;

namespace Script_Manager
{
    class BolFile
    {
        public string Folder { get; set; }
        public string Path { get; set; }
        public string URL { get; set; }
        public string Name
        {
            // Derived from Path on every read, so a path such as C:\s\a.lua gives a.lua.
            get { return System.IO.Path.GetFileName(Path); }
            set { }
        }

        public BolFile(string Folder, string Path, string URL)
        {
            this.Folder = Folder;
            this.Path = Path;
            this.URL = URL;
        }

        public override string ToString()
        {
            // For example "[s] [a.lua] [url]".
            return String.Format("[{0}] [{1}] [{2}]", Folder, Name, URL);
        }
    }
}

// Stand-in for the EasyPak library (EasyPak.PakContentManager), which can't be had and which
// Overdriven.cs loads all its content through.

using System;
using System.IO;
using System.IO.Compression;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace EasyPak
{
    /// <summary>
    /// A ContentManager that reads every asset from one pak file: a zip archive of the .xnb files,
    /// stored by asset path with forward slashes ("Textures/UI/WhitePixel.xnb").
    /// </summary>
    public class PakContentManager : ContentManager
    {
        ZipArchive pakFile;

        /// <summary>
        /// Opens the pak; the path is relative to the game's folder, whatever the working directory.
        /// </summary>
        public PakContentManager(IServiceProvider serviceProvider, string pakPath)
            : base(serviceProvider)
        {
            pakFile = new ZipArchive(TitleContainer.OpenStream(pakPath), ZipArchiveMode.Read);
        }

        protected override Stream OpenStream(string assetName)
        {
            ZipArchiveEntry entry = pakFile.GetEntry(assetName.Replace('\\', '/') + ".xnb");
            if (entry == null)
                throw new ContentLoadException("The content file " + assetName + " was not found in the pak file.");

            // Read whole into memory, so the readers get a plain seekable stream.
            MemoryStream stream = new MemoryStream((int)entry.Length);
            using (Stream entryStream = entry.Open())
                entryStream.CopyTo(stream);
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Closes the pak file once everything is loaded; assets already loaded stay usable.
        /// </summary>
        public void ReleasePakFile()
        {
            pakFile.Dispose();
        }
    }
}

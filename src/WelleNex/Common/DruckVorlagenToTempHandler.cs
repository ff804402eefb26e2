/*
 * Extends the temp copy with the .lsp and .lbp files that sit next to the source file. Each one is
 * copied under the same GUID name as the main copy, with its own extension. Each companion copy is
 * added to the shared Paths list so that one cleanup call removes the whole set.
 */
using System;
using System.IO;

namespace WelleNex.Common
{
    public class DruckVorlagenToTempHandler : CopyFileToTempHandler
    {
        #region Constructors

        public DruckVorlagenToTempHandler(string sourcePath)
            : base(sourcePath)
        {
            // This check runs only after the base constructor has already built and recorded a
            // temp path.
            if (string.IsNullOrEmpty(sourcePath))
            {
                Logger.Error("Path war null");
                throw new ArgumentException("path darf nicht null oder leer sein");
            }

            // ChangeExtension turns "C:\Vorlagen\a.lst" into "C:\Vorlagen\a.lsp". For a rooted
            // source path, Path.Combine returns that second argument unchanged.
            var lspPath = Path.Combine(Path.GetDirectoryName(sourcePath), Path.ChangeExtension(sourcePath, ".lsp"));
            if (File.Exists(lspPath))
            {
                // The companion shares the main copy's GUID base name, so the two files stay
                // paired in the temp folder.
                File.Copy(lspPath, Path.ChangeExtension(TemporaryPath, ".lsp"));
                Paths.Add(Path.ChangeExtension(TemporaryPath, ".lsp"));
            }
            
            var lbpPath = Path.Combine(Path.GetDirectoryName(sourcePath), Path.ChangeExtension(sourcePath, ".lbp"));
            if (File.Exists(lbpPath))
            {
                File.Copy(lbpPath, Path.ChangeExtension(TemporaryPath, ".lbp"));
                Paths.Add(Path.ChangeExtension(TemporaryPath, ".lbp"));
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// This hides the base method with the same body. Both iterate the one static Paths list,
        /// so calling either deletes the files registered by both classes.
        /// </summary>
        public static new void CleanTemporaryPaths()
        {
            foreach (var path in Paths)
            {
                try
                {
                    if (File.Exists(path))
                        File.Delete(path);
                }
                catch (Exception e)
                {
                    Logger.Warning("Couldn't delete file.");
                    Logger.Warning(e.StackTrace);
                }
            }
        }

        #endregion
    }
}

/*
 * Copies a source file to a uniquely named file in the system temp folder and records every temp
 * path in one shared static list. Callers read TemporaryPath after construction and later call
 * CleanTemporaryPaths once to delete all recorded files together.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace WelleNex.Common
{
    public class CopyFileToTempHandler
    {
        #region Constructors

        public CopyFileToTempHandler(string sourcePath)
        {
            // The name is the temp folder plus a fresh GUID plus the source extension, so
            // "report.lst" becomes something like "<temp>\<guid>.lst".
            TemporaryPath = Path.GetTempPath() + Guid.NewGuid() + Path.GetExtension(sourcePath);
            // The path is recorded even when no copy is made, which is why cleanup checks
            // File.Exists before deleting.
            Paths.Add(TemporaryPath);
            if (File.Exists(sourcePath))
            {
                File.Copy(sourcePath, TemporaryPath, true);
            }
        }

        #endregion

        #region Properties

        public string TemporaryPath { get; private set; }
        

        #endregion

        #region Methods
        
        public static void CleanTemporaryPaths()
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

        #region Statics

        protected static readonly List<string> Paths = new List<string>();

        #endregion
    }
}

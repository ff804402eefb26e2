using System.IO;

namespace WelleNex.FileUtility
{
    public static class DirectoryCopy
    {
        /// <summary>
        /// Kopiert ein ganzes FolderStructure von einem Ort zum anderen
        /// </summary>
        /// <param name="sourceDirName"></param>
        /// <param name="destDirName"></param>
        /// <param name="copySubDirs"></param>
        public static void Copy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            var dir = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] dirs = dir.GetDirectories();

            // If the source directory does not exist, throw an exception.
            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            // If the destination directory does not exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }


            // Get the file contents of the directory to copy.
            FileInfo[] files = dir.GetFiles();

            foreach (FileInfo file in files)
            {
                try
                {
                    // Create the path to the new copy of the file.
                    var temppath = Path.Combine(destDirName, file.Name);

                    // Copy the file.
                    file.CopyTo(temppath, true);
                }
                catch (System.Exception e)
                {
                    Logger.Error(e.StackTrace);
                }
            }

            // If copySubDirs is true, copy the subdirectories.
            if (!copySubDirs)
                return;

            foreach (DirectoryInfo subdir in dirs)
            {
                try
                {
                    // Create the subdirectory.
                    var temppath = Path.Combine(destDirName, subdir.Name);

                    // Copy the subdirectories.
                    Copy(subdir.FullName, temppath, true);
                }
                catch (System.Exception e)
                {
                    Logger.Error(e.StackTrace);
                }
            }
        }

    }
}

// Stand-in for combit.ListLabel19.ExportConfiguration (List & Label 19 export settings): the target format and file.
namespace combit.ListLabel19
{
    public class ExportConfiguration
    {
        public ExportConfiguration(LlExportTarget exportTarget, string path, string projectFile)
        {
            ExportTarget = exportTarget;
            Path = path;
            ProjectFile = projectFile;
        }

        public LlExportTarget ExportTarget { get; set; }

        public string Path { get; set; }

        public string ProjectFile { get; set; }
    }
}

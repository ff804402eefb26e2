// Stand-in for the List & Label 19 enumerations (combit.ListLabel19): the members the program names.
using System;

namespace combit.ListLabel19
{
    public enum LlFieldType
    {
        Text,
        Numeric,
        Boolean,
        Flag,
        RTF,
        Html,
        Table,
        NoValueAllowed
    }

    /// <summary>
    /// Only List is defined in this stub. List &amp; Label also has label and card project types.
    /// </summary>
    public enum LlProject
    {
        List
    }

    [Flags]
    public enum LlPrintMode
    {
        DisplayModal = 1,
        PreferEmbedded = 2
    }

    public enum LlBoxType
    {
        None
    }

    public enum LlExportTarget
    {
        PdfPages,
        XlsNative
    }

    public enum LlZoomMode
    {
        PageWidth,
        Width
    }

    public enum LlButtonState
    {
        Default
    }

    public enum LlLanguage
    {
        German
    }

    public enum LlOption
    {
        Designer_Preview_ShowAfterPrint
    }

    public enum LlExtensionType
    {
        Export
    }

    public enum LlDesignerAction
    {
        Edit,
        Open,
        Menu_File,
        SaveAs,
        Menu_EditSelectAll,
        Shortcut_EditClearSelection,
        New,
        Shortcut_EditSelectAll,
        Menu_View_Other_ZoomIn,
        Menu_File_Export,
        Menu_Tools_ProgramStartUp
    }
}

using System;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    public delegate void ApplyCheckIsFileExistHandler(Object sender, CheckIsFileExistEventArgs e);

    /// <summary>
    /// One row of the form information panel.
    /// </summary>
    public struct FormDisplayInfo
    {
        public string name { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// Asks the dialog whether the file exists.
    /// </summary>
    public class CheckIsFileExistEventArgs : EventArgs
    {
        public CheckIsFileExistEventArgs(string filePath)
        {
            FilePath = filePath;
        }

        public string FilePath { get; private set; }

        public bool IsFileExist { get; set; }
    }

    /// <summary>
    /// Asks the dialog for the header of a form file.
    /// </summary>
    public class GetFormInfoEventArgs : EventArgs
    {
        public GetFormInfoEventArgs(string filePath)
        {
            FilePath = filePath;
        }

        public string FilePath { get; private set; }

        public FormInfo FormInfo { get; set; }
    }

    /// <summary>
    /// Asks the dialog for the printer's paper compatibility; 0x10 means compatible.
    /// </summary>
    public class GetPaperCompatibleEventArgs : EventArgs
    {
        public byte PaperCompatible { get; set; }
    }
}

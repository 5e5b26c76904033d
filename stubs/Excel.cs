// Stand-in for Microsoft Excel's interop types (Microsoft.Office.Interop.Excel), which need Excel itself: only the
// members that Form1 calls. Exporting as PDF converts the opened workbook with LibreOffice.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlFixedFormatType
    {
        xlTypePDF = 0
    }

    public interface _Workbook
    {
        void Close();
    }

    public class Application
    {
        public bool ScreenUpdating { get; set; }

        public bool DisplayAlerts { get; set; }

        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename, bool ReadOnly = false)
        {
            return new Workbook(Filename);
        }
    }

    public class Workbook : _Workbook
    {
        readonly string fileName;

        public Workbook(string fileName)
        {
            this.fileName = fileName;
        }

        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename)
        {
            LibreOffice.ConvertToPdf(fileName, (string)Filename);
        }

        public void Close()
        {
        }
    }
}

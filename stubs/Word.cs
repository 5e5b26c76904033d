// Stand-in for Microsoft Word's interop types (Microsoft.Office.Interop.Word), which need Word itself: only the
// members that Form1 calls. Saving as PDF converts the opened document with LibreOffice.
namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat
    {
        wdFormatPDF = 17
    }

    public interface _Application
    {
        void Quit();
    }

    public interface _Document
    {
        void Close();
    }

    public class Application : _Application
    {
        public Documents Documents { get; } = new Documents();

        public void Quit()
        {
        }
    }

    public class Documents
    {
        public Document Open(object FileName)
        {
            return new Document((string)FileName);
        }
    }

    public class Document : _Document
    {
        readonly string fileName;

        public Document(string fileName)
        {
            this.fileName = fileName;
        }

        public void Activate()
        {
        }

        public void SaveAs2(object FileName, object FileFormat)
        {
            LibreOffice.ConvertToPdf(fileName, (string)FileName);
        }

        public void Close()
        {
        }
    }
}

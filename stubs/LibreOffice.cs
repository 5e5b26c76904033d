// Stand-in: not part of Microsoft Office. Word and Excel can't run here; the stand-ins in Word.cs and Excel.cs
// save their PDF through LibreOffice (soffice --headless --convert-to pdf).
using System;
using System.Diagnostics;
using System.IO;

namespace Microsoft.Office.Interop
{
    static class LibreOffice
    {
        public static void ConvertToPdf(string input, string output)
        {
            var dir = Path.Combine(Path.GetTempPath(), "evviNia-" + Guid.NewGuid().ToString("N"));
            try
            {
                var start = new ProcessStartInfo("soffice", string.Format(
                    "--headless -env:UserInstallation=file://{0}/profile --convert-to pdf --outdir \"{0}\" \"{1}\"", dir, Path.GetFullPath(input)))
                {
                    UseShellExecute = false
                };
                using (var process = Process.Start(start))
                    process.WaitForExit();
                var pdf = Path.Combine(dir, Path.GetFileNameWithoutExtension(input) + ".pdf");
                if (!File.Exists(pdf))
                    throw new IOException("LibreOffice could not convert " + input);
                File.Copy(pdf, output, true);
            }
            finally
            {
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }
    }
}

/*
 * Tests Form1 with xUnit, reaching its non-public members by reflection: ProcessCommand for the
 * context-menu switches, caiDatCertCaNorrodor for the root CA, and the status label for messages.
 * Each signing test builds or converts an input PDF, calls Form1.SignPdf with the certificate and
 * key from user.pfx, and reads the result back with iTextSharp. Word and Excel inputs are first
 * turned into a PDF at the path that KyDienTuFull uses. The failure test expects false or null for
 * a non-PDF input, a certificate without its private key and an empty Excel path.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.Win32;
using Xunit;

namespace evviNia.Tests
{
    public class Form1Tests
    {
        // the user certificate of the stubs, issued by the test root CA in crt.p7b
        static readonly X509Certificate2 Card = new X509Certificate2(Path.Combine(Application.StartupPath, "user.pfx"), "");

        /// <summary>
        /// Finds an instance non-public method by name. If the name is missing, GetMethod gives
        /// null and Invoke throws. An exception inside the method arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        static object Call(Form1 form, string method, params object[] args)
        {
            return typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        static string StatusText(Form1 form)
        {
            // Reads the private designer field, so renaming the label breaks this helper.
            var label = (ToolStripStatusLabel)typeof(Form1).GetField("toolStripStatusLabel1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            return label.Text;
        }

        /// <summary>
        /// Each call makes its own uniquely named folder, so tests never share or clash over a file
        /// name. The folder is not deleted afterwards.
        /// </summary>
        static string TempFile(string name)
        {
            var dir = Path.Combine(Path.GetTempPath(), "evviNia-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        /// <summary>
        /// Passes only for exactly one signature that spans the whole file, verifies against the
        /// signed bytes, uses SHA256 and names the card's CN as signer.
        /// </summary>
        static void AssertSignedByCard(string pdf)
        {
            var reader = new PdfReader(pdf);
            var fields = reader.AcroFields;
            var name = Assert.Single(fields.GetSignatureNames());
            Assert.True(fields.SignatureCoversWholeDocument(name));
            var pkcs7 = fields.VerifySignature(name);
            Assert.True(pkcs7.Verify());
            Assert.Equal("SHA256", pkcs7.GetHashAlgorithm());
            Assert.Equal(Card.GetNameInfo(X509NameType.SimpleName, false), PdfPkcs7.GetSubjectFields(pkcs7.SigningCertificate).GetField("CN"));
            reader.Close();
        }

        [Fact]
        public void RegisterThenUnregisterTheContextMenu()
        {
            using (var form = new Form1())
            {
                // The string array is wrapped in object[] so it arrives as the single argument.
                // Passed bare, it would itself become the params array and give two arguments. The
                // switches -re and -UN differ in case, so the test expects matching that ignores
                // case.
                Assert.True((bool)Call(form, "ProcessCommand", new object[] { new[] { "evviNia.exe", "-re" } }));
                // %L is the shell placeholder for the chosen file's long path, and the executable
                // path is quoted so that spaces survive.
                using (var command = Registry.ClassesRoot.OpenSubKey(@"*\shell\Ky Dien Tu Menu\command"))
                    Assert.Equal("\"" + Application.ExecutablePath + "\" \"%L\"", command.GetValue(null));
                Assert.Equal("Ky Dien Tu Menu đã được đăng ký thành công!", StatusText(form));

                Assert.True((bool)Call(form, "ProcessCommand", new object[] { new[] { "evviNia.exe", "-UN" } }));
                // OpenSubKey gives null for a missing key, so this checks that the whole menu key
                // is gone.
                Assert.Null(Registry.ClassesRoot.OpenSubKey(@"*\shell\Ky Dien Tu Menu"));
                Assert.Equal("Ky Dien Tu Menu đã được gỡ thành công!", StatusText(form));

                // A plain file name is not a switch, so false is expected.
                Assert.False((bool)Call(form, "ProcessCommand", new object[] { new[] { "evviNia.exe", "file.pdf" } }));
            }
        }

        [Fact]
        public void InstallsTheRootCaIntoTheAddressBook()
        {
            var root = new X509Certificate2(Path.Combine(Application.StartupPath, "crt.p7b"));
            using (var form = new Form1())
                Call(form, "caiDatCertCaNorrodor");
            // Find is called with validOnly false, so the root matches by thumbprint even if its
            // chain is not trusted.
            var store = new X509Store(StoreName.AddressBook, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            Assert.NotEmpty(store.Certificates.Find(X509FindType.FindByThumbprint, root.Thumbprint, false));
            store.Close();
        }

        static string PlainPdf()
        {
            var input = TempFile("plain.pdf");
            var document = new Document();
            // Closing the document also closes this FileStream through the writer, so the file is
            // complete and free before it is read.
            PdfWriter.GetInstance(document, new FileStream(input, FileMode.Create));
            document.Open();
            document.Add(new Paragraph("Hello"));
            document.Close();
            return input;
        }

        [Fact]
        public void SignsAPdf()
        {
            var input = PlainPdf();
            // Replace changes every ".pdf" in the path. Only the file name has one, so "plain.pdf"
            // becomes "plain_daky.pdf".
            var output = input.Replace(".pdf", "_daky.pdf");
            Assert.True(Form1.SignPdf(Card, input, output));
            AssertSignedByCard(output);

            // signing again over a larger earlier output leaves none of its bytes behind
            File.WriteAllBytes(output, new byte[100000]);
            // If the earlier bytes stayed past the new end, the file would be longer than the
            // signed range and the whole-document check would fail.
            Assert.True(Form1.SignPdf(Card, input, output));
            AssertSignedByCard(output);
        }

        [Fact]
        public void SignsWordAndExcelThroughPdf()
        {
            // the temporary PDF goes where KyDienTuFull puts it
            var tmpfile = Application.StartupPath + "\\tmp.pdf";
            var signed = TempFile("sample_daky.pdf");
            // Both conversions write the same tmpfile, so the Excel PDF overwrites the Word PDF
            // once it has been signed.
            Form1.ConvertWordToPDF(Path.Combine(Application.StartupPath, "sample.docx"), tmpfile);
            Assert.True(Form1.SignPdf(Card, tmpfile, signed));
            AssertSignedByCard(signed);

            signed = TempFile("book_daky.pdf");
            using (var form = new Form1())
                Assert.True(form.ExportExcelToPdf(Path.Combine(Application.StartupPath, "book.xls"), tmpfile));
            Assert.True(Form1.SignPdf(Card, tmpfile, signed));
            AssertSignedByCard(signed);
        }

        [Fact]
        public void FailuresReturnWithoutSigning()
        {
            var notPdf = TempFile("note.pdf");
            File.WriteAllText(notPdf, "not a pdf");
            Assert.False(Form1.SignPdf(Card, notPdf, notPdf.Replace(".pdf", "_daky.pdf")));

            // A copy made from RawData holds only the public certificate, with no private key.
            Assert.Null(Form1.SignMsg(new byte[20], new X509Certificate2(Card.RawData), false));

            // a certificate without its key: no signature, and the output file is released
            var input = PlainPdf();
            var output = input.Replace(".pdf", "_daky.pdf");
            Assert.False(Form1.SignPdf(new X509Certificate2(Card.RawData), input, output));
            // FileShare.None throws if any handle on output is still open, so this proves SignPdf
            // released the file after failing.
            new FileStream(output, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();

            using (var form = new Form1())
                Assert.False(form.ExportExcelToPdf("", TempFile("tmp.pdf")));
        }
    }
}

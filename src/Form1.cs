/*
 * Lets a user sign a PDF, Word or Excel file with a certificate from the current user's personal
 * store, and writes a visibly signed PDF next to the source with a "_daky.pdf" suffix. On load the
 * command line decides the path taken: no argument or "-re" registers a shell menu entry, "-un"
 * removes it, and any other first argument is a file to sign at once, after which the application
 * exits. In the window, button2 puts a path in textBox1 and button1 signs it. Either way
 * KyDienTuFull turns Word or Excel input into a temporary PDF through Office interop, SignPdf
 * stamps that PDF, and SignMsg builds the detached CMS signature placed inside it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Org.BouncyCastle.X509;

namespace evviNia
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// FileType and KeyName are passed to both Register and Unregister, MenuText only to
        /// Register, and KeyName also appears in the status-bar message.
        /// </summary>
        const string FileType = "*";
        const string KeyName = "Ky Dien Tu Menu";
        const string MenuText = "Ky dien tu";  
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Element 0 of the command-line array is the executable path, so pars[1] is the first real
        /// argument.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            //đăng ký sử dụng menu
            var pars = Environment.GetCommandLineArgs();

            
            // A false result means pars[1] was not a registration command and is treated as the
            // path of the file to sign.
            if (!this.ProcessCommand(pars))
            {
                // lấy chữ ký số
                var cert = GetCertificate();
                // thực hiện ký file
                KyDienTuFull(cert, pars[1]);
                // tự thoát ra
                Application.Exit();
            }
            // Cài đặt Rootca Norrodor
            try
            {
                // This runs after the command handling on every load; any failure, such as a
                // missing crt.p7b, lands in the catch below and only shows a message, so loading
                // continues.
                caiDatCertCaNorrodor();
            }
            catch
            {
                MessageBox.Show("Có lỗi trong khi cài đặt RootCa." + Environment.NewLine + "Vui lòng thực hiện cài thủ công hoặc liên hệ bộ phận hỗ trợ.", "Ký điện tử", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Imports every certificate in crt.p7b, a PKCS #7 bundle in the start-up folder, into the
        /// current user's AddressBook (Other People) store, which is why the store is opened
        /// ReadWrite. Import throws if the file is missing or unreadable, and Form1_Load catches
        /// that.
        /// </summary>
        private void caiDatCertCaNorrodor()
        {

            var path = Application.StartupPath;
            var chainCerts = new X509Certificate2Collection();
            chainCerts.Import(path + "\\crt.p7b");
            X509Store store = new X509Store(StoreName.AddressBook, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.AddRange(chainCerts);
            store.Close();

            
        }


        /// <summary>
        /// Signs one file and reports the outcome in message boxes, returning silently on a null
        /// certificate. The output always ends in "_daky.pdf": for "C:\a\Report.PDF" the extension
        /// is first lowercased to "Report.pdf" and the result is "C:\a\Report_daky.pdf"; for
        /// "C:\a\Plan.docx" it is "C:\a\Plan_daky.pdf".
        /// </summary>
        private void KyDienTuFull(X509Certificate2 cert, string fileduocky)
        {
            // kiểm tra xem có lấy được chữ ký số hay không
            if (cert == null)
                return;
            
            // The issuer name is lowercased before the substring test, so the check ignores case;
            // a certificate from any other issuer is rejected before any file is touched.
            if (cert.GetIssuerName().ToLower().Contains("norrodor")== false)
            {
                MessageBox.Show("Không thể đọc được chữ ký số." + Environment.NewLine + "Vui lòng kiểm tra lại chữ ký số, xin cảm ơn!", "Ký điện tử", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // khởi tạo nếu có lỗi, file ký số sẽ là err
            string daky = "err";
            // Only the trailing extension is lowercased, so the case-sensitive Contains and
            // Replace calls below also match ".PDF" or ".Docx".
            fileduocky = System.Text.RegularExpressions.Regex.Replace(fileduocky, @"\.\w+$", m => m.Value.ToLower());

            // The branch order matters because ".docx" contains ".doc" and ".xlsx" contains
            // ".xls"; testing the longer extension first keeps "Plan.docx" out of the .doc branch,
            // where Replace would yield "Plan_daky.pdfx".
            if (fileduocky.Contains(".pdf"))
            {
                try
                {
                    // ký điện tử nếu file là PDF
                    daky = fileduocky.Replace(".pdf", "_daky.pdf");
                    // SignPdf reports failure by returning false rather than throwing, so a false
                    // result is turned into an exception to reach the shared error message in the
                    // catch.
                    if (!SignPdf(cert, fileduocky, daky))
                        throw new InvalidOperationException();
                    MessageBox.Show("Ký file .PDF thành công!" + Environment.NewLine + "File: " + daky, "Ký điện tử", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch
                {
                    MessageBox.Show("Có lỗi khi ký file .PDF." + Environment.NewLine + "Vui lòng liên hệ bộ phận hỗ trợ chữ ký số Norrodor Bình Định: 0900 000 000!", "Ký điện tử", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


            }
            else if (fileduocky.Contains(".docx"))
            {
                try
                {
                    // ký điện tử nếu file là dạng word
                    var path = Application.StartupPath;
                    // Word input is first saved as tmp.pdf in the start-up folder; that fixed name
                    // is overwritten on each run, while the signed copy is written beside the
                    // original file.
                    var tmpfile = path + "\\tmp.pdf";
                    ConvertWordToPDF(fileduocky, tmpfile);
                    if (!SignPdf(cert, tmpfile, fileduocky.Replace(".docx", "_daky.pdf")))
                        throw new InvalidOperationException();
                    MessageBox.Show("Ký file .docx thành công!" + Environment.NewLine + "File: " + fileduocky.Replace(".docx", "_daky.pdf"), "Ký điện tử", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch
                {
                    MessageBox.Show("Có lỗi khi ký file .docx." + Environment.NewLine + "Vui lòng liên hệ bộ phận hỗ trợ chữ ký số Norrodor Bình Định: 0900 000 000!", "Ký điện tử", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
            }
            else if (fileduocky.Contains(".doc"))
            {
                try
                {
                    // ký điện tử nếu file là dạng word 97-2003
                    var path = Application.StartupPath;
                    var tmpfile = path + "\\tmp.pdf";
                    // ConvertWordToPDF throws on any Word failure, which the catch below turns
                    // into the error message.
                    ConvertWordToPDF(fileduocky, tmpfile);
                    if (!SignPdf(cert, tmpfile, fileduocky.Replace(".doc", "_daky.pdf")))
                        throw new InvalidOperationException();
                    MessageBox.Show("Ký file .doc thành công!" + Environment.NewLine + "File: " + fileduocky.Replace(".doc", "_daky.pdf"), "Ký điện tử", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch
                {
                    MessageBox.Show("Có lỗi khi ký file .doc." + Environment.NewLine + "Vui lòng liên hệ bộ phận hỗ trợ chữ ký số Norrodor Bình Định: 0900 000 000!", "Ký điện tử", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
            }
            else if (fileduocky.Contains(".xlsx"))
            {
                try
                {
                    // ký điện tử nếu file là dạng excel
                    var path = Application.StartupPath;
                    var tmpfile = path + "\\tmp.pdf";
                    // ExportExcelToPdf returns false for an empty path or a failed export but
                    // rethrows when the workbook cannot be opened; both cases reach the catch
                    // below.
                    if (!ExportExcelToPdf(fileduocky, tmpfile))
                        throw new InvalidOperationException();
                    if (!SignPdf(cert, tmpfile, fileduocky.Replace(".xlsx", "_daky.pdf")))
                        throw new InvalidOperationException();
                    MessageBox.Show("Ký file .xlsx thành công!" + Environment.NewLine + "File: " + fileduocky.Replace(".xlsx", "_daky.pdf"), "Ký điện tử", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch
                {
                    MessageBox.Show("Có lỗi khi ký file .xlsx." + Environment.NewLine + "Vui lòng liên hệ bộ phận hỗ trợ chữ ký số Norrodor Bình Định: 0900 000 000!", "Ký điện tử", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

            }
            else if (fileduocky.Contains(".xls"))
            {
                try
                {
                    // ký điện tử nếu file là dạng excel 97-2003
                    var path = Application.StartupPath;
                    var tmpfile = path + "\\tmp.pdf";
                    if (!ExportExcelToPdf(fileduocky, tmpfile))
                        throw new InvalidOperationException();
                    if (!SignPdf(cert, tmpfile, fileduocky.Replace(".xls", "_daky.pdf")))
                        throw new InvalidOperationException();
                    MessageBox.Show("Ký file .xls thành công!" + Environment.NewLine + "File: " + fileduocky.Replace(".xls", "_daky.pdf"), "Ký điện tử", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch
                {
                    MessageBox.Show("Có lỗi khi ký file .xls." + Environment.NewLine + "Vui lòng liên hệ bộ phận hỗ trợ chữ ký số Norrodor Bình Định: 0900 000 000!", "Ký điện tử", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

            }
            else
            {
                // A path containing none of the five extensions gets only this notice and no file
                // is written.
                MessageBox.Show("Xin lỗi, phần mềm chỉ hỗ trợ ký file PDF, Word và Excel.", "Ký điện tử", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            
        }


        /// <summary>
        /// Chuyển đổi word thành pdf
        /// </summary>
        /// <param name="input"></param>
        /// <param name="output"></param>
        public static void ConvertWordToPDF(string input, string output)
        {
            // Starts a separate Word instance; the finally block quits it even when opening or
            // saving throws, and such exceptions still propagate to the caller.
            var wordApplication = new Microsoft.Office.Interop.Word.Application();
            try
            {
                var doc = wordApplication.Documents.Open(input);
                doc.Activate();

                // Save document into PDF Format
                doc.SaveAs2(output,
                    Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF);

                // Close the Word document, but leave the Word application open.
                // doc has to be cast to type _Document so that it will find the
                // correct Close method.                
                ((Microsoft.Office.Interop.Word._Document)doc).Close();
            }
            finally
            {
                // wordApplication.Quit ends the Word instance
                ((Microsoft.Office.Interop.Word._Application)wordApplication).Quit();
            }
        }

        /// <summary>
        /// Returns false for an empty path or a failed export and true once the PDF is written; if
        /// opening the workbook throws, Excel is quit and the exception is rethrown.
        /// </summary>
        public bool ExportExcelToPdf(string workbookPath, string outputPath)
        {
            if (string.IsNullOrEmpty(workbookPath) || string.IsNullOrEmpty(outputPath))
                return false;

            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            // With screen updates and alerts off, Excel shows no dialogs that would block this
            // call.
            excelApp.ScreenUpdating = false;
            excelApp.DisplayAlerts = false;

            Microsoft.Office.Interop.Excel.Workbook fWorkbook;
            try
            {
                fWorkbook = excelApp.Workbooks.Open(workbookPath, ReadOnly: true);
            }
            catch
            {
                excelApp.Quit();
                throw;
            }
            if (fWorkbook == null)
            {
                excelApp.Quit();
                excelApp = null;
                fWorkbook = null;
                return false;
            }

            bool export = true;

            try
            {
                // Any export error becomes a false result, and the finally block still closes the
                // workbook and quits Excel.
                fWorkbook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF, outputPath);
            }
            catch (Exception)
            {
                export = false;
            }
            finally
            {
                ((Microsoft.Office.Interop.Excel._Workbook)fWorkbook).Close();
                excelApp.Quit();
                excelApp = null;
                fWorkbook = null;
            }

            return export;
        }

        #region Đăng ký shellEx

        /// <summary>
        /// Returns true when the arguments were a registration command and the form should stay
        /// open, false when args[1] is a file to sign. No arguments (length 1, only the executable
        /// path) or "-re", matched ignoring case, registers the menu entry.
        /// </summary>
        bool ProcessCommand(string[] args)
        {
            //Register hoặc bỏ register

            if (args.Length == 1 || string.Compare(args[1], "-re", true) == 0)
            {
                // Both the executable path and the %L placeholder are quoted; the shell replaces
                // %L with the clicked file's long path, so a path with spaces reaches pars[1] as
                // one argument.
                var com = string.Format("\"{0}\" \"%L\"", 
                    Application.ExecutablePath);
                FileShellExtension.Register(FileType, KeyName, MenuText, com);
                this.toolStripStatusLabel1.Text 
                    = string.Format("{0} đã được đăng ký thành công!", KeyName);
                return true;
            }
            else if (string.Compare(args[1], "-un", true) == 0)
            {
                // "-un", also matched ignoring case, removes the entry registered under KeyName.
                FileShellExtension.Unregister(FileType, KeyName);
                this.toolStripStatusLabel1.Text
                    = string.Format("{0} đã được gỡ thành công!", KeyName);
                return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Signs whatever path is in textBox1; cancelling the certificate picker gives null and
        /// nothing happens.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // lấy chữ ký số
            var cert = GetCertificate();
            // thực hiện ký file
            if (cert != null)
            {
                KyDienTuFull(cert, textBox1.Text);   
            }
        }

        /// <summary>
        /// Signs an Open Packaging Conventions file such as .docx, first copying it to PathOutput
        /// when the paths differ; File.Copy without overwrite throws if PathOutput already exists.
        /// Parts reached from the main officeDocument relationship are collected and signed, with
        /// the certificate embedded in the signature part.
        /// </summary>
        public bool SignOffice(X509Certificate2 certificate, string PathFileName, string PathOutput)
        {           
            List<Uri> partsToSign = new List<Uri>();
            List<PackageRelationshipSelector> relationshipsToSign = new List<PackageRelationshipSelector>();
            Package package;

            if (PathOutput != PathFileName)
            {                    
                File.Copy(PathFileName, PathOutput);
            }

            package = Package.Open(PathOutput, FileMode.Open, FileAccess.ReadWrite);
            try
            {
                foreach (PackageRelationship relationship in package.GetRelationshipsByType("http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument"))
                {
                    AddSignableItems(relationship, partsToSign, relationshipsToSign);
                }

                PackageDigitalSignatureManager digitalSignatureManager = new PackageDigitalSignatureManager(package);
                digitalSignatureManager.CertificateOption = CertificateEmbeddingOption.InSignaturePart;
                digitalSignatureManager.Sign(partsToSign, certificate);
            }
            finally
            {
                package.Close();
            }

            
            return true;
        }
        /// <summary>
        /// Walks relationships depth-first from one relationship: internal targets are resolved to
        /// a part URI, and the Contains check both skips duplicates and ends recursion on cycles,
        /// since a part already listed is never descended again. External targets add only their
        /// selector.
        /// </summary>
        private void AddSignableItems(
            PackageRelationship relationship,
            List<Uri> partsToSign,
            List<PackageRelationshipSelector> relationshipsToSign)
        {
            PackageRelationshipSelector relationshipSelector = new PackageRelationshipSelector(relationship.SourceUri, PackageRelationshipSelectorType.Id, relationship.Id);
            relationshipsToSign.Add(relationshipSelector);
            if (relationship.TargetMode == TargetMode.Internal)
            {
                PackagePart target = relationship.Package.GetPart(PackUriHelper.ResolvePartUri(relationship.SourceUri, relationship.TargetUri));
                if (!partsToSign.Contains(target.Uri))
                {
                    partsToSign.Add(target.Uri);
                    foreach (PackageRelationship childRelationship in target.GetRelationships())
                    {
                        AddSignableItems(childRelationship, partsToSign, relationshipsToSign);
                    }
                }
            }
        }
        
        /// <summary>
        /// Shows the Windows certificate picker over the current user's personal store and returns
        /// the chosen certificate, or null when the user cancels; SingleSelection allows at most
        /// one, so only the first element is read.
        /// </summary>
        public static X509Certificate2 GetCertificate()
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection certificates = store.Certificates;
            X509Certificate2 certificate = null;
            X509Certificate2Collection selectedCertificates = X509Certificate2UI.SelectFromCollection(certificates, "Danh sách chứng thư số", "Hãy chọn một chứng thư số để thực hiện ký", X509SelectionFlag.SingleSelection);
            if (selectedCertificates.Count > 0)
            {
                X509Certificate2Enumerator enumerator = selectedCertificates.GetEnumerator();
                enumerator.MoveNext();
                certificate = enumerator.Current;
            }
            store.Close();
            return certificate;
        }
        /// <summary>
        /// Writes a visibly signed copy of InputFile to OutputFile and returns false on any failure
        /// instead of throwing. It stamps a signature field with a reserved Contents placeholder,
        /// gathers the bytes around that placeholder, signs them with SignMsg and writes the result
        /// into the placeholder.
        /// </summary>
        public static Boolean SignPdf(X509Certificate2 card, string InputFile, string OutputFile)
        {
            PdfSignatureAppearance sap = null;
            PdfDictionary extra = null;
            var exc = new System.util.NullValueDictionary<PdfName, int>();
            FileStream fout = null;
            try
            {
                X509CertificateParser cp = new X509CertificateParser();
                // The chain holds only the chosen certificate, converted from its DER bytes to the
                // BouncyCastle type the PDF library expects.
                Org.BouncyCastle.X509.X509Certificate[] chain = new Org.BouncyCastle.X509.X509Certificate[] { cp.ReadCertificate(card.RawData) };
                var input = new FileStream(InputFile, FileMode.OpenOrCreate, FileAccess.Read);
                var content = new byte[input.Length];

                // The whole input is read into memory and its stream closed before stamping, so
                // the input is not held open while OutputFile is written.
                input.Read(content, 0, content.Length);
                input.Close();
                var reader = new PdfReader(content);
                fout = new FileStream(OutputFile, FileMode.Create);
                // Passing '\0' as the version keeps the input's PDF version.
                sap = PdfStamper
                        .CreateSignature(reader, fout, '\0')
                        .SignatureAppearance;

                sap.SignDate = DateTime.Now;
                // times.ttf must exist in the start-up folder; the IDENTITY_H encoding lets the
                // label show non-ASCII characters such as those in its own text.
                var font = new iTextSharp.text.Font(BaseFont.CreateFont(Application.StartupPath + "\\times.ttf", BaseFont.IDENTITY_H, false));
                font.SetColor(255, 0, 0);
                sap.Layer2Font = font;
                // The label shows the signer's common name (CN) and the local signing time to the
                // second, drawn in red.
                sap.Layer2Text = "Ký bởi: " + PdfPkcs7.GetSubjectFields(chain[0]).GetField("CN") + Environment.NewLine + "Ký ngày: " + $"{DateTime.Now:d/M/yyyy HH:mm:ss}";
                // The visible box sits on page 1 between points (10,10) and (500,50), near the
                // bottom-left; the random suffix from 1000 to 999998 gives field names like
                // "sign48213" so a second signature rarely reuses a name.
                sap.SetVisibleSignature(new Rectangle(10f, 10f, 500f, 50f), 1, "sign" + new System.Random().Next(1000, 999999).ToString());
                sap.SetCrypto(null, chain, null, PdfSignatureAppearance.WincerSigned);

                // Declares a detached PKCS #7 signature, matching SignMsg being called with
                // detached set to true.
                PdfSignature dic = new PdfSignature(PdfName.AdobePpkms, PdfName.AdbePkcs7Detached);
                
                dic.Date = new PdfDate(sap.SignDate);
                dic.Name = "";
                if (sap.Reason != null)
                    dic.Reason = sap.Reason;
                if (sap.Location != null)
                    dic.Location = sap.Location;
                sap.CryptoDictionary = dic;
                dic = null;
                // csize is the byte space reserved for the encoded signature; Contents is written
                // as a hex string, two characters per byte plus the enclosing angle brackets, so
                // 4000 bytes reserve 4000 × 2 + 2 = 8002 characters.
                int csize = 4000;
                exc[PdfName.Contents] = (csize * 2 + 2);
                // PreClose writes everything except the placeholder, after which RangeStream
                // yields exactly the bytes the signature must cover.
                sap.PreClose(exc);
                var range = new MemoryStream();
                Stream s = sap.RangeStream;
                int read = 0;
                byte[] buff = new byte[8192];
                while ((read = s.Read(buff, 0, buff.Length)) > 0)
                {
                    range.Write(buff, 0, read);
                }
                s.Close();
                buff = null;
                // The signature covers the whole collected range; a null result sends control to
                // the false branch.
                byte[] signData = SignMsg(range.ToArray(), card, true);
                if (signData != null)
                {

                    // The signature is zero-padded to exactly csize bytes so it fills the reserved
                    // space; a signature longer than 4000 bytes makes Array.Copy throw, and the
                    // catch turns that into false.
                    byte[] paddedSig = new byte[csize];
                    extra = new PdfDictionary();
                    Array.Copy(signData, 0, paddedSig, 0, signData.Length);
                    extra.Put(PdfName.Contents, new PdfString(paddedSig).SetHexWriting(true));
                    sap.Close(extra);
                    return true;
                }
                else
                {
                    sap = null;
                    range = null;
                    return false;
                }
            }
            catch
            {
                sap = null;
                return false;
            }
            finally
            {
                // The output stream is closed on every path, including failures that leave a
                // partial file behind.
                fout?.Close();
            }
        }
        /// <summary>
        /// Wraps msg in a CMS/PKCS #7 SignedData; with detached true the content is left out of the
        /// encoding, so only the signature over it is returned. Null signals any signing failure,
        /// such as a certificate without a usable private key.
        /// </summary>
        public static Byte[] SignMsg(Byte[] msg, X509Certificate2 signerCert, Boolean detached)
        {
            ContentInfo contentInfo = new ContentInfo(msg);
            SignedCms signedCms = new SignedCms(contentInfo, detached);
            CmsSigner cmsSigner = new CmsSigner(signerCert);
            // Only the signer's certificate is embedded, not its issuers.
            cmsSigner.IncludeOption = X509IncludeOption.EndCertOnly;
            cmsSigner.DigestAlgorithm = new Oid("2.16.840.1.101.3.4.2.1"); // SHA-256
            // Sign the CMS/PKCS #7 message.
            try
            {
                // Passing false for silent lets Windows prompt the user while signing, for example
                // for a token PIN.
                signedCms.ComputeSignature(cmsSigner, false);
                return signedCms.Encode();
            }
            catch
            {
                contentInfo = null;
                signedCms = null;
                return null;
            }
        }

        /// <summary>
        /// Puts the chosen file's path in textBox1 for button1 to sign; cancelling leaves the box
        /// unchanged. The first filter lists the five supported extensions, and "All files" allows
        /// others, which KyDienTuFull then rejects with a notice.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            OpenFileDialog file = new OpenFileDialog();
            file.Title = "Chọn file word hoặc PDF cần ký";
            file.CheckFileExists = true;
            file.CheckPathExists = true;
            file.Filter = "MSWord or Excel or Pdf file(*.xls;*.xlsx;*.doc;*.docx;*.pdf)|*.xls;*.xlsx;*.doc;*.docx;*.pdf|All files (*.*)|*.*";
            file.RestoreDirectory = true;
            file.ReadOnlyChecked = true;
            file.ShowReadOnly = true;

            DialogResult drr = file.ShowDialog();
            if (drr == DialogResult.OK)
            {
                this.textBox1.Text = file.FileName;
            }

        }
        
    }
}

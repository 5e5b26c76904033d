// Stand-in for the Windows certificate-selection dialog (X509Certificate2UI), which Mono does not implement:
// a plain dialog that lists the certificates by subject name, with OK and Cancel.
using System.Windows.Forms;

namespace System.Security.Cryptography.X509Certificates
{
    public static class X509Certificate2UI
    {
        /// <summary>
        /// The selectionFlag argument is ignored in this stub, so at most one certificate comes
        /// back; the Windows dialog lets several be picked under X509SelectionFlag.MultiSelection.
        /// </summary>
        public static X509Certificate2Collection SelectFromCollection(X509Certificate2Collection certificates, string title, string message, X509SelectionFlag selectionFlag)
        {
            var selected = new X509Certificate2Collection();
            using (var dialog = new Form())
            {
                var label = new Label { Text = message, Dock = DockStyle.Top };
                var list = new ListBox { Dock = DockStyle.Fill };
                foreach (var certificate in certificates)
                    list.Items.Add(certificate.Subject);
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
                dialog.Text = title;
                dialog.StartPosition = FormStartPosition.CenterScreen;
                dialog.Controls.AddRange(new Control[] { list, label, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                if (dialog.ShowDialog() == DialogResult.OK && list.SelectedIndex >= 0)
                    selected.Add(certificates[list.SelectedIndex]);
            }
            return selected;
        }
    }
}

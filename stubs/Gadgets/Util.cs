// Stand-in for the maker's UI helper library (namespace SysTools.Gadgets), which can't be had here.
// It has only what MergeSplit calls: alerts, the licence check (always a demo here), activation
// against the licence server stand-in, the about box, the Outlook component check and the homepage.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SysTools.Gadgets
{
    public enum Choice { OK, YESNO }

    public enum IconType { INFORMATION, ERROR, QUESTION }

    public static class Util
    {
        /// <summary>
        /// Shows a message box titled with the product on the main window's thread and returns
        /// the answer, from whichever thread it is called.
        /// </summary>
        public static DialogResult ShowAlert(string company, string product, string message, Choice choice, IconType icon)
        {
            Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (owner != null && owner.InvokeRequired)
            {
                return (DialogResult)owner.Invoke(new Func<DialogResult>(() => ShowAlert(company, product, message, choice, icon)));
            }
            MessageBoxIcon boxIcon = icon == IconType.ERROR ? MessageBoxIcon.Error
                : icon == IconType.QUESTION ? MessageBoxIcon.Question : MessageBoxIcon.Information;
            return MessageBox.Show(owner, message, product, choice == Choice.YESNO ? MessageBoxButtons.YesNo : MessageBoxButtons.OK, boxIcon);
        }

        /// <summary>
        /// The licence check. No licence can be had here, so the program is always a demo.
        /// </summary>
        public static bool IsFullVersion()
        {
            return false;
        }

        /// <summary>
        /// Asks for the activation key and hands it to the licence server.
        /// </summary>
        public static void ActivateProduct(string company, string product)
        {
            string key;
            using (Form form = new Form())
            {
                form.Text = product + " - Activation";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ClientSize = new Size(320, 105);
                TextBox keyBox = new TextBox { Name = "keyBox", Location = new Point(10, 35), Width = 300 };
                Button activate = new Button { Text = "Activate", DialogResult = DialogResult.OK, Location = new Point(154, 70) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 70) };
                form.Controls.Add(new Label { Text = "Enter the activation key:", Location = new Point(10, 12), AutoSize = true });
                form.Controls.AddRange(new Control[] { keyBox, activate, cancel });
                form.AcceptButton = activate;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                key = keyBox.Text.Trim();
            }
            if (key.Length == 0)
            {
                ShowAlert(company, product, "Please enter the activation key.", Choice.OK, IconType.ERROR);
            }
            else if (!LicenceServer.Activate(company, product, key))
            {
                ShowAlert(company, product, "Activation failed: the licence server did not accept the key.", Choice.OK, IconType.ERROR);
            }
        }

        public static void ShowAboutUs(string company, string product, string version, string url)
        {
            MessageBox.Show(product + Environment.NewLine + "Version " + version + Environment.NewLine + company + Environment.NewLine + url,
                "About " + product, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// On Windows this registers the Outlook component; here it reports whether the Redemption
        /// stand-in is beside the program.
        /// </summary>
        public static void RegisterOutlookComponent(string company, string product)
        {
            if (File.Exists(Path.Combine(Application.StartupPath, "Redemption.dll")))
            {
                ShowAlert(company, product, "The Outlook component (Redemption stand-in) is in place.", Choice.OK, IconType.INFORMATION);
            }
            else
            {
                ShowAlert(company, product, "The Outlook component (Redemption.dll) was not found beside the program.", Choice.OK, IconType.ERROR);
            }
        }

        /// <summary>
        /// Opens the address with the system's handler; where there is none, nothing happens.
        /// </summary>
        public static void RedirectToQuarenorHomepage(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch
            {
            }
        }
    }
}

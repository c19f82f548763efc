/*
 * Drives the start-up licence prompt, the key entry menu, About and the exit confirmation, then
 * checks what each modal dialog said and what key and email are stored afterwards. Each test opens
 * its dialogs inside a Dialogs scope. That object's timer answers them while the code under test
 * is blocked showing them, so it must be created before the call that opens a dialog and disposed
 * after that call returns. The stored key and email are read when the fixture is built and written
 * back in Dispose, because the tests overwrite both.
 */
using System.Windows.Forms;
using uTube_Grab_Manager.WorkingClasses;
using Xunit;

namespace uTube_Grab_Manager.Tests
{
    /// <summary>
    /// Start, the licence key dialog, About and Exit. The licence stand-in refuses every key.
    /// </summary>
    public class LicenceTests : ProgramTest
    {
        /// <summary>
        /// Read before any test body runs, so Dispose can put back whatever was stored before the
        /// test.
        /// </summary>
        private readonly string _storedKey = General.OpenRegKey2("LicenseKey");
        private readonly string _storedEmail = General.OpenRegKey2("Email");

        public override void Dispose()
        {
            // Puts back the key and email captured when the fixture was built.
            General.AddKey(_storedKey);
            General.AddEmail(_storedEmail);
            base.Dispose();
        }

        [Fact]
        public void StartWithNoKeyAsksForOneThenRefusesAndDisablesTheTabs()
        {
            // With the key cleared, the constructor itself opens the key prompt first and the
            // refusal message second, which is the order Seen[0] and Seen[1] check.
            General.AddKey("");
            frmCentre _form;
            Dialogs _dialogs = new Dialogs(DialogResult.Cancel);
            using (_dialogs)
            {
                // The form is built inside the scope because its constructor shows the dialogs
                // modally; leaving the scope stops the answering timer.
                _form = new frmCentre();
            }

            Assert.StartsWith("Enter License Key", _dialogs.Seen[0]);
            Assert.Equal("This product cannot be activated!", _dialogs.Seen[1]);
            Assert.Equal("uTube Grab Manager!", _form.Text);
            Assert.False(Get<Control>(_form, "tabControl1").Enabled);
        }

        [Fact]
        public void EnterLicenseKeyStoresKeyAndEmailAndActivationStillRefuses()
        {
            frmCentre _form = StartProgram();
            // The key form is filled in and confirmed through its own OK handler, and any other
            // dialog, such as the refusal message, is answered OK.
            Dialogs _dialogs = new Dialogs(dialog =>
            {
                if (dialog is frmEnterKey)
                {
                    Get<TextBox>(dialog, "txtKey").Text = "KEY-0001";
                    Get<TextBox>(dialog, "txtEmail").Text = "buyer@example.org";
                    Click(dialog, "btnOK_Click");
                }
                else
                    dialog.DialogResult = DialogResult.OK;
            });
            using (_dialogs)
            {
                Click(_form, "enterLicenseKeyToolStripMenuItem_Click");
            }

            // Both values are read back from storage, so these asserts only pass if the OK handler
            // saved what was typed.
            Assert.Equal("KEY-0001", General.OpenRegKey2("LicenseKey"));
            Assert.Equal("buyer@example.org", General.OpenRegKey2("Email"));
            Assert.Contains("This product cannot be activated!", _dialogs.Seen);
            // StartProgram enabled the tabs, so finding them disabled here shows that activation
            // failed again after the key was stored.
            Assert.False(Get<Control>(_form, "tabControl1").Enabled);

            // Cancel leaves both as they were.
            using (new Dialogs(dialog =>
            {
                // Cancel closes the key form without running its OK handler, so the typed text is
                // discarded and the earlier key must still be stored.
                Get<TextBox>(dialog, "txtKey").Text = "OTHER";
                dialog.DialogResult = DialogResult.Cancel;
            }))
            {
                Click(_form, "enterLicenseKeyToolStripMenuItem_Click");
            }
            Assert.Equal("KEY-0001", General.OpenRegKey2("LicenseKey"));
        }

        [Fact]
        public void AboutShowsTheProductNameAndVersion()
        {
            frmCentre _form = StartProgram();
            Dialogs _dialogs = new Dialogs(DialogResult.OK);
            using (_dialogs)
            {
                Click(_form, "aboutToolStripMenuItem_Click");
            }

            // Assert.Single checks that exactly one dialog opened. A form without a message text
            // field is recorded as its title, a colon and its controls' texts joined by spaces,
            // which is why the product line follows the title.
            Assert.StartsWith("About uTube Grab Manager!: uTube Grab Manager! Version 1.0.0.0", Assert.Single(_dialogs.Seen));
        }

        [Fact]
        public void ExitAnsweredNoKeepsTheWindowOpen()
        {
            frmCentre _form = StartProgram();
            // Passed by hand to the closing handler, so its Cancel flag shows the outcome:
            // answering No must set it to true and keep the window open.
            FormClosingEventArgs _closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Dialogs _dialogs = new Dialogs(DialogResult.No);
            using (_dialogs)
            {
                Call(_form, "frmCentre_FormClosing", _form, _closing);
            }

            Assert.Equal("Are you sure want to exit?", Assert.Single(_dialogs.Seen));
            Assert.True(_closing.Cancel);
        }
    }
}

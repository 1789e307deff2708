/*
 * Drives the licence paths of the main window and the activation dialog through the shared Ui
 * helpers. One test lets the Load-time licence check run, one puts a fresh licence object into the
 * form and presses the licence button, and one types a code straight into an activation dialog.
 * Each test reads the dialogs' private controls by field name. It checks which windows appeared,
 * in what order, and which tools end up enabled.
 */
using System.Windows.Forms;
using About;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using LogicNP.CryptoLicensing;
using Xunit;
using static RoadCoreWiz.Tests.Ui;

namespace RoadCoreWiz.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void LoadCheckShowsActivationThenLocksTheToolsAndAsksToExit()
        {
            ActivationForm activation = null;
            MainForm form = null;
            // Answer records each modal window as it opens. The handler keeps only the first
            // ActivationForm through ??, and dismisses every window, so the message boxes that
            // follow are answered No.
            var seen = Answer(() => form = NewMainForm(checkLicence: true), dialog =>
            {
                activation = activation ?? dialog as ActivationForm;
                Dismiss(dialog);
            });
            // form is assigned inside the action passed to Answer, so it is only used after Answer
            // returns.
            using (form)
            {
                // The expected order is the activation dialog, then the expiry message, then a
                // second message box whose text comes from the string table.
                Assert.Equal(new[] { "ActivationForm", "Trial period has expired. Exiting software.", StringTable.ReadString(1573) }, seen);
                // The log box must hold the local machine code, as computed independently by a new
                // CryptoLicense.
                Assert.Equal(new CryptoLicense().GetLocalMachineCodeAsString(), activation.logBox.Text);
                Assert.False(activation.activateButton.Enabled);
                Assert.False(activation.productKeyBox.Visible);
                // The window is still shown after the prompts are answered No, but every button
                // and the grid checked below are disabled.
                Assert.True(form.Visible);
                Assert.False(Get<BarButtonItem>(form, "openButton").Enabled);
                Assert.False(Get<BarButtonItem>(form, "exitButton").Enabled);
                foreach (string button in new[] { "clearButton", "moveDownButton", "exportButton", "moveUpButton" })
                {
                    Assert.False(Get<SimpleButton>(form, button).Enabled);
                }
                Assert.False(Get<DataGridView>(form, "resultsGrid").Enabled);
            }
        }

        [Fact]
        public void LicenceButtonShowsTheEvaluationView()
        {
            using (var form = NewMainForm())
            {
                // A new, unactivated CryptoLicense replaces the private license field before the
                // click, so the dialog opens from that object.
                Set(form, "license", new CryptoLicense());
                ActivationForm status = null;
                Answer(() => Get<BarButtonItem>(form, "licenseButton").PerformClick(), dialog =>
                {
                    status = (ActivationForm)dialog;
                    Dismiss(dialog);
                });
                Assert.Equal(StringTable.ReadString(4084), status.titleLabel.Text);
                Assert.Equal("1", status.productKeyBox.Text);
                Assert.True(status.activateButton.Enabled);
                Assert.True(status.licenseCodeBox.Enabled);
                Assert.False(status.nameBox.Enabled);
            }
        }

        [Fact]
        public void ATypedCodeIsRefused()
        {
            // The licence is created here so its Status can be read after the dialog handles the
            // click; the typed code must leave it not LS_OK.
            var license = new CryptoLicense();
            using (var form = new ActivationForm(license))
            {
                form.Show();
                form.licenseCodeBox.Text = "ABCDE-12345-FGHIJ";
                form.activateButton.PerformClick();
                Assert.Equal("Licence code refused.", form.statusLabel.Text);
                Assert.NotEqual(LicenseStatus.LS_OK, license.Status);
            }
        }
    }
}

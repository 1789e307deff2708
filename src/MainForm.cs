/*
 * Runs the main ribbon window. At load it checks a CryptoLicensing license and, from its status,
 * either enables or disables the working buttons and the results grid. After that the user can
 * pick shapefiles into a file list, or read one database or spreadsheet file into a table shown in
 * the points grid. The table is bound to the grid once at construction, so each later read only
 * refills that same table. Opening new files or closing the current one first resets coordinates,
 * chainage, the results grid and the file list, but only when a file name is showing. Two helpers
 * turn Base64 AES text back into a string, and the closing handlers ask for confirmation before
 * ending the application.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Data.OleDb;
using DevExpress.XtraBars.Ribbon;
using System.Drawing;
using DevExpress.XtraSplashScreen;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using LogicNP.CryptoLicensing;
using System.IO;
using System.Data.SqlClient;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.ViewInfo;
using System.Security.Cryptography;
using System.Text;
using DevExpress.XtraPrinting.Preview;

namespace About
{
    public partial class MainForm : RibbonForm
    {
        /// <summary>
        /// Binding source between dataTable and pointsGrid, so rows filled into dataTable appear in
        /// the grid without rebinding.
        /// </summary>
        private BindingSource gridBindingSource = new BindingSource();
        private ArrayList pathList = new ArrayList();
        /// <summary>
        /// Cleared and disposed by the reset paths when a file name is showing.
        /// </summary>
        private DataSet dataSet = new DataSet();
        /// <summary>
        /// Single table reused for every database read; OpenDatabaseClicked clears and refills it
        /// in place, keeping the grid binding valid.
        /// </summary>
        private DataTable dataTable = new DataTable();
        private BindingSource tableBindingSource = new BindingSource();
        /// <summary>
        /// new Bitmap(Image) draws the resource image into a separate bitmap that this form owns.
        /// </summary>
        private Bitmap coreBitmap = new Bitmap(RoadCoreWiz.Properties.Resources.Core);
        private Hashtable cacheTable = new Hashtable();
        /// <summary>
        /// Read once from the string table when the form is created; later changes to that table
        /// entry are not picked up.
        /// </summary>
        private string mapImageFileName = StringTable.ReadString(23660);

        public MainForm()
        {
            // Both splash managers are created before InitializeComponent so they exist before any
            // designer-created control or load handler runs; the wait splash stays up 500 ms after
            // it is asked to close.
            splashManager
                = new SplashScreenManager(this, typeof(WaitSplashScreen), true, true);
            splashManager.ClosingDelay = 500;
            loadingSplash
              = new SplashScreenManager(this, typeof(ProgressSplashScreen), true, true);
            InitializeComponent(); // Required for Windows Form Designer support
            InitializeData(); // on with the rest of this class            
            InitializeView();
        }

        // Shows the spreadsheet rows that OpenDatabaseClicked reads in the points grid.
        private void InitializeData()
        {
            // Binding to the field instance, not a copy, is what lets later Clear and Fill calls
            // on dataTable refresh the grid.
            gridBindingSource.DataSource = dataTable;
            pointsGrid.DataSource = gridBindingSource;
        }

        #region encryption and decryption

        /// <summary>
        /// Decodes Base64 text and decrypts it with AES using a 16-byte IV built into the method
        /// and the key literal below. It returns the result read as ASCII.
        /// </summary>
        string DecryptWithDefaultIv(string encryptedText)
        {

            // Input that is not valid Base64 throws FormatException here, before any decryption
            // starts.
            byte[] cipherBytes = Convert.FromBase64String(encryptedText);
            AesCryptoServiceProvider aes = new AesCryptoServiceProvider();

            // AES works on 16-byte blocks, so the IV must be exactly 16 bytes or setting it
            // throws.
            aes.IV = new byte[] {

                177,
                131,
                77,
                150,
                16,
                151,
                43,
                90,
                45,
                37,
                29,
                164,
                74,
                97,
                162,
                104
            };
           
            // The key is the ASCII bytes of the literal; AES accepts only 16, 24 or 32 bytes,
            // otherwise this setter throws.
            aes.Key = Encoding.ASCII.GetBytes("REPLACE_WITH_32_CHAR_AES_KEY____");

            ICryptoTransform decryptor = aes.CreateDecryptor();

            // TransformFinalBlock decrypts all of the ciphertext in one call and strips the
            // padding using the provider's default mode and padding. A wrong key, wrong IV or
            // damaged data usually fails the padding check and throws CryptographicException.
            // ASCII decoding turns any byte above 127 into a question mark.
            string plainText = Encoding.ASCII.GetString(

                                                                                    decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length)
                                                                );

            // Clear releases the provider's key material and resources once the plaintext has been
            // produced.
            aes.Clear();

            aes = null;

            decryptor = null;

            return plainText;
        }

        /// <summary>
        /// Same decryption as DecryptWithDefaultIv, but the caller supplies the IV, which must be
        /// 16 bytes. Ciphertext only decrypts correctly with the same IV that was used to encrypt
        /// it.
        /// </summary>
        string DecryptWithIv(byte[] iv, string encryptedText)
        {

            byte[] cipherBytes = Convert.FromBase64String(encryptedText);

            AesCryptoServiceProvider aes = new AesCryptoServiceProvider();

            aes.IV = iv;

            aes.Key = Encoding.ASCII.GetBytes("REPLACE_WITH_32_CHAR_AES_KEY____");

            ICryptoTransform decryptor = aes.CreateDecryptor();

            string plainText = Encoding.ASCII.GetString(

                                                                                    decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length)
                                                                );

            aes.Clear();

            aes = null;

            decryptor = null;

            return plainText;
        }
        #endregion

        #region application exit

        /// <summary>
        /// Close raises the form's closing events, so the exit button goes through the same
        /// confirmation as the window's close box.
        /// </summary>
        private void OnExitClicked(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        private void ConfirmExitOnClose(object sender, FormClosingEventArgs e)
        {
            // Any answer other than Yes cancels the close, and the form stays open.
            if (MessageBox.Show(StringTable.ReadString(1573), "Motorway Core Wizard", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        private void ExitApplication(object sender, FormClosedEventArgs e)
        {
            // Runs after the form has actually closed, ending the message loop for all open forms,
            // including any About windows.
            Application.Exit();
        }
        #endregion

        #region select folder
        private void BrowseFolderClicked(object sender, EventArgs e)
        {
            // Wide style is set before each ShowDialog, so it applies every time the dialog opens.
            folderBrowserDialog.DialogStyle = DevExpress.Utils.CommonDialogs.FolderBrowserDialogStyle.Wide;
            DialogResult result = folderBrowserDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                folderPathEdit.Text = (folderBrowserDialog.SelectedPath);
            }
            else
            {
                // OK writes the chosen path and Cancel empties the box; any other result leaves
                // the previous text unchanged.
                if (result == DialogResult.Cancel)
                {
                    folderPathEdit.Text = "";
                }
            };
        }
        #endregion
        #region about
        private void ShowAboutForm(object sender, ItemClickEventArgs e)
        {
            // Show is modeless and a new instance is created on each click, so repeated clicks
            // open several About windows.
            AboutForm aboutForm = new AboutForm();
            aboutForm.Show();
        }
        #endregion
        private void OnPlaceholderClick(object sender, EventArgs e)
        {

        }
        private void OnEnableSwitchToggled(object sender, EventArgs e)
        {
            // The edit's Enabled state simply follows the switch: on enables it, off disables it.
            if (optionalEnableSwitch.IsOn == true)
            {
                optionalEdit.Enabled = true;
            }
            else
            {
                optionalEdit.Enabled = false;
            };
        }
        private void CheckLicenseOnLoad(object sender, EventArgs e)
        {
            // The filter combo is set to its first entry before the license checks, which may
            // disable the rest of the UI.
            filterComboBox.SelectedIndex = 0;
            license = new LogicNP.CryptoLicensing.CryptoLicense();
            license.ValidationKey = "YOUR_CRYPTOLICENSING_VALIDATION_KEY";
            // No license found.  This is the first time the program is run, so the software will run in trial mode.
            license.StorageMode = LicenseStorageMode.ToRegistry;
            // Load reads the license from the registry, as set by StorageMode above; false means
            // no usable license was stored.
            bool loaded = license.Load();
            if (!loaded)
            {
                // The local machine code is shown in the activation form's log box. The product
                // key fields are hidden, name and email are highlighted, and the activate button
                // starts disabled.
                licenseFilePath = license.GetLocalMachineCodeAsString();
                ActivationForm activationForm
                    = new ActivationForm(license)
                    {
                        productKeyLabel = { Visible = false },
                        productKeyBox = { Visible = false },
                        logBox = { Text = licenseFilePath },
                        emailBox = { BackColor = Color.Yellow },
                        nameBox = { BackColor = Color.Yellow },
                        titleLabel = { Text = StringTable.ReadString(1799) },
                        activateButton = { Enabled = false },
                        notesLabel = { Enabled = false },
                        licenseCodeBox = { Enabled = false, BackColor = DefaultBackColor }
                    };
                DialogResult dialogResult = activationForm.ShowDialog();
            }

            // A false result is treated as an expired evaluation. HasMaxUsageDays then picks which
            // of the two exit messages is shown.
            bool evaluationOk = license.ShowEvaluationInfoDialog("Motorway Core Wizard", StringTable.ReadString(1836));
            if (!evaluationOk)
            {
                // Evaluation period has expired
                if (license.HasMaxUsageDays)
                {
                    DialogResult messageResult = MessageBox.Show(this,
                      "Trial period has expired. Exiting software.",
                      "Motorway Core Wizard",
                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The same seven controls are disabled in every failure branch so nothing
                    // stays usable while the form closes.
                    openButton.Enabled = false;
                    exitButton.Enabled = false;
                    clearButton.Enabled = false;
                    moveDownButton.Enabled = false;
                    exportButton.Enabled = false;
                    moveUpButton.Enabled = false;
                    resultsGrid.Enabled = false;
                    this.Close();
                    // You should exit your software after this point.
                }
                else
                {
                    MessageBox.Show(this,
                      "Software cannot continue. Exiting now.",
                      "Motorway Core Wizard",
                      MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    openButton.Enabled = false;
                    exitButton.Enabled = false;
                    clearButton.Enabled = false;
                    moveDownButton.Enabled = false;
                    exportButton.Enabled = false;
                    moveUpButton.Enabled = false;
                    resultsGrid.Enabled = false;
                    // Evaluation period has expired and MaxEvaluationUsageDays was not defined.
                    // You should exit your software after this point.
                    this.Close();
                };
            }
            else
            {
                // License exists and is not corrupted. Store its status in a string variable.
                exportFolder = license.MachineCodeAsString;
                // The machine code stored in the license goes into exportFolder, and the code
                // computed for this machine goes into licenseFilePath. A mismatch means the
                // license came from another computer.
                licenseFilePath = license.GetLocalMachineCodeAsString();
                // Check if the software is run on the same machine by comparing the machine codes
                if (exportFolder != licenseFilePath)
                {
                    DialogResult messageResult = MessageBox.Show(
                                                                                     "License does not belong to this computer!",
                                                                                     "Motorway Core Wizard",
                                                                                     MessageBoxButtons.OK, MessageBoxIcon.Warning
                                                                            );
                    // The mismatched license is removed from storage before exiting.
                    // Application.Exit returns here, so the status checks below still run before
                    // the message loop stops.
                    license.Remove();
                    openButton.Enabled = false;
                    exitButton.Enabled = false;
                    clearButton.Enabled = false;
                    moveDownButton.Enabled = false;
                    exportButton.Enabled = false;
                    moveUpButton.Enabled = false;
                    resultsGrid.Enabled = false;
                    Application.Exit();
                };
                LicenseStatus status = license.Status;
                // The status enum is kept as its name string in importFolder, and the checks below
                // compare it against enum member names.
                importFolder = status.ToString();
                // Detect possible date rollback (requires DetectDateRollback to be true)
                if (license.DetectDateRollback)
                {
                    // Only when DetectDateRollback is on, the three corrupted or not-found
                    // statuses count as a violation: controls are disabled and the license is
                    // removed.
                    if ((importFolder == "LS_RegistryCorrupted") || (importFolder == "LS_LicenseErrorOrNotFound") || (importFolder == "LS_KeyCorrupted"))
                    {
                        // Possible date rollback. You should exit your software after this point.
                        DialogResult messageResult = MessageBox.Show(
                                                                                         "Software protection has been violated."
                                                                                         + "Removing system date rollback protection during installation of new update is required.\nContact support@product.example to update license safely and re-install Motorway Core Wizard."
                                                                                         ,
                                                                                         "Motorway Core Wizard",
                                                                                         MessageBoxButtons.OK, MessageBoxIcon.Warning
                                                                                );
                        openButton.Enabled = false;
                        exitButton.Enabled = false;
                        exportBarItem.Enabled = false;
                        clearButton.Enabled = false;
                        moveDownButton.Enabled = false;
                        exportButton.Enabled = false;
                        moveUpButton.Enabled = false;
                        resultsGrid.Enabled = false;
                        license.Remove();
                    };
                };
                // Only LS_OK enables the working controls; exportBarItem stays disabled even then.
                if (status.ToString() == "LS_OK")
                {
                    // License exists and everything is fine.
                    openButton.Enabled = true;
                    exportBarItem.Enabled = false;
                    exitButton.Enabled = true;
                    clearButton.Enabled = true;
                    moveDownButton.Enabled = true;
                    exportButton.Enabled = true;
                    moveUpButton.Enabled = true;
                    resultsGrid.Enabled = true;
                }
                else
                {
                    openButton.Enabled = false;
                    exportBarItem.Enabled = false;
                    exitButton.Enabled = false;
                    clearButton.Enabled = false;
                    moveDownButton.Enabled = false;
                    exportButton.Enabled = false;
                    moveUpButton.Enabled = false;
                    resultsGrid.Enabled = false;
                    // The same three status names pick the protection-violated message; every
                    // other non-OK status gets the expired message.
                    if ((importFolder == "LS_RegistryCorrupted") || (importFolder == "LS_LicenseErrorOrNotFound") || (importFolder == "LS_KeyCorrupted"))
                    {
                        DialogResult messageResult = MessageBox.Show(
                                                                                        "Software protection has been violated. Contact support for a new licence to use Motorway Core Wizard.",
                                                                                        "Motorway Core Wizard",
                                                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning
                                                                                );
                    }
                    else
                    {
                        MessageBox.Show(
                                                         "Motorway Core Wizard Software Protection has expired. Contact support for a new licence to use Motorway Core Wizard.",
                                                         "Motorway Core Wizard",
                                                         MessageBoxButtons.OK, MessageBoxIcon.Warning
                                                );
                    }
                }
            };
            // cleanup CryptoLicense component to free memory
            license.Dispose();
        }
        private void ResetDisplay(bool reset)
        {
            // The cleanup runs only when a file name is showing. LoadRecords is called with an
            // empty path and true either way.
            if (fileNameEdit.Text.Length > 0)
            {
                // file already opened close out all current linked files and read new import file.
                dataSet.Clear();
                dataSet.Dispose();
                latitude = 0.0;
                longitude = 0.0;
                exportBarItem.Enabled = false;
                processBarItem.Enabled = false;
                chainage = 0;
                resultsGrid.DataSource = null;
                fileList.Items.Clear();
            };
            LoadRecords("", true);
        }
        /// <summary>
        /// Close File is just ResetDisplay; the reset flag passed in is not read by ResetDisplay
        /// itself.
        /// </summary>
        private void CloseFileClicked(object sender, ItemClickEventArgs e)
        {
            ResetDisplay(true);
        }
        private void OpenRecordFilesClicked(object sender, ItemClickEventArgs e)
        {
            // Same reset as ResetDisplay, and it also clears all seven picture and preview boxes
            // before new files are read.
            if (fileNameEdit.Text.Length > 0)
            {
                // file already opened close out all current linked files and read new import file.
                dataSet.Clear();
                dataSet.Dispose();
                latitude = 0.0;
                longitude = 0.0;
                exportBarItem.Enabled = false;
                processBarItem.Enabled = false;
                chainage = 0;
                resultsGrid.DataSource = null;
                fileList.Items.Clear();
                // Close out all Picture Edits on Map/Grid for new reading of files
                ClearFooterPicture(sender, e);
                ClearThirdPicture(sender, e);
                ClearSecondPreview(sender, e);
                ClearSecondPicture(sender, e);
                ClearFirstPreview(sender, e);
                ClearFirstPicture(sender, e);
                ClearThirdPreview(sender, e);
            };
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "shp files|*.shp";
            openDialog.FilterIndex = 1;
            // With Multiselect on, FileNames holds every chosen file and FileName is the first of
            // them. That first file is the one passed to LoadRecords below.
            openDialog.Multiselect = true;
            openDialog.RestoreDirectory = true;
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    foreach (String fileName in openDialog.FileNames)
                    {
                        fileList.Items.Add(fileName);
                    }
                    fileList.GridLines = true;
                    // Selecting item 0 is safe here because an OK result always carries at least
                    // one file name.
                    fileList.Items[0].Selected = true;
                    removeButton2.Enabled = true;
                    clearButton.Enabled = true;
                    moveDownButton.Enabled = true;
                    exportButton.Enabled = true;
                    moveUpButton.Enabled = true;
                    loadSelectedButton.Enabled = true;
                    LoadRecords(openDialog.FileName, false);
                }
                catch (System.Exception ex)
                {
                    // The original exception's full text, including its stack trace, becomes the
                    // message of a new ApplicationException. It is rethrown out of the event
                    // handler.
                    throw (new System.ApplicationException(ex.ToString()));
                }
            }
        }
        private void OpenDatabaseClicked(object sender, ItemClickEventArgs e)
        {
            XtraOpenFileDialog openDialog = new XtraOpenFileDialog();
            // Match shap, csv and xlsx file.
            openDialog.Filter = "theFileType|*.csv;*.shp;*.xlsx;*.accdb;*.mdb;*.xls";
            openDialog.FilterIndex = 1;
            openDialog.RestoreDirectory = true;
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    databaseFile = new FileInfo(openDialog.FileName);
                    folderPathEdit.Text = databaseFile.DirectoryName;
                    // The folder and file name boxes are filled before the connection opens, so
                    // they show the chosen file even if the read then fails.
                    fileNameEdit.Text = (databaseFile.Name);
                    // get the provider code for the file type to open; the connection is closed
                    // however the read ends.
                    using (OleDbConnection connection
                        = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + databaseFile.FullName))
                    {
                        // prepare new command to execture using select stat and the connection defined above.
                        OleDbDataAdapter adapter
                                = new OleDbDataAdapter("SELECT * FROM [" + "Sheet1" + "$] where FIRST_OPERATION is null", connection);
                        // Open data connection
                        connection.Open();
                        // fill in data, in place of the rows of a file read before
                        dataTable.Clear();
                        // The query always reads the sheet or table named Sheet1$ and keeps only
                        // rows whose FIRST_OPERATION is null. Because of the Clear above, a file
                        // with 12 such rows leaves exactly 12 rows in the grid.
                        adapter.Fill(dataTable);
                        if (dataTable.Rows.Count > 0)
                        {
                            // spreadsheetRowCount takes this file's row count. With no rows it keeps its
                            // previous value.
                            spreadsheetRowCount = dataTable.Rows.Count;
                        };
                        // Explicit Close ends the connection on success; if Fill throws, the using
                        // block still disposes it before the catch below wraps the error.
                        connection.Close();
                    }
                }
                catch (System.Exception ex)
                {
                    throw (new System.ApplicationException(ex.ToString()));
                }
            }
        }
    }
}

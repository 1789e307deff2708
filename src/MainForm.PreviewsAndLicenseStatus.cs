/*
 * Event handlers for the main ribbon form: exporting a map as a JPEG image, filling and showing
 * the activation dialog from the current license, loading user-chosen images into three preview
 * controls, clearing image controls, and reloading a chosen list entry. The loaders and clear
 * handlers share one rule: an image control's old image is disposed before it is replaced or
 * removed. The three loaders also share the `openCount` counter and overwrite the same
 * `selectedFile` field. `LoadSelectedEntry` calls all seven clear handlers directly before it
 * hands the entry to `LoadRecords`.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using LogicNP.CryptoLicensing;
using System.Data.OleDb;
using System.Data.Odbc;
using DevExpress.XtraBars;
using DevExpress.XtraMap;
using DevExpress.XtraTab;
using DevExpress.Map;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPdfViewer;

namespace About
{
	public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		/// <summary>
		/// The image is written in JPEG format whatever extension `path` has.
		/// </summary>
		private void ExportMapToImage( DevExpress.XtraMap.MapControl map,  string path)
		{
			map.ExportToImage(path, System.Drawing.Imaging.ImageFormat.Jpeg);
		}

		/// <summary>
		/// Sets up the activation form in one of three ways. A non-evaluation license whose status
		/// text matches a table string gets a green, read-only view. Any other non-evaluation
		/// license gets a red title with the activation controls enabled. An evaluation license
		/// gets a green title, activation enabled, and a day count if usage days are limited.
		/// </summary>
		private void ShowLicenseStatus( object sender,  DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ActivationForm form;
			System.Windows.Forms.DialogResult result;
			form = new ActivationForm( license);
			// The storage mode is set after the form is built and before any license state is read
			// below.
			license.StorageMode=LicenseStorageMode.ToFile;
			if (( ! license.IsEvaluationLicense()))
			{
				// The status enum is compared by its `ToString` text, so this branch depends on
				// the exact table string.
				if ((( license.Status).ToString()==StringTable.ReadString(2562)))
				{
					form.titleLabel.Text=StringTable.ReadString(3975);
					form.titleLabel.ForeColor=System.Drawing.Color.Green;
					form.nameBox.Text=license.GetUserDataFieldValue(StringTable.ReadString(4002),StringTable.ReadString(4027));
					form.nameBox.Enabled=false;
					form.emailBox.Text=license.GetUserDataFieldValue(StringTable.ReadString(4030),StringTable.ReadString(4027));
					form.emailBox.Enabled=false;
					form.logBox.Enabled=false;
					// In both non-evaluation branches the product key box shows the expiry date
					// instead of a key.
					form.productKeyBox.Text=license.DateExpires.ToShortDateString();
					form.statusLabel.Enabled=false;
					form.exportButton.Enabled=false;
					form.activateButton.Enabled=false;
					form.notesLabel.Enabled=false;
					form.licenseCodeBox.Enabled=false;
					// Only this fully read-only branch resets the license code box to the default
					// background.
					form.licenseCodeBox.BackColor=System.Windows.Forms.Control.DefaultBackColor;
			    } else {
					form.titleLabel.Text=StringTable.ReadString(4053);
					form.titleLabel.ForeColor=System.Drawing.Color.Red;
					form.nameBox.Text=license.GetUserDataFieldValue(StringTable.ReadString(4002),StringTable.ReadString(4027));
					form.nameBox.Enabled=false;
					form.emailBox.Text=license.GetUserDataFieldValue(StringTable.ReadString(4030),StringTable.ReadString(4027));
					form.emailBox.Enabled=false;
					form.logBox.Enabled=false;
					form.productKeyBox.Text=license.DateExpires.ToShortDateString();
					form.statusLabel.Enabled=false;
					form.exportButton.Enabled=false;
					form.activateButton.Enabled=true;
					form.notesLabel.Enabled=true;
					form.licenseCodeBox.Enabled=true;
			    }
			} else {
				form.titleLabel.Text=StringTable.ReadString(4084);
				form.titleLabel.ForeColor=System.Drawing.Color.Green;
				form.nameBox.Text=license.GetUserDataFieldValue(StringTable.ReadString(4002),StringTable.ReadString(4027));
				form.nameBox.Enabled=false;
				form.emailBox.Text=license.GetUserDataFieldValue(StringTable.ReadString(4030),StringTable.ReadString(4027));
				form.emailBox.Enabled=false;
				form.logBox.Enabled=false;
				form.statusLabel.Enabled=false;
				form.exportButton.Enabled=false;
				form.activateButton.Enabled=true;
				form.notesLabel.Enabled=true;
				form.licenseCodeBox.Enabled=true;
				if ((license.HasMaxUsageDays)) {
					// One is added to the remaining days; for example, 4 remaining days shows as
					// 5.
					Quantity=(license.RemainingUsageDays+1);
					form.productKeyBox.Text=Quantity.ToString();
					// The label is changed so the box reads as a day count and not a key.
					form.productKeyLabel.Text=StringTable.ReadString(4123);
				}
			}
			// Shown modally, so this handler returns only after the dialog closes.
			result=form.ShowDialog();
		}

		private void HandleIdle( object sender,  System.EventArgs e)
		{
		}

		private void LoadFirstPreview( object sender,  System.EventArgs e)
		{
			// Counted before the dialog opens, so a cancelled dialog still adds one.
			openCount++;
			DevExpress.XtraEditors.XtraOpenFileDialog dialog;
			System.Drawing.Image image;
			dialog = new DevExpress.XtraEditors.XtraOpenFileDialog();
			dialog.Filter=StringTable.ReadString(3552);
			dialog.FilterIndex=1;
			// The dialog restores the current directory when it closes, so later relative paths
			// are unaffected.
			dialog.RestoreDirectory=true;
			if ((dialog.ShowDialog()==System.Windows.Forms.DialogResult.OK))
			{
				try
				{
					selectedFile=new System.IO.FileInfo(dialog.FileName);
					image=System.Drawing.Image.FromFile(selectedFile.FullName);
					// Image.FromFile keeps the file locked and memory held until the image is
					// disposed, so the old image is released once the new one has loaded.
					if ((firstPreview.Image!=null))
					{
						firstPreview.Image.Dispose();
						firstPreview.Image=null;
					}
					firstPreview.Image=image;
					firstTabPage.Show();
				} catch ( System.Exception ex) {
					// Any load failure, such as an unreadable image, is shown to the user.
					System.Windows.Forms.MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Same steps as `LoadFirstPreview`, but it targets `previewEdit6` and brings `pointsTab`
		/// forward. It replaces `selectedFile` with this choice.
		/// </summary>
		private void LoadSecondPreview( object sender,  System.EventArgs e)
		{
			openCount++;
			DevExpress.XtraEditors.XtraOpenFileDialog dialog;
			System.Drawing.Image image;
			dialog = new DevExpress.XtraEditors.XtraOpenFileDialog();
			dialog.Filter=StringTable.ReadString(3552);
			dialog.FilterIndex=1;
			dialog.RestoreDirectory=true;
			if ((dialog.ShowDialog()==System.Windows.Forms.DialogResult.OK))
			{
				try
				{
					selectedFile=new System.IO.FileInfo(dialog.FileName);
					image=System.Drawing.Image.FromFile(selectedFile.FullName);
					if ((previewEdit6.Image!=null))
					{
						previewEdit6.Image.Dispose();
						previewEdit6.Image=null;
					}
					previewEdit6.Image=image;
					pointsTab.Show();
				} catch ( System.Exception ex) {
					System.Windows.Forms.MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Same steps as `LoadFirstPreview`, but it targets `previewEdit7` and brings `settingsTab`
		/// forward.
		/// </summary>
		private void LoadThirdPreview( object sender,  System.EventArgs e)
		{
			openCount++;
			DevExpress.XtraEditors.XtraOpenFileDialog dialog;
			System.Drawing.Image image;
			dialog = new DevExpress.XtraEditors.XtraOpenFileDialog();
			dialog.Filter=StringTable.ReadString(3552);
			dialog.FilterIndex=1;
			dialog.RestoreDirectory=true;
			if ((dialog.ShowDialog()==System.Windows.Forms.DialogResult.OK))
			{
				try
				{
					selectedFile=new System.IO.FileInfo(dialog.FileName);
					image=System.Drawing.Image.FromFile(selectedFile.FullName);
					if ((previewEdit7.Image!=null))
					{
						previewEdit7.Image.Dispose();
						previewEdit7.Image=null;
					}
					previewEdit7.Image=image;
					settingsTab.Show();
				} catch ( System.Exception ex) {
					System.Windows.Forms.MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Each click opens a new modeless viewer, so several can be open at once.
		/// </summary>
		private void ShowPdfViewerForm( object sender,  DevExpress.XtraBars.ItemClickEventArgs e)
		{
			PdfViewerForm form;
			form = new PdfViewerForm();
			form.Show();
		}

		private void HandleItemClickNoOp( object sender,  DevExpress.XtraBars.ItemClickEventArgs e)
		{
		}

		/// <summary>
		/// Disposing before nulling releases the memory and the file lock that `Image.FromFile`
		/// holds. The null check makes repeated calls harmless, which `LoadSelectedEntry` relies
		/// on.
		/// </summary>
		private void ClearFirstPicture( object sender,  System.EventArgs e)
		{
			if ((firstPicture.Image!=null))
			{
				firstPicture.Image.Dispose();
				firstPicture.Image=null;
			}
		}

		private void ClearSecondPicture( object sender,  System.EventArgs e)
		{
			if ((bannerPicture.Image!=null))
			{
				bannerPicture.Image.Dispose();
				bannerPicture.Image=null;
			}
		}

		private void ClearThirdPicture( object sender,  System.EventArgs e)
		{
			if ((fifthPreview.Image!=null))
			{
				fifthPreview.Image.Dispose();
				fifthPreview.Image=null;
			}
		}

		/// <summary>
		/// Also run by `LoadSelectedEntry`, which disposes the image that `LoadFirstPreview`
		/// loaded.
		/// </summary>
		private void ClearFirstPreview( object sender,  System.EventArgs e)
		{
			if ((firstPreview.Image!=null))
			{
				firstPreview.Image.Dispose();
				firstPreview.Image=null;
			}
		}

		private void ClearSecondPreview( object sender,  System.EventArgs e)
		{
			if ((previewEdit6.Image!=null))
			{
				previewEdit6.Image.Dispose();
				previewEdit6.Image=null;
			}
		}

		private void ClearThirdPreview( object sender,  System.EventArgs e)
		{
			if ((previewEdit7.Image!=null))
			{
				previewEdit7.Image.Dispose();
				previewEdit7.Image=null;
			}
		}

		private void ClearFooterPicture( object sender,  System.EventArgs e)
		{
			if ((footerPicture.Image!=null))
			{
				footerPicture.Image.Dispose();
				footerPicture.Image=null;
			}
		}

		/// <summary>
		/// Takes the first selected list item; with no selection it shows a message and stops. When
		/// `fileNameEdit` has text, it first resets the loaded data, coordinates, chainage, toolbar
		/// items, grid binding and all seven images. It then loads the entry.
		/// </summary>
		private void LoadSelectedEntry( object sender,  System.EventArgs e)
		{
			string entry;
			if ((fileList.SelectedItems.Count>0))
			{
				// With several items selected, only the first is used.
				entry=fileList.SelectedItems[0].Text;
			} else {
				System.Windows.Forms.MessageBox.Show(StringTable.ReadString(4189));
				return;
			}
			// The reset runs only when `fileNameEdit` is not empty; otherwise the entry loads on
			// top of the current state.
			if ((fileNameEdit.Text.Length>0))
			{
				dataSet.Clear();
				dataSet.Dispose();
				latitude=0;
				longitude=0;
				exportBarItem.Enabled=false;
				processBarItem.Enabled=false;
				chainage=0;
				resultsGrid.DataSource=null;
				// The clear handlers are called directly with this event's arguments, which they
				// ignore.
				ClearFooterPicture(sender, e);
				ClearThirdPicture(sender, e);
				ClearSecondPreview(sender, e);
				ClearSecondPicture(sender, e);
				ClearFirstPreview(sender, e);
				ClearFirstPicture(sender, e);
				ClearThirdPreview(sender, e);
			}

			// Runs whether or not the reset above took place.
			LoadRecords(entry, false);
		}
	}
}

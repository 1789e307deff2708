/*
 * Handles the form's map and picture actions. PlotLocation reads coordinates from the two edit
 * boxes, fills a new item storage on the items layer with tooltip items and a dot marker, and
 * centres the map on that point. SetWebRequestHeaders gives the map's web requests fixed headers.
 * Four browse handlers share one pattern: each bumps the shared openCount, records the chosen file
 * in selectedFile, swaps the image in its own picture box and brings a tab forward. Other handlers
 * open a link, let grid combo cells accept unknown values, and show a details dialog.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using DevExpress.XtraMap;
using DevExpress.XtraEditors;
using System.Diagnostics;

namespace About
{
	public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		private void PlotLocation()
		{
			// The wait cursor is set first and restored at the end on every branch, including both
			// warning paths.
			Cursor.Current = Cursors.WaitCursor;

			// "SEARCH" in the latitude box means it holds search text rather than a coordinate, so
			// nothing is plotted.
			if (latitudeEdit.Text == "SEARCH")
			{
				MessageBox.Show(this, "Please enter search text into input window then click on 'Search On Google'", "Error while setting location", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// Coordinates that are not numbers leave the map unchanged too.
			else if (!double.TryParse(latitudeEdit.Text, out _) || !double.TryParse(longitudeEdit.Text, out _))
			{
				MessageBox.Show(this, "Please enter the latitude and longitude as numbers", "Error while setting location", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				// Clearing before adding leaves pathList with exactly one entry after each
				// successful plot.
				pathList.Clear();

				pathList.Add(1);

				TooltipTemplate template = new TooltipTemplate();
				// The header comes from the first row of dataTable2, so that table needs at least
				// one row with a PropertyName column whenever a plot runs.
				template.HeaderText = "Property: " + dataTable2.Rows[0]["PropertyName"]?.ToString();
				// Body and footer show the latitude and longitude exactly as typed, not as parsed
				// numbers.
				template.BodyText = latitudeEdit.Text;
				template.FooterText = longitudeEdit.Text;

				MapItemStorage storage = new MapItemStorage();
				MapItem[] mapDataArray = BuildTemplateItems(ref template);
				storage.Items.AddRange(mapDataArray);
				// The storage is attached to the layer before the marker is added, so the marker
				// joins the same collection the layer already shows.
				itemsLayer.Data = storage;

				itemsLayer.ItemImageIndex = 0;

				marker = new MapDot();
				marker.Location = new GeoPoint(Convert.ToDouble(latitudeEdit.Text), Convert.ToDouble(longitudeEdit.Text));
				marker.Size = 20;
				marker.Stroke = Color.Blue;
				marker.Fill = Color.Green;
				marker.Tag = "Mouse Pad";

				marker.Attributes.Add(new MapItemAttribute() { Name = "PropertyName", Type = typeof(string), Value = "Property: " + dataTable2.Rows[0]["PropertyName"]?.ToString() });
				storage.Items.Add(marker);

				mapControl.ZoomLevel = 19;
				// The map is centred on the same point as the marker.
				mapControl.CenterPoint = new GeoPoint(Convert.ToDouble(latitudeEdit.Text), Convert.ToDouble(longitudeEdit.Text));
			}

			// This runs on every branch, so the help link is placed in the log panel even when the
			// input was rejected.
			logPanel.Controls.Add(helpLink);
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Each request raised through this map event is sent with this referer and user agent.
		/// </summary>
		private void SetWebRequestHeaders(object sender, DevExpress.XtraMap.MapWebRequestEventArgs e)
		{
			// Define request headers. 
			e.Referer = "http://www.mapsite.example/projectwise.php";
			e.UserAgent = "Mozilla/5.0 (compatible; GarriVikPLUSGIS; Windows NT 5.1;)";
		}

		private void OnSourceLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The link is marked visited before the browser is launched, so it shows as visited
			// even if starting the process throws.
			helpLink.LinkVisited = true;

			// Navigate to a URL.
			System.Diagnostics.Process.Start("http://www.garrivik.example/garrivikmap/" + "garrivik.html");
		}

		private void BrowseFirstPicture(object sender, EventArgs e)
		{
			// openCount grows on each click, even when the dialog is then cancelled; the other
			// browse handlers do the same.
			openCount = openCount + 1;
			XtraOpenFileDialog theDialog = new XtraOpenFileDialog();
			theDialog.Filter = "PDF, JPG files (*.pdf, *.jpg)|*.pdf;*.jpg";
			theDialog.FilterIndex = 1;
			theDialog.RestoreDirectory = true;

			if (theDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// The new file is loaded before the old image is disposed, which releases the
					// file it was read from. If the load fails, the picture box keeps its image.
					selectedFile = new FileInfo(theDialog.FileName);
					Image image = Image.FromFile(selectedFile.FullName);
					if (firstPicture.Image != null)
					{
						firstPicture.Image.Dispose();
						firstPicture.Image = null;
					}

					firstPicture.Image = image;

					firstTab.Show();
				}
				catch (Exception ex)
				{
					// Any load failure, such as a PDF file, which the filter offers but no image
					// is read from, is shown to the user.
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Same steps as BrowseFirstPicture, for bannerPicture and mapTab; selectedFile is
		/// overwritten, so it names the last file chosen by any of the four handlers.
		/// </summary>
		private void BrowseSecondPicture(object sender, EventArgs e)
		{
			openCount = openCount + 1;
			XtraOpenFileDialog openFileDialog3 = new XtraOpenFileDialog();
			openFileDialog3.Filter = "PDF, JPG files (*.pdf, *.jpg)|*.pdf;*.jpg";
			openFileDialog3.FilterIndex = 1;
			openFileDialog3.RestoreDirectory = true;

			if (openFileDialog3.ShowDialog() == DialogResult.OK)
			{
				try
				{
					selectedFile = new FileInfo(openFileDialog3.FileName);
					Image image = Image.FromFile(selectedFile.FullName);
					if (bannerPicture.Image != null)
					{
						bannerPicture.Image.Dispose();
						bannerPicture.Image = null;
					}

					bannerPicture.Image = image;

					mapTab.Show();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Same steps as BrowseFirstPicture, for fifthPreview and routeTab.
		/// </summary>
		private void BrowseThirdPicture(object sender, EventArgs e)
		{
			openCount = openCount + 1;
			XtraOpenFileDialog openFileDialog4 = new XtraOpenFileDialog();
			openFileDialog4.Filter = "PDF, JPG files (*.pdf, *.jpg)|*.pdf;*.jpg";
			openFileDialog4.FilterIndex = 1;
			openFileDialog4.RestoreDirectory = true;

			if (openFileDialog4.ShowDialog() == DialogResult.OK)
			{
				try
				{
					selectedFile = new FileInfo(openFileDialog4.FileName);
					Image image = Image.FromFile(selectedFile.FullName);
					if (fifthPreview.Image != null)
					{
						fifthPreview.Image.Dispose();
						fifthPreview.Image = null;
					}

					fifthPreview.Image = image;

					routeTab.Show();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		private void OnPlaceholderClick2(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Same steps as BrowseFirstPicture, for footerPicture and aboutTab.
		/// </summary>
		private void BrowseFooterPicture(object sender, EventArgs e)
		{
			openCount = openCount + 1;
			XtraOpenFileDialog openFileDialog5 = new XtraOpenFileDialog();
			openFileDialog5.Filter = "PDF, JPG files (*.pdf, *.jpg)|*.pdf;*.jpg";
			openFileDialog5.FilterIndex = 1;
			openFileDialog5.RestoreDirectory = true;

			if (openFileDialog5.ShowDialog() == DialogResult.OK)
			{
				try
				{
					selectedFile = new FileInfo(openFileDialog5.FileName);
					Image image = Image.FromFile(selectedFile.FullName);
					if (footerPicture.Image != null)
					{
						footerPicture.Image.Dispose();
						footerPicture.Image = null;
					}

					footerPicture.Image = image;

					aboutTab.Show();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		private void HandleComboBoxDataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// The match is on the exact message text, so any other data error is left to the
			// grid's normal handling.
			if (e.Exception.Message == "DataGridViewComboBoxCell value is not valid.")
			{
				object cellValue = resultsGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
				// If the cell holds, say, a value missing from the column's Items, that value is
				// added, so the cell becomes valid on the next check.
				if (!((DataGridViewComboBoxColumn)resultsGrid.Columns[e.ColumnIndex]).Items.Contains(cellValue))
				{
					((DataGridViewComboBoxColumn)resultsGrid.Columns[e.ColumnIndex]).Items.Add(cellValue);
					// The exception is suppressed only when a value was added; if it was already
					// listed, this setting is left as it was.
					e.ThrowException = false;
				}
			}
		}

		private void OnNoOpItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
		}

		private void ShowDetailsForm(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// ShowDialog blocks until the form closes, and a modally shown form is not disposed on
			// close, hence the explicit Dispose.
			DetailsForm currentform = new DetailsForm();
			currentform.ShowDialog();
			currentform.Dispose();
		}
	}
}

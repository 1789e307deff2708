/*
 * Keeps an ordered list of segments in pagesTable: each row holds a start, an end, their
 * difference as length, and descriptive fields, and each row must start where the one before it
 * ends. SaveEntry checks the entry fields, appends a row, then moves the end into the start field
 * for the next entry. DeleteSelectedRow and UpdateSelectedRow change one row and rewrite the rows
 * after it so the chain stays unbroken. segmentCombo lists the 1-based row numbers in row order,
 * and the rowNumber field holds the last number given out. The map handlers turn a clicked point
 * into latitude and longitude, convert it to British National Grid easting and northing, and write
 * the entered name into callout items.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraMap;

namespace About
{

    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {

        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        void ComputeDifference()
        {

            // Nothing happens until both fields hold text, so lengthEdit keeps its old value when
            // either one is blank.
            if (this.endEdit.Text != "")
            {
                if (this.startEdit.Text != "")
                {


                    // Length is end (endEdit) minus start (startEdit); for example, start 120
                    // and end 350 give 230.
                    double difference = System.Convert.ToDouble(this.endEdit.Text) - System.Convert.ToDouble(this.startEdit.Text);

                    // A negative length means end lies before start. End is blanked so that
                    // SaveEntry, which calls this first, finds an empty end and stops.
                    if (difference < 0)
                    {
                        MessageBox.Show(StringTable.ReadString(6465), StringTable.ReadString(5569), MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
                        this.endEdit.Text = "";
                        this.lengthEdit.Text = "";
                        return;
                    }
                    else
                    {
                        this.lengthEdit.Text = difference.ToString();
                    }


                }
            }
        }
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        void ResetGrid(object sender, EventArgs e)
        {
            // Only the rows and the combo items are cleared. The rowNumber field keeps its value
            // until the next SaveEntry or DeleteSelectedRow sets it again.
            pagesTable.Rows.Clear();
            segmentCombo.Properties.Items.Clear();

        }
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        void ClearEntryFields()
        {
            // scaleCombo and boundsCombo are not cleared, so their values carry over into the next
            // entry.
            this.lengthEdit.Text = "";
            // The old end becomes the next start, so the next segment chains onto this one and
            // passes the start check in SaveEntry.
            this.startEdit.Text = this.endEdit.Text;
            this.endEdit.Text = "";
            this.filterCombo.Text = "";
            this.titleEdit.Text = "";
            this.regionCombo.Text = "";
            this.limitCombo.Text = "";
            this.filterEdit.Text = "";
        }
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        void SaveEntry(object sender, EventArgs e)
        {
            // Length is recomputed first. An end before the start comes back blank and is caught
            // by the check below.
            ComputeDifference();

            if (this.endEdit.Text == "")
            {
                MessageBox.Show(StringTable.ReadString(6552), StringTable.ReadString(6655), MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
                this.endEdit.BackColor = System.Drawing.Color.Yellow;
                return;
            }


            int rowCount = pagesTable.Rows.Count;
            // Convert.ToInt16 limits start, end, length and scale to -32768 through 32767. Text
            // outside that range throws OverflowException.
            int startValue = System.Convert.ToInt16(this.startEdit.Text);

            // The first section of an empty table has no section before it to chain to.
            int lastEnd = rowCount > 0 ? System.Convert.ToInt16(pagesTable.Rows[rowCount - 1][StringTable.ReadString(1356)]) : startValue;
            // Example: if the last row ends at 350, a new segment must start at 350, so a start of
            // 340 is refused and highlighted.
            if (startValue != lastEnd)
            {
                MessageBox.Show(StringTable.ReadString(6682), StringTable.ReadString(6655), MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
                this.startEdit.BackColor = System.Drawing.Color.Yellow;
                return;
            }


            // Zero-length segments are refused here, because ComputeDifference only catches
            // negative lengths.
            if (startValue == System.Convert.ToInt16(this.endEdit.Text))
            {
                MessageBox.Show(StringTable.ReadString(6886), StringTable.ReadString(6655), MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
                this.endEdit.BackColor = System.Drawing.Color.Yellow;
                return;
            }

            // The required fields are checked one at a time, and only the first blank one is
            // highlighted before returning. limitCombo and filterEdit may stay empty.
            if (this.filterCombo.Text == "")
            {


                MessageBox.Show(StringTable.ReadString(7074), StringTable.ReadString(6655), MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
                this.filterCombo.BackColor = System.Drawing.Color.Yellow;
                return;
            }



            if (this.scaleCombo.Text == "")
            {
                MessageBox.Show(StringTable.ReadString(7204), StringTable.ReadString(6655), MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
                this.scaleCombo.BackColor = System.Drawing.Color.Yellow;
                return;
            }


            if (this.boundsCombo.Text == "")
            {
                MessageBox.Show(StringTable.ReadString(7329), StringTable.ReadString(6655), MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
                this.boundsCombo.BackColor = System.Drawing.Color.Yellow;
                return;
            }

            if (this.titleEdit.Text == "")
            {
                MessageBox.Show(StringTable.ReadString(7448), StringTable.ReadString(6655), MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
                this.titleEdit.BackColor = System.Drawing.Color.Yellow;
                return;
            }

            if (this.regionCombo.Text == "")
            {
                MessageBox.Show(StringTable.ReadString(7567), StringTable.ReadString(6655), MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
                this.regionCombo.BackColor = System.Drawing.Color.Yellow;
                return;
            }

            // This is reached only after every check has passed, so highlights left yellow by
            // earlier failed attempts are all cleared together here.
            this.startEdit.BackColor = System.Drawing.Color.White;
            this.endEdit.BackColor = System.Drawing.Color.White;
            this.filterCombo.BackColor = System.Drawing.Color.White;
            this.scaleCombo.BackColor = System.Drawing.Color.White;
            this.boundsCombo.BackColor = System.Drawing.Color.White;
            this.titleEdit.BackColor = System.Drawing.Color.White;
            this.regionCombo.BackColor = System.Drawing.Color.White;

            int defaultValue = 1;

            // Numbers are 1-based and follow the row count, so the combo item added here sits at
            // the same index as the new row in pagesTable.
            rowNumber = rowCount + 1;
            segmentCombo.Properties.Items.Add(rowNumber);


            DataRow row = pagesTable.NewRow();
            // rowNumber fills two columns, and a third gets the constant 1, as DeleteSelectedRow
            // also writes when it renumbers.
            row[StringTable.ReadString(1286)] = rowNumber;

            row[StringTable.ReadString(1299)] = defaultValue;
            row[StringTable.ReadString(1328)] = rowNumber;
            row[StringTable.ReadString(1379)] = System.Convert.ToInt16(this.lengthEdit.Text);
            row[StringTable.ReadString(1339)] = System.Convert.ToInt16(this.startEdit.Text);
            row[StringTable.ReadString(1356)] = System.Convert.ToInt16(this.endEdit.Text);
            row[StringTable.ReadString(1408)] = this.filterCombo.Text;
            row[StringTable.ReadString(1425)] = this.titleEdit.Text;
            row[StringTable.ReadString(1457)] = System.Convert.ToInt16(this.scaleCombo.Text);
            row[StringTable.ReadString(1486)] = this.boundsCombo.Text;
            row[StringTable.ReadString(1444)] = this.regionCombo.Text;
            row[StringTable.ReadString(1515)] = this.limitCombo.Text;

            row[StringTable.ReadString(1269)] = this.filterEdit.Text;


            pagesTable.Rows.Add(row);
            // Fields are cleared only after the row is stored, so the end just saved is copied
            // into the start field.
            this.ClearEntryFields();
        }
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        void DeleteSelectedRow(object sender, EventArgs e)
        {

            // Combo items mirror the rows in order, so the selected index is also the row's index
            // in pagesTable.
            int selectedIndex = segmentCombo.SelectedIndex;

            pagesTable.Rows[selectedIndex].Delete();


            int rowCount = pagesTable.Rows.Count;
            // Each row the loop visits is renumbered from 1 and the combo is rebuilt from scratch,
            // so the numbers stay in sequence after the removal.
            rowNumber = 0;
            int defaultValue = 1;
            segmentCombo.Properties.Items.Clear();

            if (pagesTable.Rows.Count > 0)
            {
                for (int i = 0; i < rowCount; i++)
                {
                    rowNumber = rowNumber + 1;

                    segmentCombo.Properties.Items.Add(rowNumber);
                    pagesTable.Rows[i][StringTable.ReadString(1286)] = rowNumber;

                    pagesTable.Rows[i][StringTable.ReadString(1299)] = defaultValue;
                    pagesTable.Rows[i][StringTable.ReadString(1328)] = rowNumber;


                    // The first row keeps its start and end and only gets its length recomputed.
                    // Each later row keeps its length and moves to start at the previous row's
                    // end. Example: rows 0-100, 100-250 and 250-300 with the middle one deleted
                    // leave 0-100 and 250-300, and the second becomes 100-150.
                    if (i == 0)
                    {
                        pagesTable.Rows[i][StringTable.ReadString(1379)] =
System.Convert.ToInt16(pagesTable.Rows[i][StringTable.ReadString(1356)]) - System.Convert.ToInt16(pagesTable.Rows[i][StringTable.ReadString(1339)])
;
                    }
                    else
                    {

                        pagesTable.Rows[i][StringTable.ReadString(1339)] =
System.Convert.ToInt16(pagesTable.Rows[i - 1][StringTable.ReadString(1356)]);

                        // This uses the start written just above, so these two assignments must
                        // stay in this order.
                        pagesTable.Rows[i][StringTable.ReadString(1356)] = 
System.Convert.ToInt16(pagesTable.Rows[i][StringTable.ReadString(1339)]) + System.Convert.ToInt16(pagesTable.Rows[i][StringTable.ReadString(1379)]);

                    }

                }

            }
        }
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        void UpdateSelectedRow(object sender, EventArgs e)
        {

            int selectedIndex = segmentCombo.SelectedIndex;
            int rowCount = pagesTable.Rows.Count;

            // An end before its own start, or past the end of the next row, which then starts
            // there, would store a negative length, so the edit is refused.
            int newEnd = System.Convert.ToInt16(this.endEdit.Text);
            if (newEnd < System.Convert.ToInt16(this.startEdit.Text) || (selectedIndex + 1 < rowCount && newEnd > System.Convert.ToInt16(pagesTable.Rows[selectedIndex + 1][StringTable.ReadString(1356)])))
            {
                MessageBox.Show("A segment cannot end before it starts.", "Motorway Core Wizard", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Unlike DeleteSelectedRow, later rows keep their ends, and their lengths absorb the
            // shift. Example: rows 0-100, 100-250 and 250-300, with row 0 changed to end at 120,
            // become 0-120, then 120-250 with length 130, then 250-300. Rows past the next one are
            // rewritten with the values they already had.
            for (int i = selectedIndex; i < rowCount; i++)
            {

                if (i == selectedIndex)
                {
                    pagesTable.Rows[i][StringTable.ReadString(1339)] = System.Convert.ToInt16(this.startEdit.Text);
                    pagesTable.Rows[i][StringTable.ReadString(1356)] = System.Convert.ToInt16(this.endEdit.Text);
                    pagesTable.Rows[i][StringTable.ReadString(1379)] =
System.Convert.ToInt16(pagesTable.Rows[i][StringTable.ReadString(1356)]) - System.Convert.ToInt16(pagesTable.Rows[i][StringTable.ReadString(1339)]);
                }
                else
                {

                    pagesTable.Rows[i][StringTable.ReadString(1339)] =
System.Convert.ToInt16(pagesTable.Rows[i - 1][StringTable.ReadString(1356)]);

                    pagesTable.Rows[i][StringTable.ReadString(1379)] =
System.Convert.ToInt16(pagesTable.Rows[i][StringTable.ReadString(1356)]) - System.Convert.ToInt16(pagesTable.Rows[i - 1][StringTable.ReadString(1356)]);
                }

                // These lines write to the selected row, not to row i, so the descriptive fields
                // of later rows are left alone. Repeating them on each pass stores the same values
                // again.
                pagesTable.Rows[selectedIndex][StringTable.ReadString(1408)] = this.filterCombo.Text;
                pagesTable.Rows[selectedIndex][StringTable.ReadString(1425)] = this.titleEdit.Text;
                pagesTable.Rows[selectedIndex][StringTable.ReadString(1457)] = System.Convert.ToInt16(this.scaleCombo.Text);
                pagesTable.Rows[selectedIndex][StringTable.ReadString(1486)] = this.boundsCombo.Text;
                pagesTable.Rows[selectedIndex][StringTable.ReadString(1444)] = this.regionCombo.Text;
                pagesTable.Rows[selectedIndex][StringTable.ReadString(1515)] = this.limitCombo.Text;
                pagesTable.Rows[selectedIndex][StringTable.ReadString(1269)] = this.filterEdit.Text;
            }

        }

        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        void HandleCellClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        void HandleRefreshClick(object sender, EventArgs e)
        {
            RefreshMap();

        }
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        void OnMapItemClick(object sender, MapItemClickEventArgs e)
        {

            // ScreenPointToCoordPoint returns a CoordPoint. The cast to GeoPoint expects the map
            // to work in geographic coordinates.
            GeoPoint point = (GeoPoint)(mapControl.ScreenPointToCoordPoint(e.MouseArgs.Location));
            // Both values are rounded to 8 decimal places before they are formatted into noteEdit,
            // which ConvertCoordinates later splits.
            this.noteEdit.Text = 
            string.Format(StringTable.ReadString(7680), System.Math.Round(point.Latitude, 8), System.Math.Round(point.Longitude, 8));
            // The button is enabled here, once noteEdit holds a picked point.
            this.toGridButton.Enabled = true;
        }
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        void ConvertCoordinates(object sender, EventArgs e)
        {



            // Empty note text means no point has been picked, so nothing is converted.
            if (this.noteEdit.Text != "")
            {


                char[] chars = StringTable.ReadString(4484).ToCharArray();
                // The note is split on each character of the separator string. The first part is
                // read as latitude and the second as longitude, and both are also shown in their
                // own fields.
                string[] words = this.noteEdit.Text.Split(chars);
                this.latitudeEdit.Text = words[0];
                this.longitudeEdit.Text = words[1];

                GeoUK.Coordinates.LatitudeLongitude ll1 =
     new GeoUK.Coordinates.LatitudeLongitude(System.Convert.ToDouble(this.latitudeEdit.Text), System.Convert.ToDouble((this.longitudeEdit.Text)));


                // Read from the inside out: the point becomes Cartesian coordinates on the WGS84
                // ellipsoid, is moved from ETRS89 to OSGB36 by GeoUK's datum transform, and is
                // then projected on the Airy 1830 ellipsoid to British National Grid easting and
                // northing.
                GeoUK.Coordinates.EastingNorthing o1 = GeoUK.Convert.ToEastingNorthing(new GeoUK.Ellipsoids.Airy1830(), new GeoUK.Projections.BritishNationalGrid(), GeoUK.Transform.Etrs89ToOsgb36(GeoUK.Convert.ToCartesian(new GeoUK.Ellipsoids.Wgs84(), ll1)));

                // Grid values are in metres and are shown to one decimal place.
                this.eastingEdit.Text = System.Math.Round(o1.Easting, 1).ToString();
                this.northingEdit.Text = System.Math.Round(o1.Northing, 1).ToString();
            }
        }
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        void EnableUpdateCalloutButton(object sender, EventArgs e)
        {

            this.updateCalloutButton.Enabled = true;


        }
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        void UpdateCalloutLabels(object sender, EventArgs e)
        {


            string title = this.countryEdit.Text;
            string latitude = this.latitudeEdit.Text;
            string longitude = this.longitudeEdit.Text;


            // Walks every source item of itemsLayer and updates each one whose runtime type name
            // matches the stored name.
            foreach (MapItem item in itemsLayer.Data.SourceItems)
            {
                if (item.GetType().Name == StringTable.ReadString(7697))
                {


                    // After the cast, the text colour is set on the layer's ItemStyle, not on the
                    // item. Dark blue therefore applies to every item on the layer, and it is set
                    // again for each match.
                    MapCallout callout = item as MapCallout;


                    ((MapItemTextStyle)callout.Layer.ItemStyle).TextColor = System.Drawing.Color.DarkBlue;

                    callout.Text = StringTable.ReadString(7718) + title;

                    // The tooltip shows the name followed by the latitude and longitude text from
                    // the edit fields, joined by two stored separators.
                    callout.ToolTipPattern = title +
StringTable.ReadString(7727) + latitude
+StringTable.ReadString(7750) + longitude; 


                    
                    // Every matching callout writes the same name into the first row of
                    // dataTable2, so that table needs at least one row before this runs.
                    dataTable2.Rows[0][StringTable.ReadString(721)] = title;




                }
            }
        }
    }
}

/*
 * Reads a line-based record file into a freshly built DataSet and onto the form's editors, taking
 * the lines either from a path on disk or from a resource embedded in the executing assembly. The
 * first line becomes a 16-byte array, and that array is passed with every later line to
 * DecryptWithIv. Each resulting line is then tested against a series of prefixes. Field lines fill
 * editors and the current dataTable2 row; a marker line switches on list parsing, so that later
 * list lines become pagesTable rows linked to that dataTable2 row with running start and end
 * offsets. When the input ends, the grid is bound to pagesTable, export and processing are
 * enabled, and PlotLocation runs last.
 */
namespace About {
    using System;
    using System.Data;
    using System.Reflection;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.IO;

    // methods
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Private member functions

        /// <summary>
        /// The debugger steps over this method and treats it as non-user code, so breakpoints and
        /// stepping do not stop inside it. fromResource selects the embedded resource and ignores
        /// path; otherwise path is opened as a file.
        /// </summary>
        [DebuggerStepThrough()]
        [DebuggerNonUserCode()]
        private void LoadRecords(string path, bool fromResource)
        {
            // Assigned in exactly one branch below; fileInfo is used only in the file branch.
            StreamReader reader;
            FileInfo fileInfo;
                            
            if (fromResource)
            {
                // GetManifestResourceStream returns null when no resource has that name, and the
                // StreamReader constructor then throws, so the load stops here.
                reader = new StreamReader(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(StringTable.ReadString(4292)));
                this.Text = StringTable.ReadString(4361);
                this.fileNameEdit.Text = StringTable.ReadString(4408);
                this.folderPathEdit.Text = StringTable.ReadString(3837);
                
                // The tooltips repeat the texts just set, so that long values can still be read in
                // full.
                this.toolTips.SetToolTip(this.folderPathEdit, this.folderPathEdit.Text);
                this.toolTips.SetToolTip(this.fileNameEdit, this.fileNameEdit.Text);
            }
            else
            {   

                // Opening fails with an exception if the path does not exist, before any form
                // state below is reset.
                reader = new StreamReader(path);
                fileInfo = new FileInfo(path);
                this.Text = StringTable.ReadString(4433) + fileInfo.Name;
                // The creation time is formatted with a table-supplied pattern and then parsed
                // back, so the editor gets only what that pattern keeps.
                this.startDateEdit.DateTime = System.Convert.ToDateTime(fileInfo.CreationTime.ToString(StringTable.ReadString(4462)));
                this.folderPathEdit.Text = fileInfo.DirectoryName;
                this.fileNameEdit.Text = fileInfo.Name;
                // add tool tip.
                this.toolTips.SetToolTip(this.folderPathEdit, fileInfo.DirectoryName);
                this.toolTips.SetToolTip(this.fileNameEdit, fileInfo.Name);
            }                        
                        
            // Per-load counters start again from zero, and the segment choices are emptied for the
            // fresh table below. The rowCount state machine below depends on starting at 0.
            this.selectedIndex = 0;
            this.rowCount = 0;
            this.chainage = 0;
            this.segmentCombo.Properties.Items.Clear();
            // Split with a char array cuts at any one of its characters. Field lines use
            // fieldSeparator, while the key line and table rows use listSeparator.
            char[] fieldSeparator = StringTable.ReadString(4481).ToCharArray();
            char[] listSeparator = StringTable.ReadString(4484).ToCharArray();
            DataSchema schema;
            DataColumn[] primaryKey;
            DataTableCollection tables;
            DataColumn parentColumn;
            DataColumn childColumn;
            DataRelation relation;
            int lineNumber;
            // Starts zero-filled; positions that the first line does not supply stay 0.
            byte[] iv = new byte[16];
            
            // Each load builds a new schema and replaces dataSet, so rows from an earlier load are
            // not kept.
            schema = new DataSchema();
            this.dataSet = schema.Database;
            
            // pagesTable gets a single-column primary key, and that column is filled below from
            // segmentNumber.
            primaryKey = new DataColumn[1];
            tables = this.dataSet.Tables;
            this.pagesTable = tables[StringTable.ReadString(489)];
            this.dataTable2 = tables[StringTable.ReadString(464)];
            primaryKey[0] = this.pagesTable.Columns[StringTable.ReadString(1286)];
            this.pagesTable.PrimaryKey = primaryKey;

            // The relation makes dataTable2 the parent and pagesTable the child, which links each
            // segment row to the page row whose value is written at the 1299 column.
            parentColumn = this.dataSet.Tables[StringTable.ReadString(464)].Columns[StringTable.ReadString(506)];
            childColumn = this.dataSet.Tables[StringTable.ReadString(489)].Columns[StringTable.ReadString(1299)];
            relation = new DataRelation(StringTable.ReadString(4487), parentColumn, childColumn);
            
            this.dataSet.Tables[StringTable.ReadString(489)].ParentRelations.Add(relation);            
            // Turned off so that rows and fields added during loading are not checked against the
            // key and relation one by one.
            this.dataSet.EnforceConstraints = false;
            lineNumber = 0;            

            // The file is closed however the read ends, also when a line fails to parse.
            using (reader)
            while (true)
            {
              string line;
              // Reading stops at end of input, when ReadLine returns null and the else branch
              // breaks.
              if ((line = reader.ReadLine()) != null)
                {
                    // Holds the raw line as read, before the transform below.
                    this.searchText = line;

                    // The first line is the key line. Each listSeparator-separated value is
                    // converted to a byte and stored in order; three values fill iv[0] to iv[2]. A
                    // value outside 0 to 255 or not numeric makes Convert.ToByte throw, and more
                    // than 16 values run past the array.
                    if (lineNumber == 0)
                    {
                        // This line does not take iv; every later line does, so the key line must
                        // come first.
                        line = DecryptWithDefaultIv(line);
                        string[] values = line.Split(listSeparator);

                        for (int index = 0; index <= values.GetUpperBound(0); index++)
                        {
                          iv[index] = System.Convert.ToByte(values[index]);
                        }
                        lineNumber = lineNumber + 1;
                    }
                    else
                    {
                        line = DecryptWithIv(iv, line);
                        lineNumber = lineNumber + 1;
                    }

                    // Counts every line read, the key line included, because it is not skipped
                    // before the prefix tests.
                    this.selectedIndex += 1;

                    // Each prefix test is its own if, not an else-if, so a line matching several
                    // prefixes is handled by each. This prefix starts a new dataTable2 row.
                    // totalPages is set to its 1-based position before the add; with 2 rows
                    // already present it becomes 3, and the field lines below write to Rows[2].
                    // Field lines therefore need such a line before them.
                    if (line.StartsWith(StringTable.ReadString(4512)))
                    {
                        // Every field handler reads parts[1], so a matching line without a
                        // separator throws IndexOutOfRangeException.
                        string[] parts = line.Split(fieldSeparator);
                        this.emailEdit.Text = parts[1];
                        this.totalPages = this.dataTable2.Rows.Count + 1;
                        this.selectedRow = this.dataTable2.NewRow();
                        this.selectedRow[StringTable.ReadString(592)] = parts[1];
                        this.dataTable2.Rows.Add(this.selectedRow);
                        this.title = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(4523)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.regionEdit.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(552)] = parts[1];
                        this.address = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(4538)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.zipEdit.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(694)] = parts[1];
                        this.country = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(4559)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.commentEdit.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(671)] = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(4580)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.countryEdit.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(721)] = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(4605)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.websiteEdit.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(625)] = parts[1];
                        this.city = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(4628)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.codeEdit.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(654)] = parts[1];
                        this.postalCode = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(4655)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.eastingEdit.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(827)] = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(4674)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.northingEdit.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(844)] = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(4695)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.latitudeEdit.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(810)] = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(4714)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.longitudeEdit.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(791)] = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(4735)))
                    {
                        string[] parts = line.Split(fieldSeparator);

                        this.formatCombo.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(863)] = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(4754)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.unitCombo.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(880)] = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(4765)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.typeCombo.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(903)] = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(4796)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.categoryCombo.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(932)] = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(4825)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.widthEdit.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(1165)] = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(4850)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.distanceEdit.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(1142)] = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(4893)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.ownerEdit.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(959)] = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(4922)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.sortCombo.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(986)] = parts[1];
                    }
                    // A value containing the 3963 text stores that exact text; any other value
                    // stores the 3970 text, so the column holds only those two values.
                    if (line.StartsWith(StringTable.ReadString(4979)))
                    {
                        if (line.Split(fieldSeparator)[1].Contains(StringTable.ReadString(3963)))
                        {
                            this.optionalEnableSwitch.IsOn = true;
                            this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(1009)] = StringTable.ReadString(3963);
                        }
                        else
                        {
                            this.optionalEnableSwitch.IsOn = false;
                            this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(1009)] = StringTable.ReadString(3970);
                        }
                    }
                    if (line.StartsWith(StringTable.ReadString(4998)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.optionalEdit.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(1026)] = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(5019)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        // The else branch drops the first three characters of the value: "abcdef"
                        // yields "def". A value shorter than three characters makes Remove throw.
                        if (parts[1].Contains(StringTable.ReadString(3963)))
                        {
                            this.activeSwitch.IsOn = true;
                            this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(1055)] = StringTable.ReadString(3963);
                        }
                        else
                        {
                            this.activeSwitch.IsOn = false;
                            this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(1055)] = parts[1].Remove(0, 3);
                            this.sizeEdit.Text = parts[1].Remove(0, 3);
                        }
                    }
                    if (line.StartsWith(StringTable.ReadString(5056)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.languageCombo.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(1188)] = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(5073)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.sourceEdit.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(1203)] = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(5092)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        // The first match in this order picks the index: 5123 gives 0, 5132 gives
                        // 1 and 5151 gives 2, and any other value gives 3. The column always
                        // receives the full value whichever index is chosen.
                        if (parts[1].Contains(StringTable.ReadString(5123)))
                        {
                            this.modeGroup.SelectedIndex = 0;
                        }
                        else if (parts[1].Contains(StringTable.ReadString(5132)))
                        {
                            this.modeGroup.SelectedIndex = 1;
                        }
                        else if (parts[1].Contains(StringTable.ReadString(5151)))
                        {
                            this.modeGroup.SelectedIndex = 2;
                        }
                        else
                        {
                            this.modeGroup.SelectedIndex = 3;
                        }
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(1113)] = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(5176)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.themeCombo.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(1230)] = parts[1];
                    }
                    if (line.StartsWith(StringTable.ReadString(5217)))
                    {
                        string[] parts = line.Split(fieldSeparator);
                        this.scaleEdit.Text = parts[1];
                        this.dataTable2.Rows[this.totalPages - 1][StringTable.ReadString(1269)] = parts[1];
                    }
                
                    // since the header part has been read move on.
                    if (this.rowCount == 1)
                    {
                        // Runs before the marker test further down, so the marker line itself is
                        // never parsed as a row; rows begin on the line after it. A line with
                        // fewer than nine list fields sets rowCount to 2, which ends row parsing,
                        // unless the marker appears again and sets it back to 1.
                        string[] parts = line.Split(listSeparator);
                        if (parts.Length < 9)
                        {
                            this.rowCount += 1;
                        }
                        else
                        {
                            // This is the 1-based id of the segment row. It is also offered as a
                            // choice in segmentCombo.
                            this.segmentNumber = this.pagesTable.Rows.Count + 1;
                            // Keeps the combo's choices in step with the rows added, one entry per
                            // segment.
                            this.segmentCombo.Properties.Items.Add(this.segmentNumber);
                            DataRow newRow;
                            
                            // Add new object/row to roadsdata                                            
                            newRow = this.pagesTable.NewRow();
                            newRow[StringTable.ReadString(1286)] = this.segmentNumber;
                            // Ties the segment to the dataTable2 row currently being filled; this
                            // is the child column of the relation built above.
                            newRow[StringTable.ReadString(1299)] = this.totalPages;
                            // Convert.ToInt16 throws on values that are not numeric or lie outside
                            // -32768 to 32767.
                            newRow[StringTable.ReadString(1328)] = System.Convert.ToInt16(parts[0]);
                            newRow[StringTable.ReadString(1379)] = System.Convert.ToInt16(parts[1]);
                            // Start and end offsets chain across segments. With chainage 0
                            // and parts[1] = 5, this row gets 0 and 5 and the next segment starts
                            // at 5. Each load starts chainage at 0.
                            newRow[StringTable.ReadString(1339)] = this.chainage;
                            newRow[StringTable.ReadString(1356)] = this.chainage + System.Convert.ToInt16(parts[1]);
                            // parts[2] to parts[8] are stored as strings in the order given, which
                            // is why at least nine fields are required.
                            newRow[StringTable.ReadString(1408)] = parts[2];
                            newRow[StringTable.ReadString(1425)] = parts[3];
                            newRow[StringTable.ReadString(1457)] = parts[4];
                            newRow[StringTable.ReadString(1486)] = parts[5];
                            newRow[StringTable.ReadString(1444)] = parts[6];
                            newRow[StringTable.ReadString(1515)] = parts[7];
                            newRow[StringTable.ReadString(1269)] = parts[8];
                            this.pagesTable.Rows.Add(newRow);
                            this.chainage += System.Convert.ToInt16(parts[1]);
                        }
                    }
                    // Only sets rowCount; the row block above reads the lines that follow.
                    if (line.StartsWith(StringTable.ReadString(5236)))
                    {
                        this.rowCount = 1;  // Load data from here in the txt file.
                    }
                                
                    if (line.StartsWith(StringTable.ReadString(5267)))
                    {
                        // All four string separators cut the line, and StringSplitOptions.None
                        // keeps empty pieces. parts[0] is written and then cleared, and the final
                        // piece is skipped. With five pieces, only parts[1] to parts[3] are
                        // appended, each followed by a line break.
                        string[] parts = line.Split(new string[] { StringTable.ReadString(5282), StringTable.ReadString(5287), StringTable.ReadString(5290), StringTable.ReadString(4481) }, StringSplitOptions.None);
                        this.legendMemo.Text = parts[0];
                        string newLine = System.Environment.NewLine;
                        this.legendMemo.Text = "";
                        for (int k = 1; k < parts.Length - 1; k++)
                        {
                            this.legendMemo.AppendText(parts[k] + newLine);
                        }
                    }
                    
                }
                else
                {
                    break;
                }
            } // while end.

            reader.Close();
            reader.Dispose();


            // do this after roads loaded
            for (int columnIndex = 0; columnIndex < this.resultsGrid.ColumnCount; columnIndex++)
            {
                // Grid columns are mapped by position to table columns, so the grid must not have
                // more columns than pagesTable has.
                this.resultsGrid.Columns[columnIndex].DataPropertyName = this.pagesTable.Columns[columnIndex].ColumnName;
            }
                    
           
            // bind the binding source to the table...
            this.tableBindingSource.DataSource = this.pagesTable;
           
            // bind the grid to the binding source...
            this.resultsGrid.AutoGenerateColumns = false;
            // With AutoGenerateColumns off, only the grid's existing columns show, each one bound
            // through the DataPropertyName set above.
            this.resultsGrid.DataSource = this.tableBindingSource;
            this.resultsGrid.Refresh();

            // Reached only when the whole input was read without an exception, so a failed load
            // leaves these items as they were.
            this.exportBarItem.Enabled = true; 
            this.processBarItem.Enabled = true;
            // A file keeps its creation date as the start date; the built-in record starts today.
            if (fromResource)
            {
                this.startDateEdit.Text = System.DateTime.Now.Date.ToString(StringTable.ReadString(5293));
            }
            // Runs after the tables and editors are filled, so it sees the loaded values.
            this.PlotLocation();            
        }

        #endregion
    }
}

/*
 * Windows Forms dialog that reads a comma-separated text file, lets the user choose which columns
 * to import and which two hold X and Y, and writes each data row as a point record in a shapefile.
 * Browsing calls ReadCsvData, which fills csvData and csvDataOriginal and builds one Header
 * control and one combo entry per header cell. Apply then creates a fresh userNotification,
 * validates the coordinate choice, and has LoadCsvData build the typed csvTable shown in the grid.
 * Create reads csvTable in ExportToShapefile, so it relies on a prior Apply; ShowUserNotifications
 * enables the export controls only when no error message was added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.IO;
using ALDELIN.CSVtoSHP.Components;
using ALDELIN.CSVtoSHP.Forms;
using ALDELIN.CSVtoSHP.Support;
using Haestad.Shapefile;
using Haestad.Support.Support;

namespace ALDELIN.CSVtoSHP.Forms
{
    public class FormCSVtoSHP : Form
    {
        string shapeFileName;
        /// <summary>
        /// Column names longer than this only raise a warning in LoadCsvData; warnings do not
        /// disable export.
        /// </summary>
        int shapeFieldNameLength;
        string csvFilePath;
        /// <summary>
        /// Null until the first Apply or Create click; each of those clicks creates a new instance,
        /// so its message counts start at zero.
        /// </summary>
        ALDELIN.CSVtoSHP.Support.UserNotification userNotification;

        /// <summary>
        /// Rows currently in use; row 0 is the header. After Apply it holds only the kept columns.
        /// </summary>
        List<string[]> csvData;
        /// <summary>
        /// Every row as read from the file. It refers to the same list csvData held after reading,
        /// and LoadCsvData filters from it so repeated Apply clicks start from the full rows.
        /// </summary>
        List<string[]> csvDataOriginal;
        /// <summary>
        /// Typed table built by LoadCsvData from DBFColumn instances; it is bound to the grid and
        /// is the only source ExportToShapefile writes from.
        /// </summary>
        DataTable csvTable;

        private IContainer components;
        private Button buttonBrowseCsvFile;
        private Button buttonCreateShpFile;
        private TextBox textBoxCsvFilePath;
        private TextBox textBoxShapeFilePath;
        private FlowLayoutPanel flowLayoutPanelCsvHeaderCollector;
        private ToolTip toolTip1;
        private SplitContainer splitContainerBody;
        private DataGridView dataGridViewCsvTable;
        private Button buttonApply;
        private Label labelClickApplyButton;
        private Panel panelApply;
        private Label labelYCoord;
        private Label labelXCoord;
        private ComboBox comboBoxYCoord;
        private ComboBox comboBoxXCoord;
        private ListView listViewUserNotifications;
        private Button buttonSaveAs;

        public FormCSVtoSHP()
        {
            // InitializeComponent has to run first because the following steps dereference the
            // controls it creates.
            InitializeComponent();
            InitializeVisually();
            InitializeFields();
            InitializeEvents();
        }


        #region Form Initialization
        private void InitializeVisually()
        {
            //assign images
            this.buttonBrowseCsvFile.Image = ALDELIN.CSVtoSHP.Properties.Resources.Folder.ToBitmap();
            this.buttonSaveAs.Image = ALDELIN.CSVtoSHP.Properties.Resources.ShapeOpen.ToBitmap();
            this.buttonApply.Image = ALDELIN.CSVtoSHP.Properties.Resources.Done.ToBitmap();
            this.buttonCreateShpFile.Image = ALDELIN.CSVtoSHP.Properties.Resources.ShapeImport.ToBitmap();

            //disable controls
            EnableControls(false);
        }

        private void InitializeFields()
        {
            this.shapeFileName = "Shapefile.shp";
            // Shared limit of 10 characters for the column-name warning.
            this.shapeFieldNameLength = 10;

        }

        private void InitializeEvents()
        {
            this.buttonBrowseCsvFile.Click += new EventHandler(buttonBrowseCsvFile_Click);
            this.buttonApply.Click += new EventHandler(buttonApply_Click);
            this.buttonSaveAs.Click += new EventHandler(buttonSaveAs_Click);
            this.buttonCreateShpFile.Click += new EventHandler(buttonCreateShpFile_Click);

        }


        #endregion

        #region Main Functions
        /// <summary>
        /// Only the first failing check adds a message, because each one returns. Equality is
        /// tested first, so when both combos are empty (""=="") the message is the one about
        /// different columns, not a missing selection. Validation does not stop LoadCsvData; an
        /// error only counts toward disabling export.
        /// </summary>
        private void ValidateExportToShapeData()
        {
            // x and y coords are different
            if (this.comboBoxXCoord.Text == this.comboBoxYCoord.Text)
            {
                this.userNotification.Add("X-Coord and Y-Coord columns must be different", ALDELIN.CSVtoSHP.Support.UserNotification.UNImageKey.Error, this.labelXCoord);
                return;
            }
            // x is not empty
            if (this.comboBoxXCoord.Text == "")
            {
                this.userNotification.Add("Please select X-Coord column", ALDELIN.CSVtoSHP.Support.UserNotification.UNImageKey.Error, this.labelXCoord);
                return;
            }
            //y is not empty
            if (this.comboBoxYCoord.Text == "")
            {
                this.userNotification.Add("Please select Y-Coord column", ALDELIN.CSVtoSHP.Support.UserNotification.UNImageKey.Error, this.labelYCoord);
                return;
            }
        }

        /// <summary>
        /// The list is shown when there are errors or info messages; warnings alone leave it
        /// hidden unless hideOnWarningsOnly is false. Export controls are enabled only when
        /// there are no errors, so a single error blocks export.
        /// </summary>
        private void ShowUserNotifications(bool hideOnWarningsOnly = true)
        {
            // Example: 0 errors, 0 info and 2 warnings with the default argument leaves the list
            // hidden and export enabled.
            bool show = this.userNotification.MessagesError > 0 || this.userNotification.MessagesInfo > 0;

            if (!show && this.userNotification.MessagesWarning > 0 && !hideOnWarningsOnly)
                show = true;

            this.listViewUserNotifications.Visible = show;
            this.EnableExportControls(this.userNotification.MessagesError == 0);
        }

        /// <summary>
        /// Every line is split on plain commas, with no handling of quoted fields. Row 0 is taken
        /// as the header row. Nothing is read on failure: the earlier file's headers and data are
        /// kept.
        /// </summary>
        private void ReadCsvData()
        {
            // csvData is replaced before reading, so after a read failure it holds only the lines
            // read so far, while csvDataOriginal and the header controls still come from the
            // earlier file.
            csvData = new List<string[]>();
            string line;
            string[] data;
            Header header;
            string[] headers;
            try
            {
                using (StreamReader reader = new StreamReader(this.csvFilePath))
                {
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Example: "1,2," gives three fields, the last one empty; rows can
                        // therefore differ in length from the header row.
                        data = line.Split(',');
                        csvData.Add(data);
                    }
                }

                // Reached only after the whole file was read; export stays disabled until Apply
                // runs with no errors.
                this.EnableControls(true);
                this.EnableExportControls(false);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return;
            }

            //display csv header
            if (csvData.Count > 0)
            {
                headers = csvData[0];
                // Disposing a control removes it from its parent's collection, so the loop walks
                // backwards to keep the remaining indices valid.
                for (int index = this.flowLayoutPanelCsvHeaderCollector.Controls.Count - 1; index >= 0; index--)
                    this.flowLayoutPanelCsvHeaderCollector.Controls[index].Dispose();
                this.flowLayoutPanelCsvHeaderCollector.Controls.Clear();
                this.comboBoxXCoord.Items.Clear();
                this.comboBoxYCoord.Items.Clear();
                // Headers are added in file order, so the Header at panel index i describes field
                // i of every row; LoadCsvData relies on this match.
                foreach (string headerName in headers)
                {
                    header = new Header(headerName);
                    this.flowLayoutPanelCsvHeaderCollector.Controls.Add(header);
                    this.comboBoxXCoord.Items.Add(headerName);
                    this.comboBoxYCoord.Items.Add(headerName);
                }
            }

            csvDataOriginal = csvData;
        }

        /// <summary>
        /// Builds csvTable from the Header controls: each Header marked for import adds a typed
        /// DBFColumn, unmarked indexes are dropped from every row, and rows from index 1 on are
        /// converted into table rows. After five conversion failures it stops early, leaving
        /// csvTable with the rows added so far and the grid still bound to the earlier table.
        /// </summary>
        private void LoadCsvData()
        {
            this.csvTable = null;
            this.csvTable = new DataTable("CsvDataTable");

            ArrayList indicesToDelete = new ArrayList();
            indicesToDelete.Clear();

            for (int index = 0; index < this.flowLayoutPanelCsvHeaderCollector.Controls.Count; index++)
            {
                Header header = (Header)this.flowLayoutPanelCsvHeaderCollector.Controls[index];
                if (header.ImportThisColumn == true)
                {
                    // Warning only; the column is still added.
                    if (header.ColumnName.Length > this.shapeFieldNameLength)
                        this.userNotification.Add("Characters in column name must not be greater than " + this.shapeFieldNameLength + ". Please check '" + header.ColumnName + "' column.", ALDELIN.CSVtoSHP.Support.UserNotification.UNImageKey.Warning, header);

                    // The duplicate test uses ColumnNameForShapefile, the name the column is
                    // added under.
                    if (!this.csvTable.Columns.Contains(header.ColumnNameForShapefile))
                    {
                        DBFColumn column = new DBFColumn(header.ColumnNameForShapefile, header.DBFFieldType, header);
                        this.csvTable.Columns.Add(column);
                    }
                    else
                    {
                        // The column is skipped while its index stays out of indicesToDelete; the
                        // error keeps export disabled.
                        this.userNotification.Add("No two columns can have same name. Rename '" + header.ColumnName + "' column.", ALDELIN.CSVtoSHP.Support.UserNotification.UNImageKey.Error, header);
                    }
                }
                else
                    indicesToDelete.Add(index);
            }

            //header(s) to import has been chosen
            if (indicesToDelete.Count > 0)
            {
                List<string[]> data = new List<string[]>();
                // Width is header width minus dropped columns. Example: 5 header cells with
                // columns 1 and 3 unchecked give width 3, and row "a,b,c,d,e" becomes [a,c,e]. A
                // short row "a,b" becomes [a,null,null]; in a longer row "a,b,c,d,e,f" the f is
                // dropped because the index has reached 3.
                string[] lineString = new string[this.csvDataOriginal[0].Length - indicesToDelete.Count];
                int lineStringIndex = 0;
                foreach (string[] strings in this.csvDataOriginal)
                {
                    lineStringIndex = 0;
                    // Cells a short row lacks stay empty; fields past the header's width are dropped.
                    Array.Clear(lineString, 0, lineString.Length);
                    for (int index = 0; index < strings.Length; index++)
                    {
                        if (!indicesToDelete.Contains(index) && lineStringIndex < lineString.Length)
                        {
                            lineString[lineStringIndex] = strings[index];
                            lineStringIndex++;
                        }
                    }
                    // lineString is one buffer reused for every row, so it must be cloned;
                    // otherwise every entry would be the same array holding the last row's values.
                    data.Add((string[])lineString.Clone());
                }

                this.csvData = data;
            }
            else
                this.csvData = this.csvDataOriginal;

            int errorCounter = 0;

            // Starts at 1 to skip the header row; the Row number in messages is this list index,
            // so the first data row is Row:1.
            for (int indexRow = 1; indexRow < this.csvData.Count; indexRow++)
            {
                DataRow dataRow = this.csvTable.NewRow();

                string[] record = this.csvData[indexRow];
                for (int indexCol = 0; indexCol < this.csvTable.Columns.Count; indexCol++)
                {
                    try
                    {
                        // Assigning the string to a typed column makes the DataTable convert it,
                        // so a value such as "abc" in a numeric column throws here.
                        dataRow[indexCol] = record[indexCol];
                    }
                    catch (Exception ex)
                    {
                        errorCounter++;
                        this.userNotification.Add("Selected data type and actual data don't match. Select a valid data type. [Column: " + this.csvTable.Columns[indexCol].ColumnName + " Row:" + indexRow + "] " + ex.Message, ALDELIN.CSVtoSHP.Support.UserNotification.UNImageKey.Error, ((DBFColumn)this.csvTable.Columns[indexCol]).Control);
                        // The fifth failure ends the whole method, not just the row, and the
                        // current row is not added.
                        if (errorCounter >= 5)
                        {
                            this.userNotification.Add("Similar error occured more than 5 times so no more checks are performed related to CSV data/format", ALDELIN.CSVtoSHP.Support.UserNotification.UNImageKey.Error, null);
                            return;
                        }
                    }
                }

                this.csvTable.Rows.Add(dataRow);
            }

            this.dataGridViewCsvTable.DataSource = this.csvTable;
        }

        private void ExportToShapefile()
        {
            // One field definition per table column in table order; names come from ColumnName,
            // which LoadCsvData set from ColumnNameForShapefile.
            List<DBFFieldInfo> dbfFieldDefinition = new List<DBFFieldInfo>();

            for (int index = 0; index < this.csvTable.Columns.Count; index++)
            {
                DBFColumn col = (DBFColumn)this.csvTable.Columns[index];

                DBFFieldInfo dbfInfo = new DBFFieldInfo();
                dbfInfo.FieldName = col.ColumnName;
                dbfInfo.FieldType = (DBFFieldType)col.DBFFieldType;

                // Char fields get the library's maximum text length; other types keep whatever
                // length DBFFieldInfo has by default.
                if (dbfInfo.FieldType == DBFFieldType.Char)
                    dbfInfo.FieldLength = DBFFieldInfo.MaxTextFieldLength;

                dbfFieldDefinition.Add(dbfInfo);
            }

            bool success = true;

            ShapefileDataSourceWriter writer = new ShapefileDataSourceWriter();
            if (writer.CreateDataFile(this.textBoxShapeFilePath.Text, dbfFieldDefinition.ToArray(), true, ShapeType.Point))
            {
                try
                {
                    foreach (DataRow dataRow in this.csvTable.Rows)
                    {
                        // Add a row of attribute data
                        writer.AddRecordBegin();

                        foreach (DBFFieldInfo dbfFi in dbfFieldDefinition)
                        {
                            // A failed field write marks the run unsuccessful but does not skip
                            // the rest of the record.
                            if (!this.WriteValueToShapefile(writer, dbfFi.FieldName, dataRow[dbfFi.FieldName]))
                                success = false;
                        }

                        // Add some geometry data. Each data row has a corresponding
                        // set of geometric data in the shapefile.
						GeometryPoint  geo = new GeometryPoint(Convert.ToDouble(dataRow[this.comboBoxXCoord.Text]), Convert.ToDouble(dataRow[this.comboBoxYCoord.Text]));
                        // The point above indexes the row with the combo text, the raw header
                        // name, so it throws unless a table column has exactly that name; it also
                        // throws when a value cannot be converted to double. Either ends the loop
                        // through the catch.
                        if (!this.WriteGeometryField(writer, geo))
                        {
                            success = false;
                        }

                        writer.AddRecordEnd();
                    }

                }
                catch (Exception ex)
                {
                    // An exception stops the loop, so only the records completed before it remain
                    // in the file.
                    this.userNotification.Add(ex.Message + "Hint: Check X and Y Coords", UserNotification.UNImageKey.Error, null);
                    success = false;
                }
                finally
                {
                    // Runs even after an exception, so the file is flushed and closed in every
                    // case once it was created.
                    writer.Flush();
                    writer.Close();

                    this.ShowUserNotifications();
                }
            }
            else
            {
                // Reached when the data file could not be created; nothing is written.
                this.userNotification.Add("Faield to create a shapefile database", UserNotification.UNImageKey.Error, null);
                success = false;
            }

            if (success)
                this.userNotification.Add("Successfully created a shapefile", UserNotification.UNImageKey.Info, null);
            else
                this.userNotification.Add("Failed to create a shapefile", UserNotification.UNImageKey.Error, null);

            // Called again so the visibility and export state take in the summary message added
            // just above.
            this.ShowUserNotifications();
        }

        private bool WriteGeometryField(ShapefileDataSourceWriter writer, GeometryPoint geometryPoint)
        {
            return writer.WritePointGeometry(geometryPoint);
        }

        private bool WriteValueToShapefile(ShapefileDataSourceWriter writer, string fieldName, Object value)
        {
            return writer.WriteFieldData(value, fieldName);
        }

        /// <summary>
        /// Also switches the export controls, so ReadCsvData calls EnableExportControls(false)
        /// right after it to keep export off until Apply.
        /// </summary>
        private void EnableControls(bool enable)
        {
            this.panelApply.Enabled = enable;
            this.dataGridViewCsvTable.Enabled = enable;

            this.EnableExportControls(enable);
        }

        private void EnableExportControls(bool enable)
        {
            this.textBoxShapeFilePath.Enabled = enable;
            this.buttonCreateShpFile.Enabled = enable;
            this.buttonSaveAs.Enabled = enable;
        }
        #endregion

        #region Event Handlers
        //Select CSV file
        private void buttonBrowseCsvFile_Click(object sender, EventArgs e)
        {
            string initialDirectory = string.Empty;
            // Earlier messages are removed before any new file is read.
            this.listViewUserNotifications.Items.Clear();

            // An existing file path typed into the box is read directly without a dialog; this
            // branch names the default output "shapefile.shp", whereas the dialog branch uses
            // shapeFileName.
            if (this.textBoxCsvFilePath.Text != string.Empty && File.Exists(this.textBoxCsvFilePath.Text))
            {
                this.csvFilePath = this.textBoxCsvFilePath.Text;
                this.textBoxShapeFilePath.Text = Directory.GetParent(this.csvFilePath).FullName + Path.DirectorySeparatorChar + "shapefile.shp";
                this.ReadCsvData();

                return;
            }
            else if (Directory.Exists(this.textBoxCsvFilePath.Text))
                initialDirectory = this.textBoxCsvFilePath.Text;

            OpenFileDialog ofd = new OpenFileDialog();

            ofd.InitialDirectory = initialDirectory;
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            ofd.Multiselect = false;
            ofd.Title = "Select a CSV file";
            ofd.Filter = "CSV Files |*.csv";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                this.csvFilePath = ofd.FileName;
                this.textBoxCsvFilePath.Text = this.csvFilePath;
                this.textBoxShapeFilePath.Text = Directory.GetParent(this.csvFilePath).FullName + Path.DirectorySeparatorChar + this.shapeFileName;
                this.ReadCsvData();

            }
        }

        //Apply Changes to csv data
        private void buttonApply_Click(object sender, EventArgs e)
        {
            // A new instance each time, so error counts from an earlier Apply or export do not
            // block this one.
            this.userNotification = new ALDELIN.CSVtoSHP.Support.UserNotification(this.listViewUserNotifications);
            
            this.ValidateExportToShapeData();
            // Runs even when validation reported an error; both sets of messages are collected
            // before ShowUserNotifications decides.
            this.LoadCsvData();
            this.ShowUserNotifications();
        }

        //Select shapefile
        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            // The dialog starts in the folder of the CSV that was read; this handler is enabled
            // only after a CSV has been read.
            sfd.InitialDirectory = Directory.GetParent(this.csvFilePath).FullName;
            sfd.CheckPathExists = true;
            // No confirmation is asked when the chosen file already exists.
            sfd.OverwritePrompt = false;
            sfd.Title = "Save As";
            sfd.Filter = "ESRI Shapefile | *.shp";

            if (sfd.ShowDialog() == DialogResult.OK)
                this.textBoxShapeFilePath.Text = sfd.FileName;
        }

        //Create shapefile
        private void buttonCreateShpFile_Click(object sender, EventArgs e)
        {
            this.userNotification = new ALDELIN.CSVtoSHP.Support.UserNotification(this.listViewUserNotifications);

            // GetParent returns null for a root path; the null-conditional turns that into
            // Directory.Exists(null), which is false, so the invalid-directory message is shown.
            if (!string.IsNullOrWhiteSpace(this.textBoxShapeFilePath.Text) && Directory.Exists(Directory.GetParent(this.textBoxShapeFilePath.Text)?.FullName))
            {
                try
                {
                    // This catch handles exceptions raised outside ExportToShapefile's own try,
                    // such as from CreateDataFile or while building field definitions.
                    this.ExportToShapefile();
                }
                catch (Exception ex)
                {
                    this.userNotification.Add("Exception: " + ex.Message, UserNotification.UNImageKey.Error, null);
                }
            }
            else
                this.userNotification.Add("Invalid directory to create a shapefile", UserNotification.UNImageKey.Error, this.textBoxShapeFilePath);

            // Re-evaluated so that a message added in this handler also updates the list and the
            // export controls.
            this.ShowUserNotifications();
        }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both coordinate combos use DropDownList, so their Text is either empty or one of the
        /// header names added by ReadCsvData, which is all that ValidateExportToShapeData checks
        /// for.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle columnHeadersCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersCellStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCSVtoSHP));
            this.buttonBrowseCsvFile = new Button();
            this.buttonCreateShpFile = new Button();
            this.textBoxCsvFilePath = new TextBox();
            this.textBoxShapeFilePath = new TextBox();
            this.flowLayoutPanelCsvHeaderCollector = new FlowLayoutPanel();
            this.toolTip1 = new ToolTip(this.components);
            this.splitContainerBody = new SplitContainer();
            this.panelApply = new Panel();
            this.labelYCoord = new Label();
            this.labelXCoord = new Label();
            this.comboBoxYCoord = new ComboBox();
            this.comboBoxXCoord = new ComboBox();
            this.buttonApply = new Button();
            this.labelClickApplyButton = new Label();
            this.listViewUserNotifications = new ListView();
            this.dataGridViewCsvTable = new DataGridView();
            this.buttonSaveAs = new Button();
            this.splitContainerBody.Panel1.SuspendLayout();
            this.splitContainerBody.Panel2.SuspendLayout();
            this.splitContainerBody.SuspendLayout();
            this.panelApply.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewCsvTable)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonBrowseCsvFile
            // 
            this.buttonBrowseCsvFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonBrowseCsvFile.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonBrowseCsvFile.Location = new Point(556, 15);
            this.buttonBrowseCsvFile.Name = "buttonBrowseCsvFile";
            this.buttonBrowseCsvFile.Size = new Size(25, 25);
            this.buttonBrowseCsvFile.TabIndex = 1;
            this.buttonBrowseCsvFile.TextAlign = ContentAlignment.MiddleRight;
            this.buttonBrowseCsvFile.UseVisualStyleBackColor = true;
            // 
            // buttonCreateShpFile
            // 
            this.buttonCreateShpFile.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCreateShpFile.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonCreateShpFile.Location = new Point(556, 441);
            this.buttonCreateShpFile.Name = "buttonCreateShpFile";
            this.buttonCreateShpFile.Size = new Size(25, 25);
            this.buttonCreateShpFile.TabIndex = 3;
            this.buttonCreateShpFile.TextAlign = ContentAlignment.MiddleRight;
            this.buttonCreateShpFile.UseVisualStyleBackColor = true;
            // 
            // textBoxCsvFilePath
            // 
            this.textBoxCsvFilePath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxCsvFilePath.Location = new Point(12, 18);
            this.textBoxCsvFilePath.Name = "textBoxCsvFilePath";
            this.textBoxCsvFilePath.Size = new Size(538, 20);
            this.textBoxCsvFilePath.TabIndex = 4;
            // 
            // textBoxShapeFilePath
            // 
            this.textBoxShapeFilePath.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxShapeFilePath.Location = new Point(12, 444);
            this.textBoxShapeFilePath.Name = "textBoxShapeFilePath";
            this.textBoxShapeFilePath.Size = new Size(507, 20);
            this.textBoxShapeFilePath.TabIndex = 5;
            // 
            // flowLayoutPanelCsvHeaderCollector
            // 
            this.flowLayoutPanelCsvHeaderCollector.AutoScroll = true;
            this.flowLayoutPanelCsvHeaderCollector.BackColor = SystemColors.Control;
            this.flowLayoutPanelCsvHeaderCollector.Dock = DockStyle.Fill;
            this.flowLayoutPanelCsvHeaderCollector.Location = new Point(0, 0);
            this.flowLayoutPanelCsvHeaderCollector.Margin = new Padding(0);
            this.flowLayoutPanelCsvHeaderCollector.Name = "flowLayoutPanelCsvHeaderCollector";
            this.flowLayoutPanelCsvHeaderCollector.Size = new Size(569, 167);
            this.flowLayoutPanelCsvHeaderCollector.TabIndex = 6;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 100;
            // 
            // splitContainerBody
            // 
            this.splitContainerBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splitContainerBody.Location = new Point(12, 46);
            this.splitContainerBody.Name = "splitContainerBody";
            this.splitContainerBody.Orientation = Orientation.Horizontal;
            this.splitContainerBody.Panel1.Controls.Add(this.flowLayoutPanelCsvHeaderCollector);
            this.splitContainerBody.Panel1.Controls.Add(this.panelApply);
            this.splitContainerBody.Panel2.Controls.Add(this.listViewUserNotifications);
            this.splitContainerBody.Panel2.Controls.Add(this.dataGridViewCsvTable);
            this.splitContainerBody.Size = new Size(569, 389);
            this.splitContainerBody.SplitterDistance = 194;
            this.splitContainerBody.TabIndex = 7;
            // 
            // panelApply
            // 
            this.panelApply.Controls.Add(this.labelYCoord);
            this.panelApply.Controls.Add(this.labelXCoord);
            this.panelApply.Controls.Add(this.comboBoxYCoord);
            this.panelApply.Controls.Add(this.comboBoxXCoord);
            this.panelApply.Controls.Add(this.buttonApply);
            this.panelApply.Controls.Add(this.labelClickApplyButton);
            this.panelApply.Dock = DockStyle.Bottom;
            this.panelApply.Location = new Point(0, 167);
            this.panelApply.Name = "panelApply";
            this.panelApply.Size = new Size(569, 27);
            this.panelApply.TabIndex = 2;
            // 
            // labelYCoord
            // 
            this.labelYCoord.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelYCoord.AutoSize = true;
            this.labelYCoord.Location = new Point(145, 6);
            this.labelYCoord.Name = "labelYCoord";
            this.labelYCoord.Size = new Size(45, 13);
            this.labelYCoord.TabIndex = 5;
            this.labelYCoord.Text = "Y-Coord";
            // 
            // labelXCoord
            // 
            this.labelXCoord.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelXCoord.AutoSize = true;
            this.labelXCoord.Location = new Point(3, 6);
            this.labelXCoord.Name = "labelXCoord";
            this.labelXCoord.Size = new Size(45, 13);
            this.labelXCoord.TabIndex = 4;
            this.labelXCoord.Text = "X-Coord";
            // 
            // comboBoxYCoord
            // 
            this.comboBoxYCoord.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.comboBoxYCoord.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxYCoord.FormattingEnabled = true;
            this.comboBoxYCoord.Location = new Point(196, 3);
            this.comboBoxYCoord.Name = "comboBoxYCoord";
            this.comboBoxYCoord.Size = new Size(85, 21);
            this.comboBoxYCoord.TabIndex = 3;
            // 
            // comboBoxXCoord
            // 
            this.comboBoxXCoord.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.comboBoxXCoord.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxXCoord.FormattingEnabled = true;
            this.comboBoxXCoord.Location = new Point(54, 3);
            this.comboBoxXCoord.Name = "comboBoxXCoord";
            this.comboBoxXCoord.Size = new Size(85, 21);
            this.comboBoxXCoord.TabIndex = 2;
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonApply.Location = new Point(544, 0);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new Size(25, 25);
            this.buttonApply.TabIndex = 0;
            this.buttonApply.UseVisualStyleBackColor = true;
            // 
            // labelClickApplyButton
            // 
            this.labelClickApplyButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelClickApplyButton.AutoSize = true;
            this.labelClickApplyButton.Location = new Point(289, 6);
            this.labelClickApplyButton.Name = "labelClickApplyButton";
            this.labelClickApplyButton.Size = new Size(249, 13);
            this.labelClickApplyButton.TabIndex = 1;
            this.labelClickApplyButton.Text = "Select Coordinates and Data types then click Apply";
            // 
            // listViewUserNotifications
            // 
            this.listViewUserNotifications.Dock = DockStyle.Fill;
            this.listViewUserNotifications.Location = new Point(0, 0);
            this.listViewUserNotifications.Name = "listViewUserNotifications";
            this.listViewUserNotifications.Size = new Size(569, 191);
            this.listViewUserNotifications.TabIndex = 8;
            this.listViewUserNotifications.UseCompatibleStateImageBehavior = false;
            // 
            // dataGridViewCsvTable
            // 
            this.dataGridViewCsvTable.AllowUserToAddRows = false;
            this.dataGridViewCsvTable.AllowUserToOrderColumns = true;
            columnHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersCellStyle.BackColor = SystemColors.Control;
            columnHeadersCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            columnHeadersCellStyle.ForeColor = SystemColors.WindowText;
            columnHeadersCellStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersCellStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewCsvTable.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewCsvTable.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewCsvTable.Dock = DockStyle.Fill;
            this.dataGridViewCsvTable.Location = new Point(0, 0);
            this.dataGridViewCsvTable.Name = "dataGridViewCsvTable";
            rowHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersCellStyle.BackColor = SystemColors.Control;
            rowHeadersCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowHeadersCellStyle.ForeColor = SystemColors.WindowText;
            rowHeadersCellStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeadersCellStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewCsvTable.RowHeadersDefaultCellStyle = rowHeadersCellStyle;
            this.dataGridViewCsvTable.RowHeadersVisible = false;
            this.dataGridViewCsvTable.Size = new Size(569, 191);
            this.dataGridViewCsvTable.TabIndex = 0;
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonSaveAs.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonSaveAs.Location = new Point(525, 441);
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Size = new Size(25, 25);
            this.buttonSaveAs.TabIndex = 8;
            this.buttonSaveAs.UseVisualStyleBackColor = true;
            // 
            // FormCSVtoSHP
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(593, 482);
            this.Controls.Add(this.buttonSaveAs);
            this.Controls.Add(this.splitContainerBody);
            this.Controls.Add(this.textBoxShapeFilePath);
            this.Controls.Add(this.textBoxCsvFilePath);
            this.Controls.Add(this.buttonCreateShpFile);
            this.Controls.Add(this.buttonBrowseCsvFile);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCSVtoSHP";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CSV to Shapefile";
            this.splitContainerBody.Panel1.ResumeLayout(false);
            this.splitContainerBody.Panel2.ResumeLayout(false);
            this.splitContainerBody.ResumeLayout(false);
            this.panelApply.ResumeLayout(false);
            this.panelApply.PerformLayout();
            ((ISupportInitialize)(this.dataGridViewCsvTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

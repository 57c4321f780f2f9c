/*
 * Builds a bordered panel of three controls for one CSV column: a checkbox that starts checked, a
 * text box holding a column name the user may edit, and a drop-down list of every
 * SupportedDBFFieldType with Text_String chosen. The read-only properties read the controls at the
 * time of the call, so callers see edits made after construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALDELIN.CSVtoSHP.Forms
{
    /// <summary>
    /// One CSV column: whether it is imported, its name (which the user may edit) and the dBASE
    /// field type it is written as.
    /// </summary>
    public class Header : UserControl
    {
        // A dBASE field name holds at most 10 characters.
        private const int shapefileColumnNameLength = 10;

        private CheckBox checkBoxImportThisColumn;
        private TextBox textBoxColumnName;
        private ComboBox comboBoxDBFFieldType;

        public Header(string columnName)
        {
            InitializeComponent();

            this.textBoxColumnName.Text = columnName;
            // Enum.GetValues orders values by their underlying number, which here is the library's
            // field type code, not the declaration order below.
            foreach (SupportedDBFFieldType fieldType in Enum.GetValues(typeof(SupportedDBFFieldType)))
                this.comboBoxDBFFieldType.Items.Add(fieldType);
            // The list is DropDownList, so after this line an item is always selected and the user
            // can only pick another listed value.
            this.comboBoxDBFFieldType.SelectedItem = SupportedDBFFieldType.Text_String;
        }

        #region Properties
        public bool ImportThisColumn
        {
            get { return this.checkBoxImportThisColumn.Checked; }
        }

        public string ColumnName
        {
            get { return this.textBoxColumnName.Text; }
        }

        public string ColumnNameForShapefile
        {
            get
            {
                // Example: "Elevation_2" (11 characters) becomes "Elevation_", the same as
                // "Elevation_1" cut down, so two distinct CSV names can collide here.
                if (this.ColumnName.Length > shapefileColumnNameLength)
                    return this.ColumnName.Substring(0, shapefileColumnNameLength);
                return this.ColumnName;
            }
        }

        public SupportedDBFFieldType DBFFieldType
        {
            // Unboxes the enum value added to the list in the constructor.
            get { return (SupportedDBFFieldType)this.comboBoxDBFFieldType.SelectedItem; }
        }
        #endregion

        #region Enumeration
        /// <summary>
        /// Each value is that of the shapefile library's field type it stands for.
        /// </summary>
        public enum SupportedDBFFieldType
        {
            /// <summary>
            /// Each value equals the library's value, so a SupportedDBFFieldType can be cast
            /// directly to DBFFieldType.
            /// </summary>
            Text_String = Haestad.Shapefile.DBFFieldType.Char,
            Double_Real = Haestad.Shapefile.DBFFieldType.Double,
            Integer = Haestad.Shapefile.DBFFieldType.Integer,
            Boolean = Haestad.Shapefile.DBFFieldType.Logical,
            DateTime = Haestad.Shapefile.DBFFieldType.DateTime,
            Date = Haestad.Shapefile.DBFFieldType.Date
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.checkBoxImportThisColumn = new CheckBox();
            this.textBoxColumnName = new TextBox();
            this.comboBoxDBFFieldType = new ComboBox();
            this.SuspendLayout();
            // 
            // checkBoxImportThisColumn
            // 
            this.checkBoxImportThisColumn.AutoSize = true;
            this.checkBoxImportThisColumn.Checked = true;
            this.checkBoxImportThisColumn.CheckState = CheckState.Checked;
            this.checkBoxImportThisColumn.Location = new Point(3, 3);
            this.checkBoxImportThisColumn.Name = "checkBoxImportThisColumn";
            this.checkBoxImportThisColumn.Size = new Size(55, 17);
            this.checkBoxImportThisColumn.TabIndex = 0;
            this.checkBoxImportThisColumn.Text = "Import";
            this.checkBoxImportThisColumn.UseVisualStyleBackColor = true;
            // 
            // textBoxColumnName
            // 
            this.textBoxColumnName.Location = new Point(3, 26);
            this.textBoxColumnName.Name = "textBoxColumnName";
            this.textBoxColumnName.Size = new Size(130, 20);
            this.textBoxColumnName.TabIndex = 1;
            // 
            // comboBoxDBFFieldType
            // 
            this.comboBoxDBFFieldType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDBFFieldType.FormattingEnabled = true;
            this.comboBoxDBFFieldType.Location = new Point(3, 52);
            this.comboBoxDBFFieldType.Name = "comboBoxDBFFieldType";
            this.comboBoxDBFFieldType.Size = new Size(130, 21);
            this.comboBoxDBFFieldType.TabIndex = 2;
            // 
            // Header
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.checkBoxImportThisColumn);
            this.Controls.Add(this.textBoxColumnName);
            this.Controls.Add(this.comboBoxDBFFieldType);
            this.Name = "Header";
            this.Size = new Size(138, 78);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

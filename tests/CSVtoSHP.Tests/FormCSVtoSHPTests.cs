/*
 * UI tests of the main window, each run through MainWindow.Run so the form lives on its own STA
 * thread with its own temporary folder. They follow the user's order: read a CSV by typed path or
 * through the open dialog, set each column's type and import flag, pick the X and Y columns and
 * Apply, then create the shapefile or choose its path with Save As. Assertions read the controls
 * and the text column of the notification list, and the written shapefile is read back with
 * NetTopologySuite to check points and attributes.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using Xunit;
using static ALDELIN.CSVtoSHP.Forms.Header;

namespace ALDELIN.CSVtoSHP.Tests
{
    public class FormCSVtoSHPTests
    {
        /// <summary>
        /// A header and three rows: X and Y parse as numbers, Name and Note are text, and the third
        /// row has a negative fractional X to test parsing.
        /// </summary>
        private static readonly string[] PointsCsv = { "X,Y,Name,Note", "1.5,2.5,alpha,a", "3,4,beta,b", "-5.25,6,gamma,c" };

        [Fact]
        public void Start_ShowsTheWindowWithExportDisabledUntilACsvIsRead()
        {
            // Before any CSV is read, the output path box and both export buttons are expected to
            // be disabled.
            MainWindow.Run(window =>
            {
                Assert.Equal("CSV to Shapefile", window.Form.Text);
                Assert.False(window.Get<TextBox>("textBoxShapeFilePath").Enabled);
                Assert.False(window.Get<Button>("buttonCreateShpFile").Enabled);
                Assert.False(window.Get<Button>("buttonSaveAs").Enabled);
            });
        }

        [Fact]
        public void ReadCsv_TypedPath_AddsOneHeaderAndCoordinateChoicePerColumn()
        {
            MainWindow.Run(window =>
            {
                string csv = window.WriteCsv("X,Y,Name", "1,2,a");
                window.ReadCsv(csv);

                Assert.Equal(new[] { "X", "Y", "Name" }, window.Headers.Select(header => header.ColumnName));
                Assert.Equal(new[] { "X", "Y", "Name" }, window.Get<ComboBox>("comboBoxXCoord").Items.Cast<string>());
                Assert.Equal(new[] { "X", "Y", "Name" }, window.Get<ComboBox>("comboBoxYCoord").Items.Cast<string>());
                Assert.Equal(Path.Combine(window.Folder, "shapefile.shp"), window.Get<TextBox>("textBoxShapeFilePath").Text);

                // A file that can't be read leaves the earlier file's headers and data in place.
                string locked = Path.Combine(window.Folder, "locked.csv");
                File.WriteAllLines(locked, new[] { "A,B", "5,6" });
                // Opening the file with FileShare.None keeps any other reader out until the using
                // block ends. The browse click then meets that failure, and the helper presses OK
                // on the box that comes up, with no file name typed.
                using (new FileStream(locked, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    window.Get<TextBox>("textBoxCsvFilePath").Text = locked;
                    window.ClickAndAnswerDialog("buttonBrowseCsvFile", null);
                }
                // Data still comes from points.csv: types stay Text_String, so X and Y keep the
                // string values "1" and "2".
                window.SetColumn(2, SupportedDBFFieldType.Text_String, import: false);
                window.Apply("X", "Y");
                Assert.Equal(new object[] { "1", "2" }, ((DataTable)window.Get<DataGridView>("dataGridViewCsvTable").DataSource).Rows[0].ItemArray);
            });
        }

        [Fact]
        public void ReadCsv_OpenDialog_ReadsTheChosenFile()
        {
            MainWindow.Run(window =>
            {
                string csv = window.WriteCsv("X,Y,Name", "1,2,a");
                // With a folder instead of a file in the path box, the test expects the click to
                // open the file dialog, which the helper answers with the CSV path.
                window.Get<TextBox>("textBoxCsvFilePath").Text = window.Folder;
                window.ClickAndAnswerDialog("buttonBrowseCsvFile", csv);

                Assert.Equal(csv, window.Get<TextBox>("textBoxCsvFilePath").Text);
                Assert.Equal(3, window.Headers.Length);
                Assert.Equal(Path.Combine(window.Folder, "Shapefile.shp"), window.Get<TextBox>("textBoxShapeFilePath").Text);
            });
        }

        [Fact]
        public void Apply_BindsATypedTableOfTheImportedColumns()
        {
            MainWindow.Run(window =>
            {
                window.ReadCsv(window.WriteCsv(PointsCsv));
                // Only X becomes Double_Real, and Y keeps the default text type. Note is
                // unchecked, so the table should have three columns.
                window.SetColumn(0, SupportedDBFFieldType.Double_Real);
                window.SetColumn(3, SupportedDBFFieldType.Text_String, import: false);
                window.Apply("X", "Y");

                DataTable table = (DataTable)window.Get<DataGridView>("dataGridViewCsvTable").DataSource;
                Assert.Equal(new[] { "X", "Y", "Name" }, table.Columns.Cast<DataColumn>().Select(column => column.ColumnName));
                Assert.Equal(new[] { typeof(double), typeof(string), typeof(string) }, table.Columns.Cast<DataColumn>().Select(column => column.DataType));
                // Trace of the row "-5.25,6,gamma,c": X parses to the double -5.25, Y stays the
                // string "6", Name is "gamma", and Note is dropped.
                Assert.Equal(new object[] { -5.25, "6", "gamma" }, table.Rows[2].ItemArray);
                Assert.Equal(3, table.Rows.Count);
                Assert.True(window.Get<Button>("buttonCreateShpFile").Enabled);

                // A longer row keeps its first fields; a shorter one leaves the rest empty.
                window.ReadCsv(window.WriteCsv("X,Y,Name,Note", "1,2,alpha,a,extra", "3,4"));
                window.SetColumn(3, SupportedDBFFieldType.Text_String, import: false);
                window.Apply("X", "Y");
                table = (DataTable)window.Get<DataGridView>("dataGridViewCsvTable").DataSource;
                Assert.Equal(new object[] { "1", "2", "alpha" }, table.Rows[0].ItemArray);
                Assert.Equal(new object[] { "3", "4", DBNull.Value }, table.Rows[1].ItemArray);
            });
        }

        [Fact]
        public void Apply_ReportsColumnErrorsAndKeepsExportDisabled()
        {
            MainWindow.Run(window =>
            {
                window.ReadCsv(window.WriteCsv(PointsCsv));
                // Picking the same column for X and Y must be rejected before any type checks.
                window.Apply("X", "X");
                Assert.Equal("X-Coord and Y-Coord columns must be different", window.Messages[0]);
                Assert.False(window.Get<Button>("buttonCreateShpFile").Enabled);

                // Name holds "alpha", "beta" and "gamma", which cannot be read as doubles.
                window.SetColumn(2, SupportedDBFFieldType.Double_Real);
                window.Apply("X", "Y");
                Assert.StartsWith("Selected data type and actual data don't match", window.Messages[0]);
                Assert.False(window.Get<Button>("buttonCreateShpFile").Enabled);

                // Two names alike in their first 10 characters are one name in a shapefile.
                window.ReadCsv(window.WriteCsv("X,Y,Elevation_1,Elevation_2", "1,2,3,4"));
                window.Apply("X", "Y");
                Assert.Contains("No two columns can have same name. Rename 'Elevation_2' column.", window.Messages);
                Assert.False(window.Get<Button>("buttonCreateShpFile").Enabled);
            });
        }

        [Fact]
        public void Create_WritesAPointShapefileOfTheTable()
        {
            MainWindow.Run(window =>
            {
                window.ReadCsv(window.WriteCsv(PointsCsv));
                window.SetColumn(0, SupportedDBFFieldType.Double_Real);
                window.SetColumn(1, SupportedDBFFieldType.Double_Real);
                window.Apply("X", "Y");
                // No path was typed, so the file goes to the default shapefile.shp in the test
                // folder.
                window.Click("buttonCreateShpFile");

                string shp = Path.Combine(window.Folder, "shapefile.shp");
                Assert.True(File.Exists(Path.ChangeExtension(shp, ".shx")));
                Assert.True(File.Exists(Path.ChangeExtension(shp, ".dbf")));
                // The file is read back independently of the form's writer, so these checks cover
                // the actual file contents.
                Feature[] features = NetTopologySuite.IO.Esri.Shapefile.ReadAllFeatures(shp);
                Assert.Equal(new[] { 1.5, 3, -5.25 }, features.Select(feature => ((Point)feature.Geometry).X));
                Assert.Equal(new[] { 2.5, 4, 6 }, features.Select(feature => ((Point)feature.Geometry).Y));
                Assert.Equal(new[] { "alpha", "beta", "gamma" }, features.Select(feature => (string)feature.Attributes["Name"]));
                Assert.Equal("Successfully created a shapefile", window.Messages.Last());
            });
        }

        [Fact]
        public void Create_ReportsABadFolderAndMissingCoordinates()
        {
            MainWindow.Run(window =>
            {
                window.ReadCsv(window.WriteCsv(PointsCsv));
                // The three bad targets are a folder that does not exist, an empty path and the
                // drive root. The assertion expects the list to hold exactly this one message on
                // each pass.
                foreach (string path in new[] { Path.Combine(window.Folder, "missing", "points.shp"), "", Path.GetPathRoot(window.Folder) })
                {
                    window.Apply("X", "Y");
                    window.Get<TextBox>("textBoxShapeFilePath").Text = path;
                    window.Click("buttonCreateShpFile");
                    Assert.Equal(new[] { "Invalid directory to create a shapefile" }, window.Messages);
                }

                // With X unchecked, the X coordinate column is missing from the imported table, so
                // the test expects a coordinate hint and a failure message.
                window.SetColumn(0, SupportedDBFFieldType.Double_Real, import: false);
                window.Apply("X", "Y");
                window.Get<TextBox>("textBoxShapeFilePath").Text = Path.Combine(window.Folder, "points.shp");
                window.Click("buttonCreateShpFile");
                Assert.EndsWith("Hint: Check X and Y Coords", window.Messages[0]);
                Assert.Equal("Failed to create a shapefile", window.Messages.Last());
            });
        }

        [Fact]
        public void SaveAs_DialogSetsTheShapefilePath()
        {
            MainWindow.Run(window =>
            {
                window.ReadCsv(window.WriteCsv(PointsCsv));
                window.Apply("X", "Y");
                string shp = Path.Combine(window.Folder, "chosen.shp");
                // The Save dialog is answered with chosen.shp, and the path box should then show
                // that path.
                window.ClickAndAnswerDialog("buttonSaveAs", shp);

                Assert.Equal(shp, window.Get<TextBox>("textBoxShapeFilePath").Text);
            });
        }
    }
}

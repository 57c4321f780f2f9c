/*
 * Test harness that opens a fresh FormCSVtoSHP in a new temporary folder and works it through
 * controls found by name. Run builds the window on a background STA thread, runs the test body
 * there and rethrows any failure on the caller's thread, waiting at most 30 seconds; disposing
 * closes the form and deletes the folder. The helpers build on Get to type paths, click buttons,
 * set a column's header, choose coordinates and answer modal dialogs with a timer.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ALDELIN.CSVtoSHP.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ALDELIN.CSVtoSHP.Tests
{
    /// <summary>
    /// Drives the shown main window through its controls, as a user would, on a thread of its
    /// own so that a test that hangs fails after a time.
    /// </summary>
    public sealed class MainWindow : IDisposable
    {
        public MainWindow()
        {
            // The "N" format gives 32 hex digits without hyphens, so each window has a folder of
            // its own.
            this.Folder = Path.Combine(Path.GetTempPath(), "csvtoshp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(this.Folder);
            this.Form = new FormCSVtoSHP();
            this.Form.Show();
        }

        public FormCSVtoSHP Form { get; private set; }
        public string Folder { get; private set; }

        public Header[] Headers
        {
            // The cast throws if the panel holds any control that is not a Header.
            get { return this.Get<FlowLayoutPanel>("flowLayoutPanelCsvHeaderCollector").Controls.Cast<Header>().ToArray(); }
        }

        public string[] Messages
        {
            // Only the third column of each list row, the message text, is returned.
            get { return this.Get<ListView>("listViewUserNotifications").Items.Cast<ListViewItem>().Select(item => item.SubItems[2].Text).ToArray(); }
        }

        public static void Run(Action<MainWindow> test)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (MainWindow window = new MainWindow())
                        test(window);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            });
            // WinForms controls and the common file dialogs require a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            // As a background thread, a hung window does not keep the test process alive after
            // Join gives up.
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(30)), "the window stopped answering");
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        public T Get<T>(string name) where T : Control
        {
            // Find with true searches nested containers. Single throws if no control, or more than
            // one control, has the name.
            return (T)this.Form.Controls.Find(name, true).Single();
        }

        public void Click(string buttonName)
        {
            this.Get<Button>(buttonName).PerformClick();
        }

        public string WriteCsv(params string[] lines)
        {
            // The file name is fixed, so a second WriteCsv in one test overwrites the first file.
            string path = Path.Combine(this.Folder, "points.csv");
            File.WriteAllLines(path, lines);
            return path;
        }

        public void ReadCsv(string path)
        {
            this.Get<TextBox>("textBoxCsvFilePath").Text = path;
            // The tests rely on this click reading the file already typed in the path box.
            this.Click("buttonBrowseCsvFile");
        }

        public void SetColumn(int index, Header.SupportedDBFFieldType type, bool import = true)
        {
            Header header = this.Headers[index];
            ((CheckBox)header.Controls.Find("checkBoxImportThisColumn", false).Single()).Checked = import;
            ((ComboBox)header.Controls.Find("comboBoxDBFFieldType", false).Single()).SelectedItem = type;
        }

        public void Apply(string xColumn, string yColumn)
        {
            this.Get<ComboBox>("comboBoxXCoord").SelectedItem = xColumn;
            this.Get<ComboBox>("comboBoxYCoord").SelectedItem = yColumn;
            this.Click("buttonApply");
        }

        /// <summary>
        /// Clicks the button that opens a file dialog or message box and, once it has been up for
        /// a while, types the file name (if any) into it and presses its Open, Save or OK button.
        /// </summary>
        public void ClickAndAnswerDialog(string buttonName, string fileName)
        {
            int ticksShown = 0;
            // A Forms timer ticks through the UI thread's message loop, and the modal dialog pumps
            // its own loop, so ticks still arrive while Click blocks.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form != this.Form && form.Modal);
                // The counter only rises once a dialog is open, so the helper acts on the third
                // tick that sees the dialog, about 600 ms after it first appears.
                if (dialog == null || ++ticksShown < 3)
                    return;
                if (fileName != null)
                    dialog.Controls.OfType<ComboBox>().Single(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                dialog.Controls.OfType<Button>().Single(button => button.Text == "Open" || button.Text == "Save" || button.Text == "OK").PerformClick();
            };
            timer.Start();
            this.Click(buttonName);
            // Click returns only after the dialog closes, and disposing the timer stops further
            // ticks.
            timer.Dispose();
        }

        public void Dispose()
        {
            this.Form.Dispose();
            Directory.Delete(this.Folder, true);
        }
    }
}

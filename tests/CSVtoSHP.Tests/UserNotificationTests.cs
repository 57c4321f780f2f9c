/*
 * Tests of the notification list: double-clicking a message should focus the control it names, and
 * UserNotification.Clear should keep the list's columns. DoubleClickMessage selects exactly one
 * item and then raises the double-click through reflection, because Control.OnDoubleClick is
 * protected.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ALDELIN.CSVtoSHP.Support;
using Xunit;
using static ALDELIN.CSVtoSHP.Forms.Header;

namespace ALDELIN.CSVtoSHP.Tests
{
    public class UserNotificationTests
    {
        private static void DoubleClickMessage(MainWindow window, int index)
        {
            ListView messages = window.Get<ListView>("listViewUserNotifications");
            messages.SelectedItems.Clear();
            messages.Items[index].Selected = true;
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(messages, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void DoubleClickingAMessage_FlashesAndSelectsTheControlItNames()
        {
            MainWindow.Run(window =>
            {
                // Name and Note hold letters, so typing both as Double_Real makes Apply report
                // mismatches.
                window.ReadCsv(window.WriteCsv("X,Y,Name,Note", "1,2,a,b", "3,4,c,d", "5,6,e,f"));
                window.SetColumn(2, SupportedDBFFieldType.Double_Real);
                window.SetColumn(3, SupportedDBFFieldType.Double_Real);
                window.Apply("X", "Y");
                // The headers lie in the split container, which keeps its own active control.
                SplitContainer body = window.Get<SplitContainer>("splitContainerBody");
                Control before = body.ActiveControl;

                // The sixth message tells that checking stopped, and names no control.
                DoubleClickMessage(window, 5);
                Assert.Same(before, body.ActiveControl);

                DoubleClickMessage(window, 0);
                // The first message refers to the Name column, so its header should become the
                // split container's active control.
                Assert.Same(window.Headers[2], body.ActiveControl);
                Assert.True(window.Headers[2].Enabled);
            });
        }

        [Fact]
        public void Clear_KeepsTheColumnsThatShowTheNextMessages()
        {
            MainWindow.Run(window =>
            {
                UserNotification notification = new UserNotification(window.Get<ListView>("listViewUserNotifications"));
                notification.Add("first", UserNotification.UNImageKey.Info);
                notification.Clear();
                notification.Add("second", UserNotification.UNImageKey.Info);

                // If Clear removed the columns, the added message would have nowhere to show.
                Assert.Equal(3, window.Get<ListView>("listViewUserNotifications").Columns.Count);
                Assert.Equal(new[] { "second" }, window.Messages);
            });
        }
    }
}

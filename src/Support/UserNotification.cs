/*
 * Turns a ListView into a message log. The constructor sets up a details view with icon, number
 * and message columns and hooks double-click. Add records the text, shows a numbered row and bumps
 * its kind's count, and Clear resets rows, text and counts. A row added with a control keeps it in
 * its Tag, and double-clicking that row blinks the control and selects it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ALDELIN.CSVtoSHP.Support
{
	public class UserNotification
	{
		private delegate void InvokeDelegate();
		private int id;

		private Control UNSourceControl;

		public UserNotification(ListView listView)
		{
			ListView = listView;
			// ListView must already be assigned, because InitializeFields calls Clear, which
			// empties its items.
			InitializeFields();
			InitializeVisually();
			InitializeEvents();
		}

		public void Clear()
		{
			Messages.Clear();
			// Only the items go; the columns stay.
			ListView.Items.Clear();
			MessagesWarning = MessagesError = MessagesInfo = 0;
		}

		public void Add(string message, UNImageKey imageKey, Control control = null)
		{
			Messages.Add(message);
			ListViewItem lvi = new ListViewItem();
			// The key is the enum name, matching the keys registered in PopulateImageList.
			lvi.ImageKey = imageKey.ToString();
			// The item's own text stays empty under the image column, and these two sub-items fill
			// the number and message columns.
			lvi.SubItems.Add(ID.ToString());
			lvi.SubItems.Add(message);

			ListView.Items.Add(lvi);
			UpdateMessageTypeCount(imageKey);
			if (control != null)
				lvi.Tag = control;
		}

		public ListView ListView { get; private set; }
		public List<string> Messages { get; private set;}

		public int MessagesWarning { get; private set; }
		public int MessagesError { get; private set; }
		public int MessagesInfo { get; private set; }

		/// <summary>
		/// Each read increments first, so numbers start at 1. Clear never resets this counter, so
		/// numbering continues after a clear.
		/// </summary>
		private int ID
		{
			get
			{
				id++;
				return id;
			}
		}


		private void InitializeFields()
		{
			Messages = new List<string>();
			Clear();
		}

		private void InitializeVisually()
		{

			ListView.FullRowSelect = true;
			ListView.GridLines = true;
			ListView.ShowItemToolTips = true;
			ListView.UseCompatibleStateImageBehavior = false;
			ListView.View = View.Details;

			PopulateImageList();
			AddColumns();	
		}

		private void InitializeEvents()
		{
			ListView.DoubleClick += ListView_DoubleClick;

		}

		private void PopulateImageList()
		{
			ListView.SmallImageList = new ImageList();
			ListView.SmallImageList.Images.Add(UNImageKey.Error.ToString(), Properties.Resources.UserNotificationError);
			ListView.SmallImageList.Images.Add(UNImageKey.Warning.ToString(), Properties.Resources.WarningAll);
			ListView.SmallImageList.Images.Add(UNImageKey.Info.ToString(), Properties.Resources.UserNotificationInfo);
		}

		private void AddColumns()
		{
			ListView.Columns.Clear();

			ColumnHeader ch = new ColumnHeader();
			ch.Name = "Image";
			ch.Text = "";
			ch.Width = 20;
			ListView.Columns.Add(ch);

			ch = new ColumnHeader();
			ch.Name = "Number";
			ch.Text = "#";
			ch.Width = 30;
			ListView.Columns.Add(ch);

			ch = new ColumnHeader();
			ch.Name = "Message";
			ch.Text = "Message";
			ch.Width = 600;
			ListView.Columns.Add(ch);
		}

		private void UpdateMessageTypeCount(UNImageKey imageKey)
		{
			switch (imageKey)
			{
				case UNImageKey.Error:
					MessagesError++;
					break;
				case UNImageKey.Warning:
					MessagesWarning++;
					break;
				case UNImageKey.Info:
					MessagesInfo++;
					break;
			}
		}

		private void HighLightControl()
		{
			// Nothing happens unless exactly one row is selected, and rows added without a control
			// have a null Tag and are skipped.
			if (ListView.SelectedItems.Count != 1)
				return;
			
			ListViewItem item = ListView.SelectedItems[0];

			Control source = (Control)item.Tag;
			if (source != null)
			{
				UNSourceControl = source;
				// The flash runs on the control's own thread, and Invoke returns when it is done.
				source.Invoke(new InvokeDelegate(FlashSourceControl));
			}
		}

		private void FlashSourceControl()
		{
			// Six toggles of Enabled, 100 ms apart, end in the starting state after about 600 ms
			// of blocking the control's thread.
			for (int iCounter = 0; iCounter < 6; iCounter++)
			{
				UNSourceControl.Enabled = !UNSourceControl.Enabled;
				UNSourceControl.Refresh();
				Thread.Sleep(100);
			}
			UNSourceControl.Select();
		}

		private void ListView_DoubleClick(object sender, System.EventArgs e)
		{
			HighLightControl();
		}

		#region Enumeration

		public enum UNImageKey
		{
			Error,
			Warning,
			Info
		}
		#endregion
	}
}

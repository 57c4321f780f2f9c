/*
 * Defines a DataColumn that keeps a DBF field type and an associated Windows Forms control, and
 * sets the column's .NET DataType from that field type when it is built.
 */
using static ALDELIN.CSVtoSHP.Forms.Header;
using System.Data;
using System;
using System.Windows.Forms;

namespace ALDELIN.CSVtoSHP.Components
{
	class DBFColumn : DataColumn
	{
		#region Constructors
		
		public DBFColumn(string columnName, SupportedDBFFieldType DBFFieldType, Control control) : base(columnName)
		{
			DataType = GetDataType(DBFFieldType);
			this.DBFFieldType = DBFFieldType;
			Control = control;
		}
		
		#endregion
		#region Properties

		public SupportedDBFFieldType DBFFieldType { get; set;  }
		public Control Control { get; private set;  }
		#endregion
		#region Data type conv


		private static Type GetDataType(SupportedDBFFieldType dataType)
		{
			switch (dataType)
			{
				case SupportedDBFFieldType.Text_String:
					return typeof(String);
				case SupportedDBFFieldType.Double_Real:
					return typeof(Double);
				case SupportedDBFFieldType.Integer:
					return typeof(int);
				case SupportedDBFFieldType.Boolean:
					return typeof(Boolean);
				case SupportedDBFFieldType.DateTime:
				case SupportedDBFFieldType.Date:
					return typeof(DateTime);

					
				// Text_String and any unlisted field type become String, and Date and DateTime
				// both become DateTime, so only DBFFieldType tells those two apart.
				default:
					return typeof(String);
			}
			}

		#endregion
	}
}

// Stand-in for the Haestad.Shapefile library, which can't be had: it writes a shapefile (.shp,
// .shx, .dbf) record by record through NetTopologySuite.IO.Esri.Shapefile. See README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Haestad.Support.Support;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri.Dbf.Fields;
using NetTopologySuite.IO.Esri.Shapefiles.Writers;
using EsriShapefile = NetTopologySuite.IO.Esri.Shapefile;
using EsriShapeType = NetTopologySuite.IO.Esri.ShapeType;

namespace Haestad.Shapefile
{
	public class ShapefileDataSourceWriter
	{
		// A dBASE date has no time, so a DateTime field is a character field of this text.
		private const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

		private ShapefileWriter writer;
		private readonly Dictionary<string, DBFFieldType> fieldTypes = new Dictionary<string, DBFFieldType>();

		public bool CreateDataFile(string fileName, DBFFieldInfo[] fields, bool overwrite, ShapeType shapeType)
		{
			if (File.Exists(fileName) && !overwrite)
				return false;

			try
			{
				ShapefileWriterOptions options = new ShapefileWriterOptions((EsriShapeType)shapeType);
				this.fieldTypes.Clear();
				foreach (DBFFieldInfo field in fields)
				{
					this.fieldTypes.Add(field.FieldName, field.FieldType);
					switch (field.FieldType)
					{
						case DBFFieldType.Char:
							options.AddCharacterField(field.FieldName, field.FieldLength);
							break;
						case DBFFieldType.Double:
							options.AddNumericDoubleField(field.FieldName);
							break;
						case DBFFieldType.Integer:
							options.AddNumericInt32Field(field.FieldName);
							break;
						case DBFFieldType.Logical:
							options.AddLogicalField(field.FieldName);
							break;
						case DBFFieldType.Date:
							options.AddDateField(field.FieldName);
							break;
						case DBFFieldType.DateTime:
							options.AddCharacterField(field.FieldName, DateTimeFormat.Length);
							break;
					}
				}
				this.writer = EsriShapefile.OpenWrite(fileName, options);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public void AddRecordBegin()
		{
			foreach (DbfField field in this.writer.Fields)
				field.Value = null;
		}

		public bool WriteFieldData(object value, string fieldName)
		{
			DBFFieldType fieldType;
			if (!this.fieldTypes.TryGetValue(fieldName, out fieldType))
				return false;

			try
			{
				if (value is DBNull)
					value = null;
				else if (value != null && fieldType == DBFFieldType.DateTime)
					value = ((DateTime)value).ToString(DateTimeFormat, CultureInfo.InvariantCulture);
				this.writer.Fields[fieldName].Value = value;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public bool WritePointGeometry(GeometryPoint point)
		{
			this.writer.Geometry = new Point(point.X, point.Y);
			return true;
		}

		public void AddRecordEnd()
		{
			this.writer.Write();
		}

		// Each record is written by AddRecordEnd; Close finishes the files.
		public void Flush()
		{
		}

		public void Close()
		{
			if (this.writer != null)
				this.writer.Dispose();
			this.writer = null;
		}
	}
}

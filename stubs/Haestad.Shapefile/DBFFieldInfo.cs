// Stand-in for the Haestad.Shapefile library, which can't be had: the field description, field
// types and shape type that CSVtoSHP hands to ShapefileDataSourceWriter. See README.md.
namespace Haestad.Shapefile
{
	public class DBFFieldInfo
	{
		// A dBASE character field holds at most 254 characters.
		public const int MaxTextFieldLength = 254;

		public string FieldName { get; set; }
		public DBFFieldType FieldType { get; set; }
		public int FieldLength { get; set; }
	}

	public enum DBFFieldType
	{
		Char,
		Double,
		Integer,
		Logical,
		Date,
		DateTime
	}

	// The shape type codes of the shapefile format.
	public enum ShapeType
	{
		Point = 1
	}
}

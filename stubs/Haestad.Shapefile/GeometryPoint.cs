// Stand-in for the Haestad.Shapefile library, which can't be had: a point that
// ShapefileDataSourceWriter writes as a record's geometry. See README.md.
namespace Haestad.Support.Support
{
	public class GeometryPoint
	{
		public GeometryPoint(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double X { get; private set; }
		public double Y { get; private set; }
	}
}

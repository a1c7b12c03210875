/*
 * Mouse tools the viewer can switch between: pan and four zoom tools.
 */
namespace GarteTo.Reporting.Silverlight.Client
{
	public enum ActiveTool
	{
		Pan,
		DynamicZoom,
		ZoomToRegion,
		ZoomIn,
		ZoomOut
	}
}

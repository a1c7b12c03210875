/*
 * Two page layout models: Single and Continued.
 */
namespace GarteTo.Reporting.Silverlight.Client
{
	public enum PageModel
	{
		Single,
		Continued,
	}
}

/*
 * Document lifecycle states, from Init through Loaded, plus Search, Disposed and Error.
 */
namespace GarteTo.Reporting.Silverlight.Client
{
	internal enum DocumentState
	{
		Init,
		Rendering,
		Loading,
		Loaded,
		Search,
		Disposed,
		Error
	}
}

/*
 * Zoom choices: a set scale, fit the whole page, or fit the page width.
 */
namespace GarteTo.Reporting.Silverlight.Client {
	public enum ZoomMode {
		Scale,                     
		WholePage,               
		PageWidth,                    
	}
}

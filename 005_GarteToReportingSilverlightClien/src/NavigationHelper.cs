/*
 * Opens a URI in a new browser window. It picks the method by environment. With the HTML bridge
 * disabled or a user agent containing "webkit", it programmatically clicks a hyperlink button
 * targeting _blank. Otherwise, maximize opens a window sized to the screen's available area
 * without toolbars. A normal request uses an 800 by 800 popup when popups are allowed, or else a
 * window.open-style Navigate with a matching features string.
 */
namespace GarteTo.Reporting.Silverlight.Client
{
		#region Using

	using System;
	using System.Windows.Browser;
	using System.Windows.Controls;
	
		#endregion

	public static class NavigationHelper
	{
		/// <summary>
		/// The one-argument overload opens a window that is not maximized.
		/// </summary>
		public static void Navigate(Uri navigationUri)
		{
			Navigate(navigationUri, false);
		}

		/// <summary>
		/// Exposes the protected OnClick so code can start HyperlinkButton navigation without a
		/// user click.
		/// </summary>
		private class NavigationButton : HyperlinkButton
		{
			public void PerformClick()
			{
				OnClick();
			}
		}

		public static void Navigate(Uri navigationUri, bool maximize)
		{
			if (!HtmlPage.IsEnabled || IsWebKitBrowser())
			{
				NavigationButton button = new NavigationButton { NavigateUri = navigationUri, TargetName = "_blank" };
				button.PerformClick();

			} else if (maximize)
			{
				HtmlPage.Window.Navigate(navigationUri, "_blank", String.Format("top=0," + "left=0," + "width={0}," +
					"height={1}," + "scrollbars=0," + "menubar=0," + "location=0," + "resizable=0," + "status=0," +
					"toolbar=0", HtmlPage.Window.Eval("screen.availWidth"), HtmlPage.Window.Eval("screen.availHeight")));
			}
			else
			{
				if (HtmlPage.IsPopupWindowAllowed)
				{
					HtmlPage.PopupWindow(navigationUri, "new", new HtmlPopupWindowOptions
					{
						Left = 0,
						Top = 0,
						Width = 800,
						Height = 800,
						Scrollbars = true,
						Menubar = true,
						Location = true,
						Resizeable = false,
						Status = true,
						Toolbar = true
					});
				}
				else
				{
					// Produces
					// "width=800,height=800,scrollbars=1,menubar=1,location=1,resizable=0,status=1,toolbar=1",
					// mirroring the popup options above.
					HtmlPage.Window.Navigate(navigationUri, "_blank", String.Format("top=0," + "left=0," + "width={0}," +
						"height={1}," + "scrollbars={2}," + "menubar={3}," + "location={4}," + "resizable={5}," + "status={6}," +
						"toolbar={7}", 800, 800, 1, 1, 1, 0, 1, 1));
				}
			}
		}

		private static bool IsWebKitBrowser()
		{
			// Lowercasing makes the "webkit" match case-insensitive.
			return HtmlPage.BrowserInformation.UserAgent.ToLower().Contains("webkit");
		}
	}
}

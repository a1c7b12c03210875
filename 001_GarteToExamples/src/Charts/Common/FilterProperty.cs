/*
 * Declares the callback signature for filter property events, taking the sender and a
 * FilterPropertyEvantArgs.
 */
namespace GarteTo.Examples.Charts.Common
{
    public delegate void FilterPropertyEventHandler(object sender, FilterPropertyEvantArgs e);
}

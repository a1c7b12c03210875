/*
 * Declares two internal enums: TreeImages, with eight members starting at SampleDefault = 0, and
 * NodeType, which separates Sample from Folder.
 */
using System.Windows.Forms;
using GarteTo.Framework.Localization;
using ComponentFactory.Krypton.Toolkit;

namespace GarteTo.Examples.Olap
{
    internal enum TreeImages
    {
        SampleDefault,
        FolderOpened,
        FolderClosed,
        SampleChart,
        SampleOLAP,
        SampleGauges,
        SampleSSR,
        SampleDashboard
    }

    internal enum NodeType
    {
        Sample,
        Folder
    }
}

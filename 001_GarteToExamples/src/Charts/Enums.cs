/*
 * Defines the node kinds and the image choices for a sample tree.
 */
namespace GarteTo.Examples.Charts
{
    enum NodeType : byte
    {
        /// <summary>
        /// Numbering starts at 1, so Sample is 2 and a zero value matches no member.
        /// </summary>
        Folder = 1,
        Sample
    }

    enum TreeImages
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
}

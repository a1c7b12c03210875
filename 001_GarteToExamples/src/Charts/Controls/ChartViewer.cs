namespace GarteTo.Examples.Charts.Controls
{
    /// <summary>
    /// The samples' chart viewer. It is the library's viewer, so a page with several charts can
    /// hand its viewers to QuestionRunDesigner.
    /// </summary>
    public class ChartViewer : GarteTo.Charts.Windows.Forms.ChartViewer
    {
    }
}

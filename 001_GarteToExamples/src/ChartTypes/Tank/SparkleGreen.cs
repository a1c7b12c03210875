namespace GarteTo.Examples.ChartTypes.Tank
{
    public partial class SparkleGreen : Charts.BaseUserControl
    {

    }
}

namespace GarteTo.Examples.Charts
{
    /// <summary>
    /// A data point of the samples' own sources; chart series bind to X and Y by name.
    /// </summary>
    public class Point
    {
        private readonly double x;
        private readonly double y;

        public Point(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        public double X
        {
            get { return x; }
        }

        public double Y
        {
            get { return y; }
        }
    }
}

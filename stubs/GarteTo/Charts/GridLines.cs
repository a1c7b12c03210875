// Stand-in for the product library's chart grid lines: bands and lines across the plot along one axis.
using System.Drawing;
using GarteTo.Framework.Drawing;

namespace GarteTo.Charts
{
    /// <summary>
    /// Bands between MinLimit and MaxLimit along the axis named by Direction, one every Step from
    /// Origin (or Divisions equal parts), filled in turn with Fill and AlternativeFill, with a line of
    /// the Stroke colour at each step. A limit is a value of the axis or a percentage of its range
    /// ("90%"); without one the grid goes to the end of the axis.
    /// </summary>
    public class GridLines
    {
        public string Direction { get; set; }
        public string MinLimit { get; set; }
        public string MaxLimit { get; set; }
        public double Origin { get; set; }
        public double Step { get; set; }
        public int Divisions { get; set; }
        public Fill Fill { get; set; }
        public Fill AlternativeFill { get; set; }
        public Color Stroke { get; set; }
    }
}

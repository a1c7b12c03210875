namespace GarteTo.Examples.ChartTypes.Thermometer {
    /// <summary>
    /// Sparkle blue example.
    /// </summary>
    public partial class SparkleBlue : Charts.BaseUserControl {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SparkleBlue"/> class.
        /// </summary>
        public SparkleBlue() {
            // Creates chartViewer1, loads its chart from the stored resource string and docks it
            // to fill the panel.
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Медод, который запускает графический дизайнер для данной диаграммы.
        /// </summary>
        public override void RunDesigner() {
            // Hands off to the viewer, which opens the designer on this panel's chart.
            this.chartViewer1.RunDesigner();
        }

        #endregion
    }
}

namespace GarteTo.Examples.ChartTypes.Area {
    public partial class Simple : Charts.BaseUserControl {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public Simple() {
            // Creates and loads chartViewer1, which RunDesigner needs to be non-null.
            this.InitializeComponent();
        }

        /// <summary>
        /// Медод, который запускает графический дизайнер для данной диаграммы.
        /// </summary>
        public override void RunDesigner() {
            // Opens the designer for this panel's chart.
            this.chartViewer1.RunDesigner();
        }
    }
}

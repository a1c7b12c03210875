namespace GarteTo.Examples.ChartTypes.Line {
    /// <summary>
    /// Красивая диаграмма вида "Silver" (Серебристый).
    /// </summary>
    public partial class Silver : Charts.BaseUserControl {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public Silver() {
            // Only this call creates chartViewer1, so it must precede any RunDesigner call.
            this.InitializeComponent();
        }

        /// <summary>
        /// Медод, который запускает графический дизайнер для данной диаграммы.
        /// </summary>
        public override void RunDesigner() {
            // Opens the designer on the chart held by chartViewer1.
            this.chartViewer1.RunDesigner();
        }
    }
}

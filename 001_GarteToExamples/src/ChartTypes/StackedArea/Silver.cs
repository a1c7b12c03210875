namespace GarteTo.Examples.ChartTypes.StackedArea {
    /// <summary>
    /// Красивая диаграмма вида "Silver" (Серебристый).
    /// </summary>
    public partial class Silver : Charts.BaseUserControl {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public Silver() {
            // Must run before RunDesigner, since only this call assigns chartViewer1.
            this.InitializeComponent();
        }

        /// <summary>
        /// Медод, который запускает графический дизайнер для данной диаграммы.
        /// </summary>
        public override void RunDesigner() {
            // Opens the designer on the chart held by this panel's viewer.
            this.chartViewer1.RunDesigner();
        }
    }
}

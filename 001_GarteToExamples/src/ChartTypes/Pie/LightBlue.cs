namespace GarteTo.Examples.ChartTypes.Pie {
    /// <summary>
    /// Пример круговой диаграммы светло-синего цвета.
    /// </summary>
    public partial class LightBlue : Charts.BaseUserControl {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public LightBlue() {
            // Loads the pie chart from the stored resource and docks the viewer; chartViewer1 is
            // null before this.
            InitializeComponent();
        }

        /// <summary>
        /// Медод, который запускает графический дизайнер для данной диаграммы.
        /// </summary>
        public override void RunDesigner() {
            // Opens the designer on this panel's own chart viewer.
            this.chartViewer1.RunDesigner();
        }
    }
}

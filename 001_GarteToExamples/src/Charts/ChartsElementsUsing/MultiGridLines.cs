/*
 * Shows a chart whose layout is stored inline as XML in ChartStream and whose points are supplied
 * at run time. OnLoad registers GetDataForSeries1's list as a data source and then reloads the
 * viewer.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using GarteTo.Charts;
using GarteTo.Charts.Windows.Forms;
using GarteTo.Framework;
using GarteTo.Instrumentation;
using GarteTo.Examples.Charts.Controls;

namespace GarteTo.Examples.Charts.ChartsElementsUsing
{
	/// <summary>
	/// chart sample with MultiGridLines element
	/// </summary>
	public class MultiGridLines : BaseUserControl
	{
		private GarteTo.Examples.Charts.Controls.ChartViewer chartViewer1;
	
		private System.ComponentModel.Container components = null;

		public MultiGridLines()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null ) components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent() 
		{
			this.chartViewer1 = new GarteTo.Examples.Charts.Controls.ChartViewer();
			this.SuspendLayout();
			// 
			// chartViewer1
			// 
			this.chartViewer1.ChartStream = "<?xml version=\"1.0\" encoding=\"utf-16\" standalone=\"yes\"?><root type=\"P" +
				"erpetuumSoft.Charts.Chart\" id=\"1\" version=\"2\" MeasureUnit=\"Pixel\" Size=\"2025;121" +
				"2.5\" GridStep=\"50\" Name=\"Chart\"><Elements type=\"GarteTo.Instrumentation.Mod" +
				"el.ElementCollection\" id=\"2\"><Item type=\"GarteTo.Charts.ChartArea\" id=\"3\" " +
				"Center=\"1012.5;606.25\" Margins=\"31.25; 31.25; 31.25; 62.5\" Dock=\"Client\" Size=\"20" +
				"25;1212.5\" Name=\"ChartArea1\"><Elements type=\"GarteTo.Instrumentation.Model.Ele" +
				"mentCollection\" id=\"4\"><Item type=\"GarteTo.Charts.Axis\" id=\"5\" IsDiscrete=\"t" +
				"rue\" MaxValue=\"100%\" Name=\"AxisX1\" MinValue=\"0\" CrossValue=\"0\"><Elements type=\"Pe" +
				"rpetuumSoft.Instrumentation.Model.ElementCollection\" id=\"6\"><Item type=\"PerpetuumSo" +
				"ft.Instrumentation.Model.Ticks\" id=\"7\" Length=\"37.5\" Origin=\"0\" Dock=\"Center\" Dist" +
				"ance=\"-18.75\" SubLength=\"18.75\" Name=\"Ticks2\" SubTicksPosition=\"Center\" SubDivisio" +
				"ns=\"2\" Step=\"1\"><Expressions type=\"GarteTo.Instrumentation.Model.ExpressionBin" +
				"dingCollection\" id=\"8\" /><Stroke type=\"GarteTo.Framework.Drawing.SimpleStroke\"" +
				" id=\"9\" Width=\"1\" /></Item><Item type=\"GarteTo.Instrumentation.Model.ScaleLabel" +
				"s\" id=\"10\" Dock=\"Outside\" Distance=\"18.75\" MinLimit=\"1\" Name=\"ScaleLabels1\" TextR" +
				"otationMode=\"Screen\" OddLabelsDistance=\"0\"><Format type=\"GarteTo.Framework.Text" +
				".TextFormat\" id=\"11\" UseCultureSettings=\"true\" UseGroupSeparator=\"true\" /><Font type" +
				"=\"GarteTo.Framework.Drawing.FontDescriptor\" id=\"12\" FamilyName=\"Microsoft Sans" +
				" Serif\" /><Expressions type=\"GarteTo.Instrumentation.Model.ExpressionBindingCollec" +
				"tion\" id=\"13\" /></Item><Item type=\"GarteTo.Charts.GridLines\" id=\"14\" MinLimit=" +
				"\"0\" Origin=\"0\" Name=\"GridLines1\" Step=\"1\"><Fill type=\"GarteTo.Framework.Drawi" +
				"ng.SolidFill\" id=\"15\" Color=\"64, 0, 128, 0\" /><Expressions type=\"GarteTo.Instru" +
				"mentation.Model.ExpressionBindingCollection\" id=\"16\" /><AlternativeFill type=\"Perpetu" +
				"umSoft.Framework.Drawing.SolidFill\" id=\"17\" Color=\"64, 255, 0, 0\" /></Item><Item type" +
				"=\"GarteTo.Instrumentation.Model.ScaleTitle\" id=\"18\" Padding=\"15.625\" Dock=\"Insi" +
				"de\" Distance=\"-59.375\" Name=\"ScaleTitle1\" Text=\"Axis X\" TextAlignment=\"Far\" TextRot" +
				"ationMode=\"Screen\" OddLabelsDistance=\"0\"><Format type=\"GarteTo.Framework.Text.Te" +
				"xtFormat\" id=\"19\" UseCultureSettings=\"true\" UseGroupSeparator=\"true\" /><Font type=\"P" +
				"erpetuumSoft.Framework.Drawing.FontDescriptor\" id=\"20\" FamilyName=\"Microsoft Sans Se" +
				"rif\" Italic=\"On\" /><Expressions type=\"GarteTo.Instrumentation.Model.ExpressionBin" +
				"dingCollection\" id=\"21\" /><Colorizer type=\"GarteTo.Instrumentation.Model.Drawing" +
				".SingleColorColorizer\" id=\"22\" Color=\"Blue\" /></Item></Elements><Expressions type=\"P" +
				"erpetuumSoft.Instrumentation.Model.ExpressionBindingCollection\" id=\"23\" /><Stroke type" +
				"=\"GarteTo.Framework.Drawing.SimpleStroke\" id=\"24\" Width=\"1\" /></Item><Item typ" +
				"e=\"GarteTo.Charts.Axis\" id=\"25\" Direction=\"Y\" Name=\"AxisY1\" CrossValue=\"0\"><" +
				"Elements type=\"GarteTo.Instrumentation.Model.ElementCollection\" id=\"26\"><Item ty" +
				"pe=\"GarteTo.Charts.GridLines\" id=\"27\" MinLimit=\"0\" Origin=\"0\" Name=\"GridLines" +
				"2\" MaxLimit=\"100%\" Step=\"2\"><Fill type=\"GarteTo.Framework.Drawing.SolidFill\" i" +
				"d=\"28\" Color=\"64, 0, 128, 128\" /><Expressions type=\"GarteTo.Instrumentation.Mod" +
				"el.ExpressionBindingCollection\" id=\"29\" /><AlternativeFill type=\"GarteTo.Framewo" +
				"rk.Drawing.SolidFill\" id=\"30\" Color=\"64, 255, 255, 0\" /></Item><Item type=\"PerpetuumS" +
				"oft.Charts.GridLines\" id=\"31\" Origin=\"0\" Name=\"GridLines3\" MaxLimit=\"0\" Step=\"1\"><F" +
				"ill type=\"GarteTo.Framework.Drawing.SolidFill\" id=\"32\" Color=\"64, 64, 128, 0\" /" +
				"><Expressions type=\"GarteTo.Instrumentation.Model.ExpressionBindingCollection\" id=" +
				"\"33\" /><AlternativeFill type=\"GarteTo.Framework.Drawing.SolidFill\" id=\"34\" Colo" +
				"r=\"64, 255, 128, 128\" /></Item><Item type=\"GarteTo.Charts.GridLines\" id=\"35\" Di" +
				"visions=\"5\" Name=\"GridLines5\" MaxLimit=\"10%\"><Expressions type=\"GarteTo.Instrume" +
				"ntation.Model.ExpressionBindingCollection\" id=\"36\" /><Stroke type=\"GarteTo.Frame" +
				"work.Drawing.SimpleStroke\" id=\"37\" Width=\"1\" Color=\"Blue\" /></Item><Item type=\"Perp" +
				"etuumSoft.Charts.GridLines\" id=\"38\" MinLimit=\"90%\" Divisions=\"5\" Name=\"GridLines4\"><" +
				"Expressions type=\"GarteTo.Instrumentation.Model.ExpressionBindingCollection\" id=" +
				"\"39\" /><Stroke type=\"GarteTo.Framework.Drawing.SimpleStroke\" id=\"40\" Width=\"1\"" +
				" Color=\"Red\" /></Item><Item type=\"GarteTo.Instrumentation.Model.Ticks\" id=\"41\" " +
				"Length=\"25\" Origin=\"0\" Dock=\"Outside\" Distance=\"-25\" SubLength=\"9.375\" Name=\"Ticks1" +
				"\" SubTicksPosition=\"Far\" SubDivisions=\"2\" Step=\"1\"><Expressions type=\"GarteTo" +
				".Instrumentation.Model.ExpressionBindingCollection\" id=\"42\" /><Stroke type=\"Perpetuum" +
				"Soft.Framework.Drawing.SimpleStroke\" id=\"43\" Width=\"1\" /></Item><Item type=\"PerpetuumS" +
				"oft.Instrumentation.Model.ScaleLabels\" id=\"44\" Padding=\"15.625\" Origin=\"0\" Dock=\"Outs" +
				"ide\" Distance=\"-56.0625\" Position=\"Far\" Name=\"ScaleLabels3\" OddLabelsDistance=\"0\" St" +
				"ep=\"2\"><Format type=\"GarteTo.Framework.Text.TextFormat\" id=\"45\" UseCultureSetti" +
				"ngs=\"true\" UseGroupSeparator=\"true\" /><Font type=\"GarteTo.Framework.Drawing.Font" +
				"Descriptor\" id=\"46\" FamilyName=\"Microsoft Sans Serif\" /><Expressions type=\"Perpetuum" +
				"Soft.Instrumentation.Model.ExpressionBindingCollection\" id=\"47\" /></Item><Item type=\"P" +
				"erpetuumSoft.Instrumentation.Model.ScaleTitle\" id=\"48\" Padding=\"15.625\" Dock=\"Inside" +
				"\" Distance=\"81.0625\" Name=\"ScaleTitle2\" Text=\"Axis Y\" TextRotationMode=\"Screen\" Odd" +
				"LabelsDistance=\"0\"><Format type=\"GarteTo.Framework.Text.TextFormat\" id=\"49\" Use" +
				"CultureSettings=\"true\" UseGroupSeparator=\"true\" /><Font type=\"GarteTo.Framework." +
				"Drawing.FontDescriptor\" id=\"50\" FamilyName=\"Microsoft Sans Serif\" Italic=\"On\" /><Expre" +
				"ssions type=\"GarteTo.Instrumentation.Model.ExpressionBindingCollection\" id=\"51\" /" +
				"><Colorizer type=\"GarteTo.Instrumentation.Model.Drawing.SingleColorColorizer\" id=" +
				"\"52\" Color=\"Blue\" /></Item></Elements><Expressions type=\"GarteTo.Instrumentation" +
				".Model.ExpressionBindingCollection\" id=\"53\" /><Stroke type=\"GarteTo.Framework.Dra" +
				"wing.SimpleStroke\" id=\"54\" Width=\"1\" /><Arrow type=\"GarteTo.Charts.SharpAngleAx" +
				"isArrow\" id=\"55\" /></Item><Item type=\"GarteTo.Charts.Series\" id=\"56\" Name=\"Serie" +
				"s1\" LegendExpression=\"&quot;Series&quot;\" AutoArgument=\"false\" DataSource=\"Points1\" A" +
				"rgumentAxis=\"5\" ValueAxis=\"25\"><Expressions type=\"GarteTo.Instrumentation.Model." +
				"ExpressionBindingCollection\" id=\"57\" /><View type=\"GarteTo.Charts.SplineSeriesVie" +
				"w\" id=\"58\" DefaultLineWidth=\"8\"><Stroke type=\"GarteTo.Framework.Drawing.SimpleSt" +
				"roke\" id=\"59\" Width=\"10\" /></View><Elements type=\"GarteTo.Instrumentation.Model." +
				"ElementCollection\" id=\"60\" /><Values type=\"GarteTo.Charts.SeriesValueCollection\" " +
				"id=\"61\" /><Bindings type=\"GarteTo.Charts.SeriesBindingCollection\" id=\"62\"><Item " +
				"type=\"GarteTo.Charts.SeriesBinding\" id=\"63\" PropertyName=\"Y\" SeriesValueName=\"V" +
				"alue\" /><Item type=\"GarteTo.Charts.SeriesBinding\" id=\"64\" PropertyName=\"X\" Serie" +
				"sValueName=\"Argument\" /></Bindings></Item><Item type=\"GarteTo.Charts.Title\" id=\"65" +
				"\" Padding=\"62.5; 0; 0; 0\" DockingStyle=\"Outside\" TextAngle=\"0\" Center=\"1012.5;68.25\" " +
				"Size=\"2025;136.5\" DockingType=\"Top\" Name=\"Title1\" Text=\"Multi GridLines \"><Font type" +
				"=\"GarteTo.Framework.Drawing.FontDescriptor\" id=\"66\" Underline=\"Off\" Size=\"15.75" +
				"\" Bold=\"Off\" FamilyName=\"Arial\" Italic=\"Off\" /><TextFill type=\"GarteTo.Framewo" +
				"rk.Drawing.SolidFill\" id=\"67\" Color=\"Black\" /><Expressions type=\"GarteTo.Instru" +
				"mentation.Model.ExpressionBindingCollection\" id=\"68\" /></Item><Item type=\"PerpetuumSof" +
				"t.Charts.Legend\" id=\"69\" DockingStyle=\"Outside\" Center=\"127.6875;191\" Size=\"255.375;1" +
				"09\" DockingType=\"Left\" ItemMargins=\"10; 10; 10; 10\" Name=\"Legend1\" Alignment=\"Near\">" +
				"<Font type=\"GarteTo.Framework.Drawing.FontDescriptor\" id=\"70\" FamilyName=\"Micros" +
				"oft Sans Serif\" /><TextFill type=\"GarteTo.Framework.Drawing.SolidFill\" id=\"71\" Co" +
				"lor=\"Black\" /><Expressions type=\"GarteTo.Instrumentation.Model.ExpressionBindingCo" +
				"llection\" id=\"72\" /></Item></Elements><Palette type=\"GarteTo.Charts.PaletteRainbo" +
				"w\" id=\"73\" /><Expressions type=\"GarteTo.Instrumentation.Model.ExpressionBindingCol" +
				"lection\" id=\"74\" /></Item></Elements><Parameters type=\"GarteTo.Instrumentation.Mo" +
				"del.ParameterCollection\" id=\"75\" /><Fill type=\"GarteTo.Framework.Drawing.LinearGr" +
				"adientFill\" id=\"76\" EndColor=\"LightCyan\" StartColor=\"LavenderBlush\" /><Expressions ty" +
				"pe=\"GarteTo.Instrumentation.Model.ExpressionBindingCollection\" id=\"77\" /><Styles t" +
				"ype=\"GarteTo.Instrumentation.Styles.StyleCollection\" id=\"78\" /></root>";
			this.chartViewer1.Cursor = System.Windows.Forms.Cursors.Default;
			this.chartViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chartViewer1.Location = new System.Drawing.Point(0, 0);
			this.chartViewer1.Name = "chartViewer1";
			this.chartViewer1.Size = new System.Drawing.Size(648, 416);
			this.chartViewer1.TabIndex = 3;
			// 
			// MultiGridLines
			// 
			this.Controls.Add(this.chartViewer1);
			this.Name = "MultiGridLines";
			this.Size = new System.Drawing.Size(648, 416);
			this.ResumeLayout(false);

		}

		public override void RunDesigner() 
		{
			chartViewer1.RunDesigner();		
		}

		private IEnumerable GetDataForSeries1() 
		{
			ArrayList arrayList = new ArrayList();
			// Each value is paired with its index as X, so these 14 values give points from (0, 8)
			// to (13, 3).
			double[] arrSrc = new double[] {8, 11, 11, 7, 3 , 2, 1.5, 0, -3, -7, -6, -1, 0, 3};
			
			for (int i = 0; i < arrSrc.Length; i++)
				arrayList.Add(new Point(i, arrSrc[i]));
				
			return arrayList;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The name "Points1" matches the series DataSource in ChartStream, and Reload comes
			// after the source is added.
			chartViewer1.DataSources.Add(
				new GarteTo.Charts.Windows.Forms.ChartDataSource(GetDataForSeries1(),"Points1"));
			chartViewer1.Reload();
		}
	}
}

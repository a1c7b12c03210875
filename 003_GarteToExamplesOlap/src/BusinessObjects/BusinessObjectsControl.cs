/*
 * Shows a grid over a cube whose data are random in-memory worker objects, not a database.
 * InitializeComponent builds the cube with a saved layout and binds the grid to it through Source.
 * OnLoad then gives the cube its data and joint field, and only after both are set does it raise
 * the change notification. CreateWorkerList makes each worker object with its own list of eight
 * work entries, and the layout's expressions read fields through the Works. prefix.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarteTo.Examples.Olap.Controls;
using GarteTo.Olap;
using GarteTo.Olap.Windows.Forms;
using DataCubeGrid = GarteTo.Examples.Olap.Controls.DataCubeGrid;

namespace GarteTo.Examples.Olap.BusinessObjects
{
	/// <summary>
	/// Summary description for BusinessObjectsControl.
	/// </summary>
	public class BusinessObjectsControl : System.Windows.Forms.UserControl
	{
		private DataCubeGrid dataCubeGrid1;
		/// <summary>
		/// Shared with dataCubeGrid1 through its Source property, so data set here in OnLoad is
		/// what the grid shows.
		/// </summary>
		private DataCube dataCube;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public BusinessObjectsControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dataCube = new GarteTo.Olap.DataCube();
			this.dataCubeGrid1 = new GarteTo.Examples.Olap.Controls.DataCubeGrid();
			this.SuspendLayout();
			// 
			// dataCube
			// 
            this.dataCube.Caption = "Works";
            this.dataCube.Layout = "<?xml version=\"1.0\" encoding=\"utf-16\" standalone=\"yes\"?><root type=\"PerpetuumSof" +
                "t.Olap.DataCubeSettings\" id=\"1\" version=\"2\"><DataCubeLayout type=\"PerpetuumSo" +
                "ft.Olap.DataCubeLayout\" id=\"2\"><InactiveFields type=\"GarteTo.Olap.Fields" +
                "Collection\" id=\"3\" /><YDimensions type=\"GarteTo.Olap.FieldsCollection\" id=" +
                "\"4\"><Item type=\"GarteTo.Olap.Field\" id=\"5\" DisplayExpression=\"\" Expressi" +
                "on=\"getMonth(Works.Date)\" Caption=\"Iteration\" /><Item type=\"GarteTo.Olap." +
                "Field\" id=\"6\" DisplayExpression=\"\" Expression=\"Works.Name\" Caption=\"Work\" /></" +
                "YDimensions><XDimensions type=\"GarteTo.Olap.FieldsCollection\" id=\"7\"><Item" +
                " type=\"GarteTo.Olap.Field\" id=\"8\" DisplayExpression=\"\" Expression=\"Name\"" +
                " Caption=\"Worker\" /></XDimensions><Facts type=\"GarteTo.Olap.FieldsCollecti" +
                "on\" id=\"9\"><Item type=\"GarteTo.Olap.Field\" id=\"10\" DisplayExpression=\"\" E" +
                "xpression=\"Works.HourSpent\" Caption=\"Hour spent\" /></Facts></DataCubeLayout><Sty" +
                "leSheet type=\"GarteTo.Olap.StyleSheet\" id=\"11\" Name=\"Gradient 1\"><ActiveC" +
                "ellStyle type=\"GarteTo.Olap.CellStyle\" id=\"12\" BackColor=\"RoyalBlue\" Font" +
                "=\"Arial, 8pt\" /><OddRowFactStyle type=\"GarteTo.Olap.CellStyle\" id=\"13\" /><T" +
                "otalStyle type=\"GarteTo.Olap.CellStyle\" id=\"14\" BackColor=\"LightSteelBlue\"" +
                " Font=\"Arial, 10pt\" /><EvenRowFactStyle type=\"GarteTo.Olap.CellStyle\" id=" +
                "\"15\" BackColor=\"AliceBlue\" Font=\"Arial, 10pt\" /><FieldCaptionStyle type=\"Perpe" +
                "tuumSoft.Olap.CellStyle\" id=\"16\" BackColor=\"LightSlateGray\" Gradient=\"Vertical" +
                "\" Font=\"Arial, 10pt\" GradientBackColor=\"LightSteelBlue\" /><FactBorder type=\"Pe" +
                "rpetuumSoft.Olap.CellBorder\" id=\"17\" HorizontalLineColor=\"Gainsboro\" VerticalLin" +
                "eColor=\"Gainsboro\" /><MainTotalStyle type=\"GarteTo.Olap.CellStyle\" id=\"18" +
                "\" BackColor=\"SteelBlue\" Font=\"Arial, 9.75pt, style=Bold\" /><TableCaptionStyle ty" +
                "pe=\"GarteTo.Olap.CellStyle\" id=\"19\" ForeColor=\"White\" BackColor=\"SteelBl" +
                "ue\" Font=\"Arial, 9.75pt, style=Bold\" /><XDimensionStyle type=\"GarteTo.Olap" +
                ".CellStyle\" id=\"20\" BackColor=\"SteelBlue\" Gradient=\"Vertical\" Font=\"Arial, 10pt" +
                "\" GradientBackColor=\"LightSkyBlue\" /><GroupTotalStyle type=\"GarteTo.Olap.Ce" +
                "llStyle\" id=\"21\" BackColor=\"LightBlue\" Font=\"Arial, 10pt\" /><YDimensionStyle ty" +
                "pe=\"GarteTo.Olap.CellStyle\" id=\"22\" BackColor=\"SteelBlue\" Gradient=\"Vertic" +
                "al\" Font=\"Arial, 10pt\" GradientBackColor=\"LightSkyBlue\" /><DimensionBorder type=" +
                "\"GarteTo.Olap.CellBorder\" id=\"23\" HorizontalLineColor=\"DarkGray\" VerticalL" +
                "ineColor=\"DarkGray\" /></StyleSheet></root>";
            this.dataCube.ShowSingleFact = true;
			// 
			// dataCubeGrid1
			// 
			this.dataCubeGrid1.Cursor = System.Windows.Forms.Cursors.Default;
			this.dataCubeGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataCubeGrid1.Location = new System.Drawing.Point(0, 0);
			this.dataCubeGrid1.Name = "dataCubeGrid1";
			this.dataCubeGrid1.Painter = new GarteTo.Olap.Windows.Forms.ProfessionalPainter();
			this.dataCubeGrid1.Size = new System.Drawing.Size(500, 300);
			this.dataCubeGrid1.Source = this.dataCube;
			this.dataCubeGrid1.TabIndex = 0;
			// 
			// BusinessObjectsControl
			// 
			this.Controls.Add(this.dataCubeGrid1);
			this.Name = "BusinessObjectsControl";
			this.Size = new System.Drawing.Size(500, 300);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The base handler runs first, then the cube gets its data; RaiseDataCubeChanged comes
		/// last so the cube is only told of the change once both DataSource and JointFields are
		/// set.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			dataCube.DataSource = CreateWorkerList();
			// The layout's expressions such as Works.Date and Works.HourSpent use this same Works
			// name.
			dataCube.JointFields = new string[]{"Works"};
			dataCube.RaiseDataCubeChanged();
		}

		private IList CreateWorkerList()
		{
			ArrayList workerList = new ArrayList();

			string[] workerNames = new string[]{"Brown", "Smith", "Gray", "Larman", "Lee", "Tompson"};
			Random random = new Random();
			for (int i = 0; i < workerNames.Length; i++)
			{
				// Next(4) returns 0 to 3, so each name gets 1 to 4 worker objects; six names give
				// 6 to 24 objects in all.
				int tasksCount = random.Next(4) + 1;
				for (int j = 0; j < tasksCount; j++)
				{
					// The month offset is 0 to tasksCount - 1. For example, with tasksCount 3 the
					// dates fall in this month or one or two months ahead.
					DateTime workDate = DateTime.Now.AddMonths(random.Next(tasksCount));
					// A new object is made on each pass, so the same name appears in several
					// separate objects.
					Worker worker = new Worker(workerNames[i]);
					worker.Works.Add(new Work("Learning", workDate, random.Next(10)));
					worker.Works.Add(new Work("Programming", workDate, random.Next(100)));
					worker.Works.Add(new Work("Unit testing", workDate, random.Next(30)));
					worker.Works.Add(new Work("Bug fix", workDate, random.Next(10)));
					worker.Works.Add(new Work("Complex testing", workDate, random.Next(20)));
					// "Bug fix" is added twice, so each object holds two entries with this name
					// and the same date.
					worker.Works.Add(new Work("Bug fix", workDate, random.Next(10)));
					worker.Works.Add(new Work("Documentation", workDate, random.Next(30)));
					worker.Works.Add(new Work("Technical support", workDate, random.Next(10)));
					workerList.Add(worker);
				}
			}
			return workerList;
		}
	}
}

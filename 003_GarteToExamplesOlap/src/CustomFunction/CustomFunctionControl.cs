/*
 * Loads product names, categories and unit prices into a DataTable that feeds the cube through two
 * chained binding sources, showing one price fact per currency. On load it builds the
 * ConvertCurency function with its rates and registers it with the expression evaluator, then
 * fills the table and signals the cube, in that order.
 */
using System;
using System.ComponentModel;
using System.Data;
using Jet.OleDb;
using System.Windows.Forms;
using GarteTo.Olap;
using GarteTo.Examples.Olap.Controls;
using GarteTo.Framework.Expressions;
using System.Globalization;

namespace GarteTo.Examples.Olap.CustomFunction
{
	/// <summary>
	/// Each product's price in four currencies: the layout's facts call the custom
	/// ConvertCurency() function, which this control registers with its exchange rates.
	/// </summary>
	public class CustomFunctionControl : System.Windows.Forms.UserControl
	{
		private DataTable products;
		private DataCube productsDataCube;
		private DataSet dataSet;
		private OleDbDataAdapter productsAdapter;
		private DataColumn categoryNameColumn;
		private DataColumn productNameColumn;
		private DataColumn unitPriceColumn;
		private OleDbCommand selectCommand;
		private DataCubeGrid dataCubeGrid1;
		private OleDbConnection productsConnection;
		private BindingSource productsBindingSource;
		private BindingSource bindingSource1;
		private IContainer components;

		public CustomFunctionControl()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (CustomFunctionControl));
			this.productsDataCube = new DataCube();
			this.productsBindingSource = new BindingSource(this.components);
			this.bindingSource1 = new BindingSource(this.components);
			this.dataSet = new DataSet();
			this.products = new DataTable();
			this.categoryNameColumn = new DataColumn();
			this.productNameColumn = new DataColumn();
			this.unitPriceColumn = new DataColumn();
			this.productsAdapter = new OleDbDataAdapter();
			this.selectCommand = new OleDbCommand();
			this.productsConnection = new OleDbConnection();
			this.dataCubeGrid1 = new DataCubeGrid();
			((System.ComponentModel.ISupportInitialize) (this.productsBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.bindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.products)).BeginInit();
			this.SuspendLayout();
			// 
			// productsDataCube
			// 
			this.productsDataCube.Caption = "Product prices";
			this.productsDataCube.DataSource = this.productsBindingSource;
			this.productsDataCube.Layout = resources.GetString("productsDataCube.Layout");
			this.productsDataCube.ShowSingleFact = true;
			this.productsDataCube.StyleSheet = StyleSheet.GetStyles()[1];
			// 
			// productsBindingSource
			// 
			this.productsBindingSource.DataMember = "Products";
			this.productsBindingSource.DataSource = this.bindingSource1;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = this.dataSet;
			this.bindingSource1.Position = 0;
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Locale = new CultureInfo("en-US");
			this.dataSet.Tables.AddRange(new DataTable[] {this.products});
			// 
			// products
			// 
			this.products.Columns.AddRange(new DataColumn[] {
															 this.categoryNameColumn,
															 this.productNameColumn,
															 this.unitPriceColumn});
			this.products.TableName = "Products";
			// 
			// categoryNameColumn
			// 
			this.categoryNameColumn.ColumnName = "CategoryName";
			// 
			// productNameColumn
			// 
			this.productNameColumn.ColumnName = "ProductName";
			// 
			// unitPriceColumn
			// 
			this.unitPriceColumn.ColumnName = "UnitPrice";
			this.unitPriceColumn.DataType = typeof (double);
			// 
			// productsAdapter
			// 
			this.productsAdapter.SelectCommand = this.selectCommand;
			// 
			// selectCommand
			// 
			this.selectCommand.CommandText = resources.GetString("selectCommand.CommandText");
			this.selectCommand.Connection = this.productsConnection;
			// 
			// dataCubeGrid1
			// 
			this.dataCubeGrid1.Cursor = System.Windows.Forms.Cursors.Default;
			this.dataCubeGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataCubeGrid1.Location = new System.Drawing.Point(0, 0);
			this.dataCubeGrid1.Name = "dataCubeGrid1";
			this.dataCubeGrid1.Painter = new GarteTo.Olap.Windows.Forms.ProfessionalPainter();
			this.dataCubeGrid1.Size = new System.Drawing.Size(500, 300);
			this.dataCubeGrid1.Source = this.productsDataCube;
			this.dataCubeGrid1.TabIndex = 0;
			// 
			// CustomFunctionControl
			// 
			this.Controls.Add(this.dataCubeGrid1);
			this.Name = "CustomFunctionControl";
			this.Size = new System.Drawing.Size(500, 300);
			((System.ComponentModel.ISupportInitialize) (this.productsBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.bindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.products)).EndInit();
			this.ResumeLayout(false);

		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// The layout's facts call ConvertCurency("USD", <currency>, UnitPrice); the function
			// must be registered before the cube is calculated.
			ConvertCurencyFunction convertCurency = new ConvertCurencyFunction();
			// Each rate is added with USD as its source currency, matching the calls the layout
			// makes.
			convertCurency.AddCurrencyExchangeRate("USD", "EUR", 0.92);
			convertCurency.AddCurrencyExchangeRate("USD", "GBP", 0.79);
			convertCurency.AddCurrencyExchangeRate("USD", "JPY", 151.5);
			ExpressionEvaluator.RegisterFunction("ConvertCurency", convertCurency);

			productsConnection.ConnectionString = Utilites.GetNorthWindConnectionString();
			// Fill targets the Products table that productsBindingSource names as its DataMember.
			productsAdapter.Fill(dataSet, "Products");
			productsDataCube.RaiseDataCubeChanged();
		}
	}
}

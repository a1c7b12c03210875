/*
 * Holds the data for one sample: the control type, a description, HTML code and description text,
 * a node type and extra parameters. The node type, control type and description are set only in
 * the constructor. The control instance is stored separately and can be attached later.
 */
using System;
using System.Windows.Forms;

namespace GarteTo.Examples.Olap
{
	/// <summary>
	/// Describes a sample shown in the samples tree.
	/// </summary>
	internal class SampleTag
	{
		#region Fields

		private NodeType nodeType;
		private Type controlType;
		private string description;
		/// <summary>
		/// Stays null until a caller assigns it through the Control property, because the
		/// constructor never sets it.
		/// </summary>
		private Control control;
		private object[] parameters;
		private string htmlCode;
		private string htmlDescription;

		#endregion

		#region Constructors

		public SampleTag(Type controlType, string description
			, string htmlCode, string htmlDescription
			, NodeType nodeType, params object[] parameters)
		{
			this.controlType = controlType;
			this.description = description;
			this.HtmlCode = htmlCode;
			this.HtmlDescription = htmlDescription;
			// With no trailing arguments, params gives an empty array rather than null. An
			// explicit null argument is kept as null.
			this.parameters = parameters;
			this.nodeType = nodeType;
		}

		#endregion


		#region Properties

		public NodeType NodeType
		{
			get { return this.nodeType; }
		}

		public Type ControlType
		{
			get { return controlType; }
		}

		public string Description
		{
			get { return description; }
		}

		public Control Control
		{
			get { return control; }
			set { control = value; }
		}

		/// <summary>
		/// The setter replaces the whole array.
		/// </summary>
		public object[] Parameters
		{
			get { return parameters; }
			set { parameters = value; }
		}

		public string HtmlCode
		{
			get { return htmlCode; }
			set { htmlCode = value; }
		}

		public string HtmlDescription
		{
			get { return htmlDescription; }
			set { htmlDescription = value; }
		}

		#endregion
	}
}

/*
 * Custom cube aggregate that counts how many added values exceed a limit. The factory passes its
 * current Limit to each new CustomFunction, which keeps its own copy, so a later change to Limit
 * affects only functions created afterwards.
 */
using GarteTo.Olap;

namespace GarteTo.Examples.Olap.CustomAggregation
{
	public class CustomAggregate : GarteTo.Olap.AggregateFunctionFactory
	{
		private int limit;

		public int Limit
		{
			get { return limit; }
			set{ limit = value; }
		}

		public override bool CanGetPercent
		{
			get { return true;}
		}

		#region IAggregateFunctionFactory Members
		public override GarteTo.Olap.IAggregateFunction CreateFuntion()
		{
			return new GarteTo.Examples.Olap.CustomAggregation.CustomFunction(Limit);
		}

		public override string GetName()
		{
			return "Custom aggregate";
		}
		#endregion
	}

	public struct CustomFunction : IAggregateFunction
	{
		private double result;
		private int limit;

		public CustomFunction(int limit)
		{
			this.limit = limit;
			result = 0;
		}

		#region IAggregateFunction Members

		/// <summary>
		/// The comparison is strict: with a limit of 10, the values 5, 10, 12 and 30 give a result
		/// of 2.
		/// </summary>
		void GarteTo.Olap.IAggregateFunction.AddValue(double value)
		{
			if (value > limit)
				result++;
		}

		double GarteTo.Olap.IAggregateFunction.GetResult()
		{
			return result;
		}

		bool GarteTo.Olap.IAggregateFunction.ValidResult
		{	get {return	true;}}

		#endregion
	}
}

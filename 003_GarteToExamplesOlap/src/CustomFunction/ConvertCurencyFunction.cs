/*
 * Converts amounts between currencies for an expression engine: rates registered with
 * AddCurrencyExchangeRate are kept in one table, and Evaluate looks up the rate for a from/to
 * pair, using the stored reverse pair inverted when the direct one is missing.
 */
using System.Collections;

using GarteTo.Olap.Windows.Forms;
using GarteTo.Framework.Expressions;
using GarteTo.Framework.Utilities;

namespace GarteTo.Examples.Olap.CustomFunction
{
	public class ConvertCurencyFunction : IFunction
	{
		Hashtable currencyExchangeRate = new Hashtable();

		public ConvertCurencyFunction()
		{}

		public void AddCurrencyExchangeRate(string fromName, string toName, double value)
		{
			// The key is the two names joined, so a rate is stored for one direction only, and a
			// second rate for a pair already present is ignored.
			string key = fromName + toName;
			if(!currencyExchangeRate.ContainsKey(key))
				currencyExchangeRate.Add(key, value);
		}

		public void Clear()
		{
			this.currencyExchangeRate.Clear();
		}

		#region IFunction members

		public object Evaluate(string name, params object[] prms)
		{
			if(prms.Length != 3)
				throw new CalculateException("Function 'ConvertCurrency' 3 parameters requared"); 
			if(prms[0] == null || prms[1] == null || prms[2] == null)
				throw new CalculateException("Parameter can not be NULL");

			// The check after these casts treats a null result as a parameter of the wrong type.
			prms[0] = TypeUtilities.CastType(prms[0],typeof(string));
			prms[1] = TypeUtilities.CastType(prms[1],typeof(string));
			prms[2] = TypeUtilities.CastType(prms[2],typeof(double));

			if(prms[0] == null || prms[1] == null || prms[2] == null)
				throw new CalculateException("Parameter has incorect type");

			double convert = 0;
			string from = (string)prms[0] + (string)prms[1];
			if(currencyExchangeRate.ContainsKey(from))
				convert = (double)currencyExchangeRate[from];
			else
			{
				// Example: with only USDEUR = 0.9 stored, converting 10 from EUR to USD misses key
				// EURUSD, finds USDEUR and returns 10 * (1 / 0.9) ≈ 11.11.
				from = (string)prms[1] + (string)prms[0];
				if(currencyExchangeRate.ContainsKey(from))
					convert = 1 / (double)currencyExchangeRate[from];
				else
					throw new CalculateException(string.Format("Can not convert curency from '{0}' to '{1}'", prms[0], prms[1]));
			}

			return (double)prms[2] * convert;
		}

		#endregion
	}

}

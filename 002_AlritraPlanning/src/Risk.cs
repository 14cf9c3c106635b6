/*
 * Wraps a risk row; behaviour comes entirely from RiskBase, adding nothing.
 */
namespace Alritra.Planning
{
	using System.Data;
	using Neo.Core;
	using Neo.Framework;
	using Alritra.Core;

	public class Risk : RiskBase
	{
		protected Risk(DataRow aRow, ObjectContext aContext)
			: base(aRow, aContext)
		{
		}
	}
}

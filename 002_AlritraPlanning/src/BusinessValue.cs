/*
 * Wraps a business value row; behaviour comes entirely from BusinessValueBase.
 */
namespace Alritra.Planning
{
	using System.Data;
	using Neo.Core;
	using Neo.Framework;

	public class BusinessValue : BusinessValueBase
	{
		protected BusinessValue(DataRow aRow, ObjectContext aContext):base(aRow, aContext)
    {

    }
	}
}

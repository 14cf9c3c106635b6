/*
 * Wraps a risk DataRow as a Neo entity with typed RiskId and Value properties. It binds the child
 * user stories to the risk.user_stories relation that RiskMap adds, which must exist before any
 * Risk is built.
 */
using System;
using System.Data;
using Neo.Core;
using Neo.Framework;
		  
namespace Alritra.Planning
{
	public class RiskBase :  EntityObject
	{
		#region RiskBase implementation
		protected UserStoryRelation UserStories;
		protected RiskBase(DataRow aRow, ObjectContext aContext)
			: base(aRow, aContext)
		{
			UserStories = new UserStoryRelation(
				this, 
				aRow.Table.DataSet.Relations["risk.user_stories"]);
		}
		#region Properties
		public virtual int RiskId {
			get {
				object tmp = Row["risk_id"];
				return (int)((tmp != DBNull.Value) ? tmp : HandleNullValueForProperty("RiskId"));
			}
			set { Row["risk_id"] = value; }
		}
		public virtual string Value {
			get { return Row["value"] as string; }
			set { Row["value"] = (value == null) ? (object)DBNull.Value : value; }
		}
		#endregion
		#endregion
	}
}

/*
 * Wraps a releases DataRow as a Neo entity, reading and writing each column through typed
 * properties and exposing the owning ProjectPlan and the child iterations. The iterations
 * collection is bound in the constructor to the releases.iterations relation that ReleaseMap adds,
 * so that relation must exist in the row's DataSet before any Release is built.
 */
using System;
using System.Data;
using Neo.Core;
using Neo.Framework;
		  
namespace Alritra.Planning
{
	public class ReleaseBase :  EntityObject
	{
		#region ReleaseBase implementation
		protected IterationRelation Iterations;
		protected ReleaseBase(DataRow aRow, ObjectContext aContext)
			: base(aRow, aContext)
		{
			Iterations = new IterationRelation(
				this, 
				aRow.Table.DataSet.Relations["releases.iterations"]);
		}
		#region Properties
		public virtual string Goal {
			get { return Row["goal"] as string; }
			// String columns map null to DBNull on write, and the as cast turns DBNull back into
			// null on read.
			set { Row["goal"] = (value == null) ? (object)DBNull.Value : value; }
		}
		public virtual DateTime FinishDate {
			get {
				object tmp = Row["finish_date"];
				// A DBNull date is never cast directly; HandleNullValueForProperty gets the
				// property name and its result is cast instead.
				return (DateTime)((tmp != DBNull.Value) ? tmp : HandleNullValueForProperty("FinishDate"));
			}
			set { Row["finish_date"] = value; }
		}
		public virtual DateTime StartDate {
			get {
				object tmp = Row["start_date"];
				return (DateTime)((tmp != DBNull.Value) ? tmp : HandleNullValueForProperty("StartDate"));
			}
			set { Row["start_date"] = value; }
		}
		public virtual string Name {
			get { return Row["name"] as string; }
			set { Row["name"] = (value == null) ? (object)DBNull.Value : value; }
		}
		public virtual int ProjectPlanId {
			get {
				object tmp = Row["project_plan_id"];
				return (int)((tmp != DBNull.Value) ? tmp : HandleNullValueForProperty("ProjectPlanId"));
			}
			set { Row["project_plan_id"] = value; }
		}
		public virtual int ReleaseId {
			get {
				object tmp = Row["release_id"];
				return (int)((tmp != DBNull.Value) ? tmp : HandleNullValueForProperty("ReleaseId"));
			}
			set { Row["release_id"] = value; }
		}
		public virtual ProjectPlan ProjectPlan {
			get {
				object obj = Row["project_plan_id"];
				return (obj != DBNull.Value)
					? (ProjectPlan) Context.GetObjectFromTable("project_plans", new object[] {obj})
					: null;
			}
			// Stores the plan's key, not the object; ProjectPlanId reads the same column, and null
			// clears it to DBNull.
			set { Row["project_plan_id"] = (value != null) ? value.Row["project_plan_id"] : (object)DBNull.Value; }
		}
		#endregion
		#endregion
	}
}

/*
 * Wraps a user_stories DataRow as a Neo entity with one typed property per column, plus a
 * ProjectPlan property that resolves project_plan_id through the context. No relation is bound in
 * the constructor. The rows are the child side of relations that ProjectPlanMap and RiskMap add.
 */
using System;
using System.Data;
using Neo.Core;
using Neo.Framework;
		  
namespace Alritra.Planning
{
	public class UserStoryBase :  EntityObject
	{
		#region UserStoryBase implementation
		protected UserStoryBase(DataRow aRow, ObjectContext aContext)
			: base(aRow, aContext)
		{
		}
		#region Properties
		public virtual int Status {
			get {
				object tmp = Row["status"];
				// Every value-type getter works this way: a DBNull column goes to
				// HandleNullValueForProperty with the property name, and its result is cast to the
				// property's type.
				return (int)((tmp != DBNull.Value) ? tmp : HandleNullValueForProperty("Status"));
			}
			// Value-type setters write straight to the row and cannot store DBNull; only the
			// string properties map null to DBNull.
			set { Row["status"] = value; }
		}
		public virtual string Description {
			get { return Row["description"] as string; }
			set { Row["description"] = (value == null) ? (object)DBNull.Value : value; }
		}
		public virtual int UserId {
			get {
				object tmp = Row["user_id"];
				return (int)((tmp != DBNull.Value) ? tmp : HandleNullValueForProperty("UserId"));
			}
			set { Row["user_id"] = value; }
		}
		public virtual int RiskId {
			get {
				// risk_id is the child column of risk.user_stories, so key changes on the risk
				// cascade here but deletes do not.
				object tmp = Row["risk_id"];
				return (int)((tmp != DBNull.Value) ? tmp : HandleNullValueForProperty("RiskId"));
			}
			set { Row["risk_id"] = value; }
		}
		public virtual int IterationId {
			get {
				object tmp = Row["iteration_id"];
				return (int)((tmp != DBNull.Value) ? tmp : HandleNullValueForProperty("IterationId"));
			}
			set { Row["iteration_id"] = value; }
		}
		public virtual string Name {
			get { return Row["name"] as string; }
			set { Row["name"] = (value == null) ? (object)DBNull.Value : value; }
		}
		public virtual int BusinessValueId {
			get {
				object tmp = Row["business_value_id"];
				return (int)((tmp != DBNull.Value) ? tmp : HandleNullValueForProperty("BusinessValueId"));
			}
			set { Row["business_value_id"] = value; }
		}
		public virtual DateTime CompletedDate {
			get {
				object tmp = Row["completed_date"];
				return (DateTime)((tmp != DBNull.Value) ? tmp : HandleNullValueForProperty("CompletedDate"));
			}
			set { Row["completed_date"] = value; }
		}
		public virtual decimal Effort {
			get {
				object tmp = Row["effort"];
				// Effort unboxes as decimal, so both the column value and any value from
				// HandleNullValueForProperty must be exactly decimal.
				return (decimal)((tmp != DBNull.Value) ? tmp : HandleNullValueForProperty("Effort"));
			}
			set { Row["effort"] = value; }
		}
		public virtual int UserStoryId {
			get {
				object tmp = Row["user_story_id"];
				return (int)((tmp != DBNull.Value) ? tmp : HandleNullValueForProperty("UserStoryId"));
			}
			set { Row["user_story_id"] = value; }
		}
		public virtual DateTime CreatedDate {
			get {
				object tmp = Row["created_date"];
				return (DateTime)((tmp != DBNull.Value) ? tmp : HandleNullValueForProperty("CreatedDate"));
			}
			set { Row["created_date"] = value; }
		}
		public virtual int ProjectPlanId {
			get {
				object tmp = Row["project_plan_id"];
				return (int)((tmp != DBNull.Value) ? tmp : HandleNullValueForProperty("ProjectPlanId"));
			}
			set { Row["project_plan_id"] = value; }
		}
		public virtual ProjectPlan ProjectPlan {
			get {
				object obj = Row["project_plan_id"];
				return (obj != DBNull.Value)
					? (ProjectPlan) Context.GetObjectFromTable("project_plans", new object[] {obj})
					: null;
			}
			// Shares its column with ProjectPlanId: a plan with key -1 stores -1, and if that
			// plan's key later changes, project_plans.user_stories cascades the new value here.
			set { Row["project_plan_id"] = (value != null) ? value.Row["project_plan_id"] : (object)DBNull.Value; }
		}
		#endregion
		#endregion
	}
}

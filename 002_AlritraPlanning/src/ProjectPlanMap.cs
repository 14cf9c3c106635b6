/*
 * Describes to Neo how ProjectPlan objects map onto the project_plans table: key and data columns,
 * their property names, a native key initializer and the DataTable schema. WriteBasicSchema builds
 * the two columns and the primary key, then WriteRelations links project_plan_id to user_stories
 * and releases, so both tables must already be in the DataSet. Each relation is added only when
 * absent, because ReleaseMap writes the same project_plans.releases relation.
 */
using System;
using System.Data;
using Neo.Core;
using Neo.Framework;
		  
namespace Alritra.Planning
{
	internal class ProjectPlanMap : EntityMap
	{
		#region ProjectPlanMap implementation
		private static readonly string[] pkcolumns = new string[] { "project_plan_id" };
		public override string[] PrimaryKeyColumns { get { return pkcolumns; } }

		private static readonly string[] columns = new string[] { "project_id","project_plan_id" };
		public override string[] Columns { get { return columns; } }

		/// <summary>
		/// Lines up with columns by index: ProjectPlanId sits at the same position as
		/// project_plan_id.
		/// </summary>
		private static readonly string[] attributes = new string[] { "ProjectId","ProjectPlanId" };
		public override string[] Attributes { get { return attributes; } }

		public override Type ObjectType { get { return typeof (ProjectPlan); } }

		public override string TableName { get { return "project_plans"; } }

		public override IPkInitializer GetPkInitializer()
		{
            return new NativePkInitializer();
		}

	    public override string[] RelatedTables
	    {
	        get
	        {
                return new string[] {"user_stories","releases"};
	        }
	    }

        protected override void WriteBasicSchema(DataTable table)
        {
            DataColumn column = table.Columns.Add("project_id", typeof(System.Int32));
            column = table.Columns.Add("project_plan_id", typeof(System.Int32));
            column.Unique = true;
            column.AutoIncrement = true;
            // New rows get keys -1, -2, -3 and so on, kept apart from zero and positive keys.
            column.AutoIncrementSeed = column.AutoIncrementStep = -1;
            table.PrimaryKey = new DataColumn[] { table.Columns["project_plan_id"] };

        }
        protected override void WriteRelations(DataTable table)
        {
			DataRelation relation = null;
			// The indexer returns null for a missing name, so this check keeps a second call from
			// adding a duplicate relation.
			if (table.DataSet.Relations["project_plans.user_stories"] == null)
			{
				relation = table.DataSet.Relations.Add("project_plans.user_stories", 
					table.DataSet.Tables["project_plans"].Columns["project_plan_id"],
					table.DataSet.Tables["user_stories"].Columns["project_plan_id"]);
				// Cascade means deleting a plan row deletes its user story rows, and changing its
				// key, say from -1 to 42, rewrites their project_plan_id to 42.
				relation.ChildKeyConstraint.UpdateRule = Rule.Cascade;
				relation.ChildKeyConstraint.DeleteRule = Rule.Cascade;
			}

			if (table.DataSet.Relations["project_plans.releases"] == null)
			{
				relation = table.DataSet.Relations.Add("project_plans.releases", 
					table.DataSet.Tables["project_plans"].Columns["project_plan_id"],
					table.DataSet.Tables["releases"].Columns["project_plan_id"]);
				relation.ChildKeyConstraint.UpdateRule = Rule.Cascade;
				relation.ChildKeyConstraint.DeleteRule = Rule.Cascade;
			}
		}
		#endregion
	}
}

/*
 * Maps Release objects onto the releases table for Neo: key, data columns and their property
 * names, a native key initializer and the DataTable schema. WriteBasicSchema adds six columns and
 * makes release_id the primary key. WriteRelations then links releases to its parent project_plans
 * and to child iterations, so both tables must already exist in the DataSet. ProjectPlanMap also
 * writes project_plans.releases, and whichever map runs second finds that relation and skips it.
 */
using System;
using System.Data;
using Neo.Core;
using Neo.Framework;
		  
namespace Alritra.Planning
{
	internal class ReleaseMap : EntityMap
	{
		#region ReleaseMap implementation
		private static readonly string[] pkcolumns = new string[] { "release_id" };
		public override string[] PrimaryKeyColumns { get { return pkcolumns; } }

		private static readonly string[] columns = new string[] { "goal","finish_date","start_date","name","project_plan_id","release_id" };
		public override string[] Columns { get { return columns; } }

		/// <summary>
		/// Index-aligned with columns, from Goal for goal through ReleaseId for release_id.
		/// </summary>
		private static readonly string[] attributes = new string[] { "Goal","FinishDate","StartDate","Name","ProjectPlanId","ReleaseId" };
		public override string[] Attributes { get { return attributes; } }

		public override Type ObjectType { get { return typeof (Release); } }

		public override string TableName { get { return "releases"; } }

		public override IPkInitializer GetPkInitializer()
		{
            return new NativePkInitializer();
		}

	    public override string[] RelatedTables
	    {
	        get
	        {
                return new string[] {"project_plans","iterations"};
	        }
	    }

        protected override void WriteBasicSchema(DataTable table)
        {
            DataColumn column = table.Columns.Add("goal", typeof(System.String));
            // The goal and both dates may hold DBNull, which the ReleaseBase getters handle.
            column.AllowDBNull = true;
            column = table.Columns.Add("finish_date", typeof(System.DateTime));
            column.AllowDBNull = true;
            column = table.Columns.Add("start_date", typeof(System.DateTime));
            column.AllowDBNull = true;
            column = table.Columns.Add("name", typeof(System.String));
            column = table.Columns.Add("project_plan_id", typeof(System.Int32));
            column = table.Columns.Add("release_id", typeof(System.Int32));
            column.Unique = true;
            column.AutoIncrement = true;
            // A seed and step of -1 give new releases keys -1, -2, -3, apart from zero and
            // positive keys.
            column.AutoIncrementSeed = column.AutoIncrementStep = -1;
            // Making release_id the primary key also makes it non-null.
            table.PrimaryKey = new DataColumn[] { table.Columns["release_id"] };

        }
        protected override void WriteRelations(DataTable table)
        {
			DataRelation relation = null;
			if (table.DataSet.Relations["project_plans.releases"] == null)
			{
				relation = table.DataSet.Relations.Add("project_plans.releases", 
					table.DataSet.Tables["project_plans"].Columns["project_plan_id"],
					table.DataSet.Tables["releases"].Columns["project_plan_id"]);
				relation.ChildKeyConstraint.UpdateRule = Rule.Cascade;
				relation.ChildKeyConstraint.DeleteRule = Rule.Cascade;
			}

			// The parent column here is release_id, so the iterations table must carry a
			// release_id column.
			if (table.DataSet.Relations["releases.iterations"] == null)
			{
				relation = table.DataSet.Relations.Add("releases.iterations", 
					table.DataSet.Tables["releases"].Columns["release_id"],
					table.DataSet.Tables["iterations"].Columns["release_id"]);
				// Deleting a release deletes its iterations, and changing its key rewrites theirs.
				relation.ChildKeyConstraint.UpdateRule = Rule.Cascade;
				relation.ChildKeyConstraint.DeleteRule = Rule.Cascade;
			}
		}
		#endregion
	}
}

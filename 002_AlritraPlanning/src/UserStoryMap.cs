/*
 * Maps UserStory to the user_stories table: names its key, columns and property names, builds the
 * in-memory DataTable schema, and links stories to project_plans by project_plan_id.
 */
using System;
using System.Data;
using Neo.Core;
using Neo.Framework;
namespace Alritra.Planning
{

	internal class UserStoryMap : EntityMap
	{
	    private static readonly string[] pkcolumns = new string[] {
        "user_story_id",
      };
    /// <summary>
    /// Listed in the same order as attributes, so each column sits at the position of its property;
    /// keep the two arrays aligned when adding a field.
    /// </summary>
    private static readonly string[] columns = new string[] {
        "status",
        "description",
        "user_id",
        "risk_id",
        "iteration_id",
        "name",
        "business_value_id",
        "completed_date",
        "effort",
        "user_story_id",
        "created_date",
        "project_plan_id"
      };
    private static readonly string[] attributes = new string[] {
        "Status",
        "Description",
        "UserId",
        "RiskId",
        "IterationId",
        "Name",
        "BusinessValueId",
        "CompletedDate",
        "Effort",
        "UserStoryId",
        "CreatedDate",
        "ProjectPlanId"
      };

		public override Type ObjectType
		{
			get { return typeof(UserStory); }
		}

		public override string TableName
		{
			get { return "user_stories"; }
		}

		public override string[] PrimaryKeyColumns
		{
			get { return pkcolumns; }
		}

		public override string[] Columns
		{
			get { return columns; }
		}

		public override string[] Attributes 
		{
			get { return attributes; }
		}

		public override IPkInitializer GetPkInitializer()
		{
			return new NativePkInitializer();
		}
		/// <summary>
		/// Names project_plans, which WriteRelations expects to find in the same DataSet.
		/// </summary>
		public override string[] RelatedTables
		{
			get
			{
				return new string[] 
				{"project_plans",};
			}
		}
	    /// <summary>
	    /// These column types set how values are held in the DataTable: status as int, effort as
	    /// decimal, the dates as DateTime.
	    /// </summary>
	    protected override void WriteBasicSchema(DataTable table)
		{
      DataColumn column;
      column = table.Columns.Add("status", typeof(int));
      column = table.Columns.Add("description", typeof(string));
      column.AllowDBNull = true;
      column = table.Columns.Add("user_id", typeof(int));
      column.AllowDBNull = true;
      column = table.Columns.Add("risk_id", typeof(int));
      column = table.Columns.Add("iteration_id", typeof(int));
      column = table.Columns.Add("name", typeof(string));
      column = table.Columns.Add("business_value_id", typeof(int));
      column = table.Columns.Add("completed_date", typeof(DateTime));
      column.AllowDBNull = true;
      column = table.Columns.Add("effort", typeof(decimal));
      column = table.Columns.Add("user_story_id", typeof(int));
      column.Unique = true;
      column.AutoIncrement = true;
      // Seed and step of -1 give new rows keys -1, -2, -3 in memory, so they cannot collide with
      // positive keys already loaded.
      column.AutoIncrementSeed = column.AutoIncrementStep = -1;
      column = table.Columns.Add("created_date", typeof(DateTime));
      column.AllowDBNull = true;
      column = table.Columns.Add("project_plan_id", typeof(int));
      table.PrimaryKey = new DataColumn[] { table.Columns["user_story_id"] };
		}
		protected override void WriteRelations(DataTable table)
		{
			// Returning when the relation exists lets repeated calls leave one relation instead of
			// throwing on a duplicate name.
			if (table.DataSet.Relations["project_plans.user_stories"] != null) 
				return;
			// Needs the project_plans table already in the DataSet; if it is missing, the Tables
			// lookup returns null.
			DataRelation relation = table.DataSet.Relations.Add(
				"project_plans.user_stories",
				table.DataSet.Tables["project_plans"].Columns["project_plan_id"],
				table.DataSet.Tables["user_stories"].Columns["project_plan_id"]);
			// Cascade rules make a changed or deleted plan row update or delete its story rows in
			// the DataSet.
			relation.ChildKeyConstraint.UpdateRule = Rule.Cascade;
			relation.ChildKeyConstraint.DeleteRule = Rule.Cascade;
		}

	}

}

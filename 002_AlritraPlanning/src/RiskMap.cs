/*
 * Maps Risk objects onto the table named risk for Neo, with its two columns, their property names,
 * a native key initializer and the DataTable schema. WriteRelations adds the single
 * risk.user_stories relation, which needs user_stories and its risk_id column already in the
 * DataSet.
 */
using System;
using System.Data;
using Neo.Core;
using Neo.Framework;
		  
namespace Alritra.Planning
{
	internal class RiskMap : EntityMap
	{
		#region RiskMap implementation
		private static readonly string[] pkcolumns = new string[] { "risk_id" };
		public override string[] PrimaryKeyColumns { get { return pkcolumns; } }

		private static readonly string[] columns = new string[] { "risk_id","value" };
		public override string[] Columns { get { return columns; } }

		private static readonly string[] attributes = new string[] { "RiskId","Value" };
		public override string[] Attributes { get { return attributes; } }

		public override Type ObjectType { get { return typeof (Risk); } }

		/// <summary>
		/// This singular name is also the prefix of the relation name and the table looked up in
		/// WriteRelations.
		/// </summary>
		public override string TableName { get { return "risk"; } }

		public override IPkInitializer GetPkInitializer()
		{
            return new NativePkInitializer();
		}

	    public override string[] RelatedTables
	    {
	        get
	        {
                return new string[] {"user_stories"};
	        }
	    }

        protected override void WriteBasicSchema(DataTable table)
        {
            DataColumn column = table.Columns.Add("risk_id", typeof(System.Int32));
            column.Unique = true;
            column.AutoIncrement = true;
            // Temporary keys for new risks count down from -1.
            column.AutoIncrementSeed = column.AutoIncrementStep = -1;
            column = table.Columns.Add("value", typeof(System.String));
            table.PrimaryKey = new DataColumn[] { table.Columns["risk_id"] };

        }
        protected override void WriteRelations(DataTable table)
        {
			DataRelation relation = null;
			if (table.DataSet.Relations["risk.user_stories"] == null)
			{
				relation = table.DataSet.Relations.Add("risk.user_stories", 
					table.DataSet.Tables["risk"].Columns["risk_id"],
					table.DataSet.Tables["user_stories"].Columns["risk_id"]);
				relation.ChildKeyConstraint.UpdateRule = Rule.Cascade;
				// Unlike the cascade relations elsewhere, deleting a risk does not delete its user
				// stories, while key changes still cascade into their risk_id.
				relation.ChildKeyConstraint.DeleteRule = Rule.None;
			}
		}
		#endregion
	}
}

/*
 * Maps Team objects to the team table, whose rows pair a user_id with a project_id. It declares
 * the compound key, builds the two-column schema, and adds the relations from projects and from
 * users to team.
 */
using Neo.Core;
using Neo.Framework;
using System;
using System.Data;

namespace Alritra.Core {
  class TeamMap : EntityMap {

      /// <summary>
      /// The key order, user_id then project_id, matches the pkvalues that TeamFactory.CreateObject
      /// passes and the PrimaryKey set in WriteBasicSchema.
      /// </summary>
      private static readonly	string[] pkcolumns = new string[] {
        "user_id","project_id"
      };


      private static readonly string[] columns = new string[] {
        "user_id",
        "project_id"
      };
      private static readonly string[] attributes = new string[] {
        "UserId",
        "ProjectId"
      };

		
	public override System.Type ObjectType {
	  get { return typeof(Alritra.Core.Team); }
	}

	public override String TableName {
	  get { return "team"; }
	}
	
	public override string[] PrimaryKeyColumns {
		get { return pkcolumns; }
	}

	public override string[] Columns {
	  get { return columns; }
	}

	public override string[] Attributes {
	  get { return attributes; }
	}

	public override IPkInitializer GetPkInitializer() {
	  // The key values are those the caller supplies, as TeamFactory.CreateObject does with a
	  // user's and a project's ids. No autoincrement column is set up in this schema.
	  return new UserPkInitializer();
	}
	  
	#region CreateSchema
	protected override void WriteBasicSchema(DataTable table) {
	  DataColumn column;

      column = table.Columns.Add("user_id", typeof(System.Int32));
       
       
      column = table.Columns.Add("project_id", typeof(System.Int32));
       
        
  	  table.PrimaryKey = new DataColumn[] { table.Columns["user_id"],table.Columns["project_id"] };
	}
	#endregion
	protected override void WriteRelations(DataTable table) {
	  
	  DataRelation aRelation;
      
      // ProjectMap may already have added projects.team, so checking by name avoids a second Add
      // under the same name.
      if (table.DataSet.Relations[@"projects.team"] == null) {
		aRelation = table.DataSet.Relations.Add(@"projects.team", 
			  table.DataSet.Tables["projects"].Columns["project_id"],
			  table.DataSet.Tables["team"].Columns["project_id"]
			  );
	
		aRelation.ChildKeyConstraint.UpdateRule = Rule.Cascade;
		aRelation.ChildKeyConstraint.DeleteRule = Rule.None;
      }
      // users.team is added only here. UserBase looks it up by name when it builds its Team
      // relation.
      if (table.DataSet.Relations[@"users.team"] == null) {
		aRelation = table.DataSet.Relations.Add(@"users.team", 
			  table.DataSet.Tables["users"].Columns["user_id"],
			  table.DataSet.Tables["team"].Columns["user_id"]
			  );
	
		aRelation.ChildKeyConstraint.UpdateRule = Rule.Cascade;
		aRelation.ChildKeyConstraint.DeleteRule = Rule.None;
      }
	}
      /// <summary>
      /// Lists projects and users, the two tables that this map's relations join to team.
      /// </summary>
      public override string[] RelatedTables {
		get { 
		  string[] s = new string[] 
              {"projects","users"};
		  return s;
		} 
      }
  }
}

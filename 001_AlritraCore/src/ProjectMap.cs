/*
 * Maps Project objects to the projects table. It holds static column, attribute and key arrays,
 * builds the in-memory DataTable schema, and adds the projects.team DataRelation that joins a
 * project to its team rows by project_id.
 */
using Neo.Core;
using Neo.Framework;
using System;
using System.Data;

namespace Alritra.Core {
  class ProjectMap : EntityMap {

      private static readonly	string[] pkcolumns = new string[] {
        "project_id"
      };


      private static readonly string[] columns = new string[] {
        "start_date",
        "end_date",
        "project_id",
        "name",
        "description"
      };
      /// <summary>
      /// These are in the same order as columns, so StartDate pairs with start_date and Description
      /// with description.
      /// </summary>
      private static readonly string[] attributes = new string[] {
        "StartDate",
        "EndDate",
        "ProjectId",
        "Name",
        "Description"
      };

		
	public override System.Type ObjectType {
	  get { return typeof(Alritra.Core.Project); }
	}

	public override String TableName {
	  get { return "projects"; }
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
	  return new NativePkInitializer();
	}
	  
	#region CreateSchema
	protected override void WriteBasicSchema(DataTable table) {
	  DataColumn column;

      column = table.Columns.Add("start_date", typeof(System.DateTime));
       
       
      column = table.Columns.Add("end_date", typeof(System.DateTime));
       column.AllowDBNull = true;       
       
      column = table.Columns.Add("project_id", typeof(System.Int32));
        column.Unique = true;
        column.AutoIncrement = true;
        column.AutoIncrementSeed =  
        column.AutoIncrementStep = -1;        
       
      column = table.Columns.Add("name", typeof(System.String));
       
       
      column = table.Columns.Add("description", typeof(System.String));
       column.AllowDBNull = true;       
        
  	  table.PrimaryKey = new DataColumn[] { table.Columns["project_id"] };
	}
	#endregion
	protected override void WriteRelations(DataTable table) {
	  
	  DataRelation aRelation;
      
      // TeamMap adds the same relation. The name check lets either map run first without adding it
      // twice, which DataRelationCollection.Add would reject as a duplicate name.
      if (table.DataSet.Relations[@"projects.team"] == null) {
		aRelation = table.DataSet.Relations.Add(@"projects.team", 
			  table.DataSet.Tables["projects"].Columns["project_id"],
			  table.DataSet.Tables["team"].Columns["project_id"]
			  );
	
		// Cascade carries a change to a project's project_id through to its team rows. None means
		// deleting a project does not delete its team rows.
		aRelation.ChildKeyConstraint.UpdateRule = Rule.Cascade;
		aRelation.ChildKeyConstraint.DeleteRule = Rule.None;
      }
	}

      /// <summary>
      /// Names team, the table that the projects.team relation reaches.
      /// </summary>
      public override string[] RelatedTables {
		get { 
		  string[] s = new string[] 
              {"team"};
		  return s;
		} 
      }

  }
}

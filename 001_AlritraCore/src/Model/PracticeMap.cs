/*
 * Describes how Practice objects map to the practices table. It holds the key, column and
 * attribute arrays, and WriteBasicSchema builds the matching in-memory DataTable schema.
 */
using Neo.Core;
using Neo.Framework;
using System;
using System.Data;

namespace Alritra.Core.Model {
  class PracticeMap : EntityMap {

      private static readonly	string[] pkcolumns = new string[] {
        "practice_id"
      };


      private static readonly string[] columns = new string[] {
        "practice_id",
        "description",
        "name",
        "is_active"
      };
      /// <summary>
      /// These are in the same order as columns: PracticeId pairs with practice_id and IsActive
      /// with is_active. Keep both arrays aligned when adding a field.
      /// </summary>
      private static readonly string[] attributes = new string[] {
        "PracticeId",
        "Description",
        "Name",
        "IsActive"
      };

		
	public override System.Type ObjectType {
	  get { return typeof(Alritra.Core.Model.Practice); }
	}

	public override String TableName {
	  get { return "practices"; }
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

      column = table.Columns.Add("practice_id", typeof(System.Int32));
        column.Unique = true;
        column.AutoIncrement = true;
        // The chained assignment sets both seed and step to -1, so rows added locally are numbered
        // -1, -2, -3 and so on, counting downward.
        column.AutoIncrementSeed =  
        column.AutoIncrementStep = -1;        
       
      column = table.Columns.Add("description", typeof(System.String));
       column.AllowDBNull = true;       
       
      column = table.Columns.Add("name", typeof(System.String));
       
       
      column = table.Columns.Add("is_active", typeof(System.String));
       column.AllowDBNull = true;       
        
  	  table.PrimaryKey = new DataColumn[] { table.Columns["practice_id"] };
	}
	#endregion
	
      /// <summary>
      /// This is empty because the practices table takes part in no DataRelation in this map.
      /// </summary>
      public override string[] RelatedTables {
		get { 
		  string[] s = new string[] 
              {};
		  return s;
		} 
      }

  }
}

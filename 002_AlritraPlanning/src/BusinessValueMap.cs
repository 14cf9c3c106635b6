using System;
using System.Data;

using Neo.Core;
using Neo.Framework;

namespace Alritra.Planning
{
	/// <summary>
	/// Maps BusinessValue to the business_value table. The columns and attributes arrays are paired
	/// by position, so they must keep the same order.
	/// </summary>
	internal class BusinessValueMap : EntityMap // BusinessValueEntityMap
	{
		// -- Class Constants --

		private readonly static string[] pkcolumns = {"business_value_id"};
		private readonly static string[] columns = 
										{ "value", 
										"business_value_id"	
										};
		private readonly static string[] attributes = 
										{	"Value",
											"BusinessValueId"
										};

		// -- IEntityMap Members --

		public override System.Type ObjectType{ get { return typeof( BusinessValue ); } }

		public override string TableName { get	{ return "business_value"; }	}

		public override string[] PrimaryKeyColumns { get { return pkcolumns; } }

		public override string[] Columns { get { return columns; }	}

		public override string[] Attributes { get { return attributes; } }

		public override IPkInitializer GetPkInitializer() { return new NativePkInitializer(); }

		/// <summary>
		/// A new array is returned on each read, so callers cannot change the shared value.
		/// </summary>
		public override string[] RelatedTables { get { string[] arr = { "user_stories" };	return arr; } }

		// - EntityMap Members --
		// -- Basic schema -- 

		// Builds the basic table
		protected override void WriteBasicSchema( DataTable table )
		{
			DataColumn c;

			// value 
			c = table.Columns.Add( "value", typeof( string ) );

			// business_value_id 
			c = table.Columns.Add( "business_value_id", typeof( int ) );
			c.Unique = true;
			c.AutoIncrement = true;
			// A seed and step of -1 give new rows negative temporary ids, for example -1, -2, -3.
			// These cannot collide with positive database keys before the database assigns the
			// real key.
			c.AutoIncrementSeed = c.AutoIncrementStep = ( long ) -1;

			table.PrimaryKey = new DataColumn[]{table.Columns[ "business_value_id" ]} ;
		}

		// IEntityMap.WriteRelations( dataTable )
		// This takes a data set and writes any code necessary to establish
		// relations between this and any other tables in the set
		protected override void WriteRelations( DataTable table )
		{
			DataRelation rel;

			// user_stories to this? one to many
			if(table.DataSet.Relations[ "business_value.user_stories" ] == null)
			{
				rel = table.DataSet.Relations.Add(
					"business_value.user_stories",
					table.DataSet.Tables[ "business_value" ].Columns[ "business_value_id" ],
					table.DataSet.Tables[ "user_stories" ].Columns[ "business_value_id" ] ) ;
				// A change to the id cascades to the children. Deletes are not cascaded, so
				// deleting a parent that still has children is left to the constraint.
				rel.ChildKeyConstraint.UpdateRule = Rule.Cascade ;
				rel.ChildKeyConstraint.DeleteRule = Rule.None ;
			}
		}
	}
}

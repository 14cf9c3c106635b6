/*
 * Describes how Iteration objects map onto the iterations table in a DataSet: the column names,
 * the matching property names, the single-column primary key and the tables it relates to.
 * WriteBasicSchema defines the columns and key. WriteRelations links iterations to releases and
 * user_stories, adding each relation only when none of that name exists yet, and it needs the
 * releases and user_stories tables already in the DataSet.
 */
using System;
using System.Data;

using Neo.Core;
using Neo.Framework;

namespace Alritra.Planning
{
	internal class IterationMap : EntityMap // IterationEntityMap
	{
		// -- Class Constants --

		private readonly static string[] pkcolumns = {"iteration_id"};
		private readonly static string[] columns = 
										{ "start_date", 
										"iteration_id"	,
										"description"	,
										"duration"	,
										"name"	,
										"velocity"	,
										"release_id"	
										};
		/// <summary>
		/// Kept in the same order as columns, so the two arrays pair up by index, for example
		/// start_date with StartDate and release_id with ReleaseId.
		/// </summary>
		private readonly static string[] attributes = 
										{	"StartDate",
											"IterationId",
											"Description",
											"Duration",
											"Name",
											"Velocity",
											"ReleaseId"
										};

		// -- IEntityMap Members --

		public override System.Type ObjectType{ get { return typeof( Iteration ); } }

		public override string TableName { get	{ return "iterations"; }	}

		public override string[] PrimaryKeyColumns { get { return pkcolumns; } }

		public override string[] Columns { get { return columns; }	}

		public override string[] Attributes { get { return attributes; } }

		public override IPkInitializer GetPkInitializer() { return new NativePkInitializer(); }

		/// <summary>
		/// Names the tables this map's relations reach: releases as the parent and user_stories as
		/// the child.
		/// </summary>
		public override string[] RelatedTables { get { string[] arr = { "releases", "user_stories" };	return arr; } }

		// - EntityMap Members --
		// -- Basic schema -- 

		// Builds the basic table
		protected override void WriteBasicSchema( DataTable table )
		{
			DataColumn c;

			// start_date 
			c = table.Columns.Add( "start_date", typeof( System.DateTime ) );
			c.AllowDBNull = true;

			// iteration_id 
			c = table.Columns.Add( "iteration_id", typeof( int ) );
			c.Unique = true;
			c.AutoIncrement = true;
			// A seed and step of -1 number rows added locally -1, -2, -3 and so on, which keeps
			// them apart from positive ids.
			c.AutoIncrementSeed = c.AutoIncrementStep = ( long ) -1;

			// description 
			c = table.Columns.Add( "description", typeof( string ) );
			c.AllowDBNull = true;

			// duration 
			c = table.Columns.Add( "duration", typeof( int ) );
			c.AllowDBNull = true;

			// name 
			c = table.Columns.Add( "name", typeof( string ) );

			// velocity 
			c = table.Columns.Add( "velocity", typeof( decimal ) );
			c.AllowDBNull = true;

			// release_id 
			c = table.Columns.Add( "release_id", typeof( int ) );

			table.PrimaryKey = new DataColumn[]{table.Columns[ "iteration_id" ]} ;
		}

		// IEntityMap.WriteRelations( dataTable )
		// This takes a data set and writes any code necessary to establish
		// relations between this and any other tables in the set
		protected override void WriteRelations( DataTable table )
		{
			DataRelation rel;

			// this to releases, many to one
			if(table.DataSet.Relations[ "releases.iterations" ] == null)
			{
				rel = table.DataSet.Relations.Add(
					"releases.iterations",
					table.DataSet.Tables[ "releases" ].Columns[ "release_id" ],
					table.DataSet.Tables[ "iterations" ].Columns[ "release_id" ] ) ;
				// A change to a release's release_id cascades to its iterations, and deleting a
				// release also deletes its iterations from the DataSet.
				rel.ChildKeyConstraint.UpdateRule = Rule.Cascade ;
				rel.ChildKeyConstraint.DeleteRule = Rule.Cascade ;
			}

			// user_stories to this? one to many
			if(table.DataSet.Relations[ "iterations.user_stories" ] == null)
			{
				rel = table.DataSet.Relations.Add(
					"iterations.user_stories",
					table.DataSet.Tables[ "iterations" ].Columns[ "iteration_id" ],
					table.DataSet.Tables[ "user_stories" ].Columns[ "iteration_id" ] ) ;
				// Key changes cascade here too, but deleting an iteration sets iteration_id to
				// null on its user stories instead of removing them.
				rel.ChildKeyConstraint.UpdateRule = Rule.Cascade ;
				rel.ChildKeyConstraint.DeleteRule = Rule.SetNull ;
			}
		}
	}
}

/*
 * Exposes one iterations DataRow as an Iteration entity. Value-type getters pass a DBNull column
 * to HandleNullValueForProperty with the property's name and cast what comes back, and string
 * setters store null as DBNull. Release resolves release_id through the context's releases table.
 * The constructor binds UserStories to the iterations.user_stories relation that IterationMap
 * adds.
 */
using System;
using System.Data;
using System.ComponentModel;
using Neo.Framework;
using Neo.Core;

namespace Alritra.Planning
{
	public class IterationBase : Neo.Framework.EntityObject
	{
		protected UserStoryRelation UserStories;

		protected IterationBase( DataRow aRow, ObjectContext aContext )
			: base( aRow, aContext )
		{
			// The relation is looked up by name in the row's own DataSet, and that name is the one
			// IterationMap.WriteRelations adds.
			this.UserStories = new UserStoryRelation( this, aRow.Table.DataSet.Relations[ "iterations.user_stories" ] );
		}

		public virtual System.DateTime StartDate
		{
			get 
			{
				object val = base.Row[ "start_date" ];
				return ( System.DateTime ) ( val == System.DBNull.Value ? this.HandleNullValueForProperty( "StartDate" ) : val );
			}
			set { base.Row[ "start_date" ] = value; }
		}

		public virtual int IterationId
		{
			get 
			{
				object val = base.Row[ "iteration_id" ];
				return ( int ) ( val == System.DBNull.Value ? this.HandleNullValueForProperty( "IterationId" ) : val );
			}
			set { base.Row[ "iteration_id" ] = value; }
		}

		public virtual string Description
		{
			get { return base.Row[ "description" ] as string; }
			set { base.Row[ "description" ] = value == null ? System.DBNull.Value : (object) value; }
		}

		public virtual int Duration
		{
			get 
			{
				object val = base.Row[ "duration" ];
				return ( int ) ( val == System.DBNull.Value ? this.HandleNullValueForProperty( "Duration" ) : val );
			}
			set { base.Row[ "duration" ] = value; }
		}

		public virtual string Name
		{
			get { return base.Row[ "name" ] as string; }
			set { base.Row[ "name" ] = value == null ? System.DBNull.Value : (object) value; }
		}

		public virtual decimal Velocity
		{
			get 
			{
				object val = base.Row[ "velocity" ];
				return ( decimal ) ( val == System.DBNull.Value ? this.HandleNullValueForProperty( "Velocity" ) : val );
			}
			set { base.Row[ "velocity" ] = value; }
		}

		public virtual int ReleaseId
		{
			get 
			{
				object val = base.Row[ "release_id" ];
				return ( int ) ( val == System.DBNull.Value ? this.HandleNullValueForProperty( "ReleaseId" ) : val );
			}
			set { base.Row[ "release_id" ] = value; }
		}

		public virtual Release Release
		{
			get 
			{ 
				object pkValue = base.Row[ "release_id" ];
				// A DBNull key returns null without asking the context; any other key is looked up
				// in the releases table as a one-element key array.
				return ( pkValue != System.DBNull.Value ) 
					? ( Release ) this.Context.GetObjectFromTable( "releases", new object[]{ pkValue } )
					: null;
			}
			// A non-null Release supplies its own release_id value, so this setter and ReleaseId
			// write the same column.
			set { base.Row[ "release_id" ] = value == null ? null : value.Row[ "release_id" ]; }
		}
	}
}

/*
 * Exposes one business_value DataRow as a BusinessValue entity: each property reads or writes its
 * column in place, and the constructor ties a UserStoryRelation to the business_value.user_stories
 * relation that BusinessValueMap adds to the row's DataSet.
 */
using System;
using System.Data;
using Neo.Framework;
using Neo.Core;

namespace Alritra.Planning
{
	public class BusinessValueBase : Neo.Framework.EntityObject
	{
		protected UserStoryRelation UserStories;

		protected BusinessValueBase( DataRow aRow, ObjectContext aContext )
			: base( aRow, aContext )
		{
			this.UserStories = new UserStoryRelation( this, aRow.Table.DataSet.Relations[ "business_value.user_stories" ] );
		}

		public virtual string Value
		{
			get { return base.Row[ "value" ] as string; }
			// Null is stored as DBNull, and the getter's as-cast maps DBNull back to null.
			set { base.Row[ "value" ] = value == null ? System.DBNull.Value : (object) value; }
		}

		public virtual int BusinessValueId
		{
			get 
			{
				object val = base.Row[ "business_value_id" ];
				return ( int ) ( val == System.DBNull.Value ? this.HandleNullValueForProperty( "BusinessValueId" ) : val );
			}
			set { base.Row[ "business_value_id" ] = value; }
		}
	}
}

/*
 * Exposes one DataRow as a ProjectPlan entity with two integer id properties, and binds a
 * UserStoryRelation and a ReleaseRelation to relations in that row's DataSet.
 */
using System;
using System.Data;
using Neo.Framework;
using Neo.Core;

namespace Alritra.Planning
{
	public class ProjectPlanBase : Neo.Framework.EntityObject
	{
		protected UserStoryRelation UserStories;
		protected ReleaseRelation Releases;

		protected ProjectPlanBase( DataRow aRow, ObjectContext aContext )
			: base( aRow, aContext )
		{
			// Both relations are looked up by name in the row's own DataSet, and
			// DataRelationCollection returns null for a name that has not been added.
			this.UserStories = new UserStoryRelation( this, aRow.Table.DataSet.Relations[ "project_plans.user_stories" ] );
			this.Releases = new ReleaseRelation( this, aRow.Table.DataSet.Relations[ "project_plans.releases" ] );
		}

		public virtual int ProjectId
		{
			get 
			{
				object val = base.Row[ "project_id" ];
				return ( int ) ( val == System.DBNull.Value ? this.HandleNullValueForProperty( "ProjectId" ) : val );
			}
			set { base.Row[ "project_id" ] = value; }
		}

		public virtual int ProjectPlanId
		{
			get 
			{
				object val = base.Row[ "project_plan_id" ];
				return ( int ) ( val == System.DBNull.Value ? this.HandleNullValueForProperty( "ProjectPlanId" ) : val );
			}
			set { base.Row[ "project_plan_id" ] = value; }
		}
	}
}

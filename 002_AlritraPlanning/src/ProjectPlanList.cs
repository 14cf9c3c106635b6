/*
 * Typed ObjectListBase for ProjectPlan objects. The typed Add, Remove, Contains and IndexOf
 * forward to the base, and the indexer casts each stored item. Find, FindUnique and FindFirst
 * query the current items, with Find returning the matches in a new ProjectPlanList.
 */
using System;
using System.Collections;

using Neo.Core;
using Neo.Framework;

namespace Alritra.Planning
{
	public class ProjectPlanList : ObjectListBase
	{
		public ProjectPlanList()
			: base()
		{}

		public ProjectPlanList( IList list )
			: base()
		{
			// The supplied IList is copied with no type check, so a non-ProjectPlan entry throws
			// only when it is later read through the indexer.
			this.InnerList.AddRange( list );
		}

		public new ProjectPlan this[ int index ]
		{
			get	{ return (ProjectPlan) this.InnerList[ index ]; }
		}

		public int Add( ProjectPlan newProjectPlan )
		{
			return base.Add( newProjectPlan );
		}

		public void Remove( ProjectPlan existingProjectPlan )
		{
			base.Remove( existingProjectPlan );
		}

		public bool Contains( ProjectPlan existingProjectPlan )
		{
			return base.Contains( existingProjectPlan );
		}

		public int IndexOf( ProjectPlan existingProjectPlan )
		{
			return base.IndexOf( existingProjectPlan );
		}

		public ProjectPlanList Find( string qualifierFormat, params object[] parameters )
		{
			ProjectPlanList newList = new ProjectPlanList();
			this.Find( newList, qualifierFormat, parameters );
			return newList;
		}

		public ProjectPlan FindUnique( string qualifierFormat, params object[] parameters )
		{
			return ( ProjectPlan ) base.FindUnique( qualifierFormat, parameters );
		}

		public ProjectPlan FindFirst( string qualifierFormat, params object[] parameters )
		{
			return ( ProjectPlan ) base.FindFirst( qualifierFormat, parameters );
		}
	}
}

/*
 * Typed view, over ObjectRelationBase, of the ProjectPlan objects joined to one owning entity by a
 * DataRelation. Typed mutators and lookups forward to the base. GetReadOnlyList, GetSortedList and
 * Find build fresh ProjectPlanList copies instead of returning the relation's own list.
 */
using System;
using System.Data;

using Neo.Core;
using Neo.Framework;

namespace Alritra.Planning
{
	public class ProjectPlanRelation : ObjectRelationBase
	{
		public ProjectPlanRelation( IEntityObject eo, DataRelation aRelation)
			: base( eo, aRelation ) {}

		public new ProjectPlan this[ int index ]
		{ 
			get { return ( ProjectPlan ) this.InnerList[ index ]; }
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

		public ProjectPlanList GetReadOnlyList()
		{
			ProjectPlanList newList = new ProjectPlanList();
			// Filling and then locking the copy gives callers a read-only list, while the relation
			// itself still takes Add and Remove.
			this.CopyToListAndMakeReadOnly( newList );

			return newList;
		}

		public ProjectPlanList GetSortedList( string propName, SortDirection dir )
		{
			ProjectPlanList newList = new ProjectPlanList();
			// propName is a ProjectPlan property name such as ProjectId, and dir sets the
			// direction of the order for the copy only.
			base.CopyToListAndSort( newList, propName, dir );

			return newList;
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

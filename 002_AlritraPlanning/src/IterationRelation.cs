/*
 * Typed collection over ObjectRelationBase for the Iteration objects linked to one owning entity
 * through a DataRelation. The typed overloads forward to the base. GetReadOnlyList, GetSortedList
 * and Find each return a new IterationList instead of the relation's inner list.
 */
using System;
using System.Data;

using Neo.Core;
using Neo.Framework;

namespace Alritra.Planning
{
	public class IterationRelation : ObjectRelationBase
	{
		public IterationRelation( IEntityObject eo, DataRelation aRelation)
			: base( eo, aRelation ) {}

		public new Iteration this[ int index ]
		{ 
			get { return ( Iteration ) this.InnerList[ index ]; }
		}

		public int Add( Iteration newIteration )
		{
			return base.Add( newIteration );
		}

		public void Remove( Iteration existingIteration )
		{
			base.Remove( existingIteration );
		}

		public bool Contains( Iteration existingIteration )
		{
			return base.Contains( existingIteration );
		}

		public int IndexOf( Iteration existingIteration )
		{
			return base.IndexOf( existingIteration );
		}

		public IterationList GetReadOnlyList()
		{
			IterationList newList = new IterationList();
			// The copy is filled and then made read-only, while Add and Remove on the relation
			// itself still work.
			this.CopyToListAndMakeReadOnly( newList );

			return newList;
		}

		public IterationList GetSortedList( string propName, SortDirection dir )
		{
			IterationList newList = new IterationList();
			// propName is an Iteration property name, for example StartDate or Velocity, and the
			// sort touches only the copy.
			base.CopyToListAndSort( newList, propName, dir );

			return newList;
		}

		public IterationList Find( string qualifierFormat, params object[] parameters )
		{
			IterationList newList = new IterationList();
			this.Find( newList, qualifierFormat, parameters );
			return newList;
		}

		public Iteration FindUnique( string qualifierFormat, params object[] parameters )
		{
			return ( Iteration ) base.FindUnique( qualifierFormat, parameters );
		}

		public Iteration FindFirst( string qualifierFormat, params object[] parameters )
		{
			return ( Iteration ) base.FindFirst( qualifierFormat, parameters );
		}
	}
}

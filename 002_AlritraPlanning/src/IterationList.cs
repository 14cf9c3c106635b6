/*
 * Typed wrapper over ObjectListBase for Iteration objects. The typed member overloads forward to
 * the base, the indexer casts each item on read, and Find has the base copy matches into a new
 * IterationList.
 */
using System;
using System.Collections;

using Neo.Core;
using Neo.Framework;

namespace Alritra.Planning
{
	public class IterationList : ObjectListBase
	{
		public IterationList()
			: base()
		{}

		public IterationList( IList list )
			: base()
		{
			// AddRange copies the given items without checking their type, so a stray
			// non-Iteration only surfaces as an InvalidCastException from the indexer.
			this.InnerList.AddRange( list );
		}

		public new Iteration this[ int index ]
		{
			get	{ return (Iteration) this.InnerList[ index ]; }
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

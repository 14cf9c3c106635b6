/*
 * Holds BusinessValue objects in an ObjectListBase: the typed Add, Remove, Contains and IndexOf
 * overloads forward to the base, the indexer casts each item on read, and Find has the base fill a
 * new list with the matches.
 */
using System;
using System.Collections;

using Neo.Core;
using Neo.Framework;

namespace Alritra.Planning
{
	public class BusinessValueList : ObjectListBase
	{
		public BusinessValueList()
			: base()
		{}

		public BusinessValueList( IList list )
			: base()
		{
			// The source items are copied with no type check, so an entry that is not a
			// BusinessValue only fails when the indexer casts it.
			this.InnerList.AddRange( list );
		}

		public new BusinessValue this[ int index ]
		{
			get	{ return (BusinessValue) this.InnerList[ index ]; }
		}

		public int Add( BusinessValue newBusinessValue )
		{
			return base.Add( newBusinessValue );
		}

		public void Remove( BusinessValue existingBusinessValue )
		{
			base.Remove( existingBusinessValue );
		}

		public bool Contains( BusinessValue existingBusinessValue )
		{
			return base.Contains( existingBusinessValue );
		}

		public int IndexOf( BusinessValue existingBusinessValue )
		{
			return base.IndexOf( existingBusinessValue );
		}

		public BusinessValueList Find( string qualifierFormat, params object[] parameters )
		{
			BusinessValueList newList = new BusinessValueList();
			this.Find( newList, qualifierFormat, parameters );
			return newList;
		}

		public BusinessValue FindUnique( string qualifierFormat, params object[] parameters )
		{
			return ( BusinessValue ) base.FindUnique( qualifierFormat, parameters );
		}

		public BusinessValue FindFirst( string qualifierFormat, params object[] parameters )
		{
			return ( BusinessValue ) base.FindFirst( qualifierFormat, parameters );
		}
	}
}

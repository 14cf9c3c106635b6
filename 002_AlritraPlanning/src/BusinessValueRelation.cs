/*
 * Presents, as a typed collection, the BusinessValue objects tied to one owning entity through a
 * DataRelation, built on ObjectRelationBase. Add, Remove, Contains and IndexOf forward to the
 * base. GetReadOnlyList, GetSortedList and Find each return a fresh BusinessValueList rather than
 * the relation's own inner list.
 */
using System;
using System.Data;

using Neo.Core;
using Neo.Framework;

namespace Alritra.Planning
{
	public class BusinessValueRelation : ObjectRelationBase
	{
		public BusinessValueRelation( IEntityObject eo, DataRelation aRelation)
			: base( eo, aRelation ) {}

		public new BusinessValue this[ int index ]
		{ 
			get { return ( BusinessValue ) this.InnerList[ index ]; }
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

		public BusinessValueList GetReadOnlyList()
		{
			BusinessValueList newList = new BusinessValueList();
			// The base fills newList and then locks it, so callers get a copy they cannot edit,
			// while the relation itself still accepts Add and Remove.
			this.CopyToListAndMakeReadOnly( newList );

			return newList;
		}

		public BusinessValueList GetSortedList( string propName, SortDirection dir )
		{
			BusinessValueList newList = new BusinessValueList();
			// propName is a BusinessValue property name such as Value, and only the copy is
			// ordered.
			base.CopyToListAndSort( newList, propName, dir );

			return newList;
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

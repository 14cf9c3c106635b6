/*
 * Typed view of one entity's related Release objects, built over Neo's ObjectRelationBase from the
 * owning entity and a DataRelation. Members cast to and from IEntityObject and delegate to the
 * base, and the list-returning ones copy into a new ReleaseList.
 */
using System;
using System.Data;
using Neo.Core;
using Neo.Framework;
		  
namespace Alritra.Planning
{
	public class ReleaseRelation : ObjectRelationBase
	{
		#region ReleaseRelation implementation
		public ReleaseRelation(IEntityObject eo, DataRelation aRelation)
			:base(eo, aRelation)
		{
		}

		public Release this[int index] {
			get { return (Release)InnerList[index]; }
		}

		public int Add(Release newRelease)
		{
			return base.Add((IEntityObject)newRelease);
		}

		public void Remove(Release existingRelease)
		{
			base.Remove((IEntityObject)existingRelease);
		}

		public bool Contains(Release existingRelease)
		{
			return base.Contains((IEntityObject) existingRelease);
		}

		public int IndexOf(Release existingRelease)
		{
			return base.IndexOf((IEntityObject) existingRelease);
		}

		public ReleaseList GetReadOnlyList()
		{
			// The base copies the items into this fresh list, separate from the relation, and
			// makes that copy read-only.
			ReleaseList readOnlyList = new ReleaseList();
			CopyToListAndMakeReadOnly(readOnlyList);
			return readOnlyList;
		}

		public ReleaseList GetSortedList(string propName, SortDirection dir)
		{
			// propName names a Release property and dir gives the order; the sort is done on a
			// fresh copy.
			ReleaseList sortedList = new ReleaseList();
			CopyToListAndSort(sortedList, propName, dir);
			return sortedList;
		}
		public ReleaseList Find(string qualifierFormat, params object[] parameters)
		{
			ReleaseList foundList = new ReleaseList();
			Find(foundList, qualifierFormat, parameters);
			return foundList;
		}
		public Release FindUnique(string qualifierFormat, params object[] parameters)
		{
			return (Release)base.FindUnique(qualifierFormat, parameters);
		}
		public Release FindFirst(string qualifierFormat, params object[] parameters)
		{
			return (Release)base.FindFirst(qualifierFormat, parameters);
		}
		#endregion
	}
}

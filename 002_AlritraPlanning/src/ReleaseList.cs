/*
 * Typed wrapper over Neo's ObjectListBase holding Release objects: reads cast to Release, and each
 * add, remove, lookup and search casts to IEntityObject and delegates to the base list.
 */
using System;
using System.Collections;
using Neo.Core;
using Neo.Framework;
		  
namespace Alritra.Planning
{
	public class ReleaseList : ObjectListBase
	{
		#region ReleaseList implementation
		public ReleaseList()
		{
		}
		/// <summary>
		/// Items go straight into InnerList without a type check, so every item must be a Release
		/// or the indexer's cast throws.
		/// </summary>
		public ReleaseList(IList list)
		{
			InnerList.AddRange(list);
		}

		public Release this[int index] {
			get { return (Release)InnerList[index]; }
		}

		public int Add(Release newRelease)
		{
			return Add((IEntityObject)newRelease);
		}

		public void Remove(Release existingRelease)
		{
			base.Remove((IEntityObject)existingRelease);
		}

		public bool Contains(Release existingRelease)
		{
			return base.Contains((IEntityObject)existingRelease);
		}

		public int IndexOf(Release existingRelease)
		{
			return base.IndexOf((IEntityObject)existingRelease);
		}
		public ReleaseList Find(string qualifierFormat, params object[] parameters)
		{
			// Matches are collected into a fresh list through the base Find that fills a given
			// list.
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

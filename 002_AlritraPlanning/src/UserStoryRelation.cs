/*
 * Typed view of a UserStory relation: wraps ObjectRelationBase with story-typed accessors and
 * turns its copy, sort and query helpers into new UserStoryList objects.
 */
using System;
using System.Data;
using Neo.Core;
using Neo.Framework;

namespace Alritra.Planning
{
	public class UserStoryRelation : ObjectRelationBase
	{
		public UserStoryRelation(IEntityObject eo, DataRelation aRelation)
			: base(eo, aRelation)
		{
		}

		public UserStory this[int index]
		{
			get { return (UserStory)InnerList[index]; }
		}

		public int Add(UserStory newUserStory)
		{
			return base.Add(newUserStory);
		}
		public void Remove(UserStory existingUserStory)
		{
			base.Remove(existingUserStory);
		}
		public bool Contains(UserStory existingUserStory)
		{
			return base.Contains(existingUserStory);
		}
		public int IndexOf(UserStory existingUserStory)
		{
			return base.IndexOf(existingUserStory);
		}

		/// <summary>
		/// The returned list is a new object that the base fills and makes read-only.
		/// </summary>
		public UserStoryList GetReadOnlyList()
		{
			UserStoryList aList = new UserStoryList();
			CopyToListAndMakeReadOnly(aList);
			return aList;
		}
		/// <summary>
		/// Fills a new list and has the base sort it by propName in dir, e.g. "Effort" with
		/// SortDirection.Descending puts the largest effort first.
		/// </summary>
		public UserStoryList GetSortedList(string propName, SortDirection dir)
		{
			UserStoryList aList = new UserStoryList();
			CopyToListAndSort(aList, propName, dir);
			return aList;
		}
		/// <summary>
		/// Same pattern as UserStoryList.Find: the base fills a fresh list with the matches.
		/// </summary>
		public UserStoryList Find(string qualifierFormat, params object[] parameters)
		{
			UserStoryList list = new UserStoryList();
			Find(list, qualifierFormat, parameters);
			return list;
		}
		public UserStory FindUnique(string qualifierFormat, params object[] parameters)
		{
			return (UserStory)base.FindUnique(qualifierFormat, parameters);
		}
		public UserStory FindFirst(string qualifierFormat, params object[] parameters)
		{
			return (UserStory)base.FindFirst(qualifierFormat, parameters);
		}
	}

}

/*
 * Typed list of UserStory objects over ObjectListBase, with typed indexer, add, remove and lookup
 * wrappers, and query methods that return story-typed results.
 */
using System;
using System.Collections;
using Neo.Core;
using Neo.Framework;
using System.Collections.Generic;
namespace Alritra.Planning
{
	public class UserStoryList : ObjectListBase
	{
		public UserStoryList()
		{
		}

		/// <summary>
		/// Fills the list with the given items, e.g. a relation's contents when Iteration and
		/// ProjectPlan call GetUserStories.
		/// </summary>
		public UserStoryList(IList list)
		{
			InnerList.AddRange(list);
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
		/// Hands a new list to the base Find, which receives the matches, and returns that list.
		/// </summary>
		public UserStoryList Find(string qualifierFormat, params object[] parameters)
		{
			UserStoryList list = new UserStoryList();
			Find(list, qualifierFormat, parameters);
			return list;
		}
		public UserStory FindUnique(string qualifierFormat, params object[] parameters)
		{
			return (UserStory) base.FindUnique(qualifierFormat, parameters);
		}
		public UserStory FindFirst(string qualifierFormat, params object[] parameters)
		{
			return (UserStory) base.FindFirst(qualifierFormat, parameters);
		}
	}
}

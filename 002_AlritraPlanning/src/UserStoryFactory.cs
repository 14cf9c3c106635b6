/*
 * Typed factory over ObjectFactory for UserStory: each query runs through the base and its untyped
 * results are copied into a new UserStoryList, while single lookups are cast to UserStory, so
 * callers never handle untyped results.
 */
using Neo.Core;
using Neo.Framework;

namespace Alritra.Planning
{
	public class UserStoryFactory : ObjectFactory
	{
		public UserStoryFactory(ObjectContext context)
			: base(context, typeof(UserStory))
		{
		}

		public UserStory CreateObject()
		{
			return (UserStory)base.CreateObject(null);
		}
		// Finds the object by primary key
		public UserStory FindObject(int pkvalue)
		{
			return (UserStory)base.FindObject(new object[] { pkvalue });
		}

		public UserStoryList FindAllObjects()
		{
			UserStoryList list = new UserStoryList();
			foreach(UserStory object1 in base.FindAllObjects()) list.Add(object1);
			return list;
		}


		public UserStoryTemplate GetQueryTemplate()
		{
			return new UserStoryTemplate(EntityMap);
		}
		/// <summary>
		/// The template, fetch specification and format-string overloads differ only in how the
		/// base query is expressed; all return a fresh list.
		/// </summary>
		public UserStoryList Find(UserStoryTemplate template)
		{
			UserStoryList list = new UserStoryList();
			foreach (UserStory object1 in base.Find(template)) list.Add(object1);
			return list;
		}
		public UserStoryList Find(FetchSpecification fetchSpecification)
		{
			UserStoryList list = new UserStoryList();
			foreach (UserStory object1 in base.Find(fetchSpecification)) list.Add(object1);
			return list;
		}
		public UserStoryList Find(string qualifierFormat, params object[] parameters)
		{
			UserStoryList list = new UserStoryList();
			foreach (UserStory object1 in base.Find(qualifierFormat, parameters)) list.Add(object1);
			return list;
		}
		/// <summary>
		/// Stops once the list holds limit items, so limit 0 returns an empty list, while a
		/// negative limit never equals the count and every result is returned.
		/// </summary>
		public UserStoryList FindWithLimit(int limit, string qualifierFormat, params object[] parameters)
		{
			UserStoryList list = new UserStoryList();
			foreach (UserStory object1 in base.Find(qualifierFormat, parameters))
			{
				if (list.Count == limit) break;
				list.Add(object1);
			}
			return list;
		}
		public UserStory FindFirst(string qualifierFormat, params object[] parameters)
		{
			return (UserStory)base.FindFirst(qualifierFormat, parameters);
		}
		public UserStory FindUnique(string qualifierFormat, params object[] parameters)
		{
			return (UserStory)base.FindUnique(qualifierFormat, parameters);
		}

	}

}

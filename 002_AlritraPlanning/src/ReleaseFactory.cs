/*
 * Typed front for Neo's ObjectFactory bound to the Release type: each method calls the base
 * factory, then casts the single result or copies the returned objects into a new ReleaseList.
 * Queries come as a ReleaseTemplate from GetQueryTemplate, a FetchSpecification, or a qualifier
 * format string with parameters.
 */
using Neo.Core;
using Neo.Framework;
		  
namespace Alritra.Planning
{
	public class ReleaseFactory : ObjectFactory
	{
		#region ReleaseFactory implementation
		public ReleaseFactory(ObjectContext context)
			:base(context, typeof(Release))
		{
		}

		public Release CreateObject()
		{
			return (Release)base.CreateObject(null);
		}
		
		public Release FindObject(int pkvalue)
		{
			// The base lookup takes the key as an array, one value per primary key column;
			// releases have only release_id.
			object[] pkValues = {pkvalue};
			return (Release)FindObject(pkValues);
		}

		public ReleaseList FindAllObjects()
		{
			ReleaseList list = new ReleaseList();
			foreach (Release nextReleaseInList in base.FindAllObjects())
				list.Add(nextReleaseInList);
			return list;
		}

		public ReleaseTemplate GetQueryTemplate()
		{
			// Hands the template this factory's EntityMap, which it then returns from its own
			// EntityMap property.
			return new ReleaseTemplate(EntityMap);
		}

		public ReleaseList Find(ReleaseTemplate template)
		{
			ReleaseList list = new ReleaseList();
			// The cast binds the call to the base overload taking IFetchSpecification.
			foreach (Release nextReleaseInList in base.Find((IFetchSpecification)template))
				list.Add(nextReleaseInList);
			return list;
		}

		public ReleaseList Find(FetchSpecification fetchSpecification)
		{
			ReleaseList list = new ReleaseList();
			foreach (Release nextReleaseInList in base.Find((IFetchSpecification)fetchSpecification))
				list.Add(nextReleaseInList);
			return list;
		}
		public ReleaseList Find(string qualifierFormat, params object[] parameters)
		{
			ReleaseList list = new ReleaseList();
			foreach (Release nextReleaseInList in base.Find(qualifierFormat, parameters))
				list.Add(nextReleaseInList);
			return list;
		}

		/// <summary>
		/// Runs the same query as Find, and at most limit matches are added to the list.
		/// </summary>
		public ReleaseList FindWithLimit(int limit, string qualifierFormat, params object[] parameters)
		{
			ReleaseList list = new ReleaseList();
			// The limit applies only while copying, since base.Find runs without it. Checking
			// before Add means limit 0 gives an empty list, limit 2 with five matches gives two,
			// and a negative limit never equals the count, so every match is kept.
			foreach (Release nextReleaseInList in base.Find(qualifierFormat, parameters))
			{
				if (list.Count == limit) break;
				list.Add(nextReleaseInList);
			}
			return list;
		}
		public Release FindFirst(string qualifierFormat, params object[] parameters)
		{
			return (Release)base.FindFirst(qualifierFormat, parameters);
		}
		public Release FindUnique(string qualifierFormat, params object[] parameters)
		{
			return (Release)base.FindUnique(qualifierFormat, parameters);
		}
		#endregion
	}
}

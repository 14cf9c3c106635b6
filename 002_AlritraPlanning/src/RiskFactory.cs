/*
 * Typed front for Neo's ObjectFactory bound to Risk. Lookups, template queries and qualifier
 * queries all call the base factory, then cast the single result or copy the returned objects into
 * a new RiskList.
 */
using Neo.Core;
using Neo.Framework;
		  
namespace Alritra.Planning
{
	public class RiskFactory : ObjectFactory
	{
		#region RiskFactory implementation
		public RiskFactory(ObjectContext context)
			:base(context, typeof(Risk))
		{
		}

		public Risk CreateObject()
		{
			return (Risk)base.CreateObject(null);
		}
		
		public Risk FindObject(int pkvalue)
		{
			object[] pkValues = {pkvalue};
			// The key goes in as a one-element array to match risk_id, the only primary key
			// column.
			return (Risk)FindObject(pkValues);
		}

		public RiskList FindAllObjects()
		{
			RiskList list = new RiskList();
			foreach (Risk nextRiskInList in base.FindAllObjects())
				list.Add(nextRiskInList);
			return list;
		}

		public RiskTemplate GetQueryTemplate()
		{
			return new RiskTemplate(EntityMap);
		}

		public RiskList Find(RiskTemplate template)
		{
			RiskList list = new RiskList();
			// The cast binds to the base overload taking IFetchSpecification, which RiskTemplate
			// implements.
			foreach (Risk nextRiskInList in base.Find((IFetchSpecification)template))
				list.Add(nextRiskInList);
			return list;
		}

		public RiskList Find(FetchSpecification fetchSpecification)
		{
			RiskList list = new RiskList();
			foreach (Risk nextRiskInList in base.Find((IFetchSpecification)fetchSpecification))
				list.Add(nextRiskInList);
			return list;
		}
		public RiskList Find(string qualifierFormat, params object[] parameters)
		{
			RiskList list = new RiskList();
			foreach (Risk nextRiskInList in base.Find(qualifierFormat, parameters))
				list.Add(nextRiskInList);
			return list;
		}

		/// <summary>
		/// Uses the same query as Find and adds at most limit matches to the list.
		/// </summary>
		public RiskList FindWithLimit(int limit, string qualifierFormat, params object[] parameters)
		{
			RiskList list = new RiskList();
			// The limit is checked before each Add and only while copying: limit 0 returns an
			// empty list, limit 3 with ten matches returns three, and any negative limit keeps
			// every match.
			foreach (Risk nextRiskInList in base.Find(qualifierFormat, parameters))
			{
				if (list.Count == limit) break;
				list.Add(nextRiskInList);
			}
			return list;
		}
		public Risk FindFirst(string qualifierFormat, params object[] parameters)
		{
			return (Risk)base.FindFirst(qualifierFormat, parameters);
		}
		public Risk FindUnique(string qualifierFormat, params object[] parameters)
		{
			// A null result from the base casts to null, so this returns null wherever the base
			// does.
			return (Risk)base.FindUnique(qualifierFormat, parameters);
		}
		#endregion
	}
}

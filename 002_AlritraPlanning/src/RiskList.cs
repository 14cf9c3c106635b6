/*
 * Typed wrapper over Neo's ObjectListBase for Risk objects: reads cast to Risk, and adds, removes,
 * lookups and searches cast to IEntityObject and delegate to the base list.
 */
using System;
using System.Collections;
using Neo.Core;
using Neo.Framework;
		  
namespace Alritra.Planning
{
	public class RiskList : ObjectListBase
	{
		#region RiskList implementation
		public RiskList()
		{
		}
		public RiskList(IList list)
		{
			// Nothing checks the item types here, so every item must be a Risk or the indexer's
			// cast throws on read.
			InnerList.AddRange(list);
		}

		public Risk this[int index] {
			get { return (Risk)InnerList[index]; }
		}

		public int Add(Risk newRisk)
		{
			return Add((IEntityObject)newRisk);
		}

		public void Remove(Risk existingRisk)
		{
			base.Remove((IEntityObject)existingRisk);
		}

		public bool Contains(Risk existingRisk)
		{
			return base.Contains((IEntityObject)existingRisk);
		}

		public int IndexOf(Risk existingRisk)
		{
			return base.IndexOf((IEntityObject)existingRisk);
		}
		public RiskList Find(string qualifierFormat, params object[] parameters)
		{
			// Results go into a fresh RiskList filled by the base Find.
			RiskList foundList = new RiskList();
			Find(foundList, qualifierFormat, parameters);
			return foundList;
		}
		public Risk FindUnique(string qualifierFormat, params object[] parameters)
		{
			return (Risk)base.FindUnique(qualifierFormat, parameters);
		}
		public Risk FindFirst(string qualifierFormat, params object[] parameters)
		{
			return (Risk)base.FindFirst(qualifierFormat, parameters);
		}
		#endregion
	}
}

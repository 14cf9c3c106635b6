/*
 * Typed view of one entity's related Risk objects over Neo's ObjectRelationBase, built from the
 * owning entity and a DataRelation. Members cast to and from IEntityObject, and the list-returning
 * ones copy into a new RiskList.
 */
using System;
using System.Data;
using Neo.Core;
using Neo.Framework;
		  
namespace Alritra.Planning
{
	public class RiskRelation : ObjectRelationBase
	{
		#region RiskRelation implementation
		public RiskRelation(IEntityObject eo, DataRelation aRelation)
			:base(eo, aRelation)
		{
		}

		public Risk this[int index] {
			get { return (Risk)InnerList[index]; }
		}

		public int Add(Risk newRisk)
		{
			return base.Add((IEntityObject)newRisk);
		}

		public void Remove(Risk existingRisk)
		{
			base.Remove((IEntityObject)existingRisk);
		}

		public bool Contains(Risk existingRisk)
		{
			return base.Contains((IEntityObject) existingRisk);
		}

		public int IndexOf(Risk existingRisk)
		{
			return base.IndexOf((IEntityObject) existingRisk);
		}

		public RiskList GetReadOnlyList()
		{
			RiskList readOnlyList = new RiskList();
			// The base copies this relation's items into the fresh list and makes that list
			// read-only.
			CopyToListAndMakeReadOnly(readOnlyList);
			return readOnlyList;
		}

		public RiskList GetSortedList(string propName, SortDirection dir)
		{
			RiskList sortedList = new RiskList();
			// Sorting happens on the copy, by the Risk property named in propName, in direction
			// dir.
			CopyToListAndSort(sortedList, propName, dir);
			return sortedList;
		}
		public RiskList Find(string qualifierFormat, params object[] parameters)
		{
			RiskList foundList = new RiskList();
			Find(foundList, qualifierFormat, parameters);
			return foundList;
		}
		public Risk FindUnique(string qualifierFormat, params object[] parameters)
		{
			// A null base result casts to null.
			return (Risk)base.FindUnique(qualifierFormat, parameters);
		}
		public Risk FindFirst(string qualifierFormat, params object[] parameters)
		{
			return (Risk)base.FindFirst(qualifierFormat, parameters);
		}
		#endregion
	}
}

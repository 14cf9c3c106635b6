// Part of the Neo stand-in (Neo.Framework): base classes for the generated entities, maps,
// factories, lists and relations.
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using Neo.Core;

namespace Neo.Framework
{
	public class EntityObject : IEntityObject
	{
		private DataRow row;
		protected ObjectContext context;

		protected EntityObject(DataRow aRow, ObjectContext aContext)
		{
			row = aRow;
			context = aContext;
		}

		public DataRow Row { get { return row; } }

		public ObjectContext Context { get { return context; } }

		/// <summary>
		/// A null column reads as the default value of the property's type.
		/// </summary>
		protected virtual object HandleNullValueForProperty(string propName)
		{
			Type type = GetType().GetProperty(propName).PropertyType;
			return type.IsValueType ? Activator.CreateInstance(type) : null;
		}

		public void Delete()
		{
			context.DeleteObject(this);
		}

		public object GetProperty(string propName)
		{
			return GetType().GetProperty(propName).GetValue(this, null);
		}

		public void SetProperty(string propName, object propValue)
		{
			GetType().GetProperty(propName).SetValue(this, propValue, null);
		}
	}

	public abstract class EntityMap : IEntityMap
	{
		private static Hashtable mapsByType = new Hashtable();
		private static Hashtable mapsByTable = new Hashtable();

		public abstract Type ObjectType { get; }
		public abstract string TableName { get; }
		public abstract string[] PrimaryKeyColumns { get; }
		public abstract string[] Columns { get; }
		public abstract string[] Attributes { get; }
		public abstract string[] RelatedTables { get; }
		public abstract IPkInitializer GetPkInitializer();
		protected abstract void WriteBasicSchema(DataTable table);

		protected virtual void WriteRelations(DataTable table)
		{
		}

		public void CreateSchema(DataTable table)
		{
			WriteBasicSchema(table);
		}

		public void CreateRelations(DataSet dataSet)
		{
			WriteRelations(dataSet.Tables[TableName]);
		}

		public static IEntityMap ForType(Type type)
		{
			if (mapsByType[type] == null)
				Register(type.Assembly);
			return (IEntityMap) mapsByType[type];
		}

		public static IEntityMap ForTable(string tableName)
		{
			if (mapsByTable[tableName] == null)
				foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
					if (!assembly.IsDynamic)
						Register(assembly);
			if (mapsByTable[tableName] == null)
				throw new ArgumentException("No entity map for table " + tableName);
			return (IEntityMap) mapsByTable[tableName];
		}

		private static void Register(Assembly assembly)
		{
			Type[] types;
			try { types = assembly.GetTypes(); }
			catch (ReflectionTypeLoadException e) { types = e.Types; }
			lock (mapsByTable)
				foreach (Type type in types)
					if (type != null && type.IsSubclassOf(typeof(EntityMap)) && !type.IsAbstract)
					{
						EntityMap map = (EntityMap) Activator.CreateInstance(type, true);
						mapsByType[map.ObjectType] = map;
						mapsByTable[map.TableName] = map;
					}
		}
	}

	public class ObjectFactory
	{
		private ObjectContext context;
		private IEntityMap entityMap;

		public ObjectFactory(ObjectContext aContext, Type objectType)
		{
			context = aContext;
			entityMap = Neo.Framework.EntityMap.ForType(objectType);
		}

		public IEntityMap EntityMap { get { return entityMap; } }

		public IEntityObject CreateObject(object[] pkValues)
		{
			return context.CreateObject(entityMap, pkValues);
		}

		public IEntityObject FindObject(object[] pkValues)
		{
			return context.GetObjectFromTable(entityMap.TableName, pkValues);
		}

		public IList FindAllObjects()
		{
			return context.GetObjects(entityMap);
		}

		/// <summary>
		/// Only the specification's qualifier is used here; its fetch limit and sort orderings are
		/// ignored, whereas Neo applies them to the objects it returns.
		/// </summary>
		public IList Find(IFetchSpecification fetchSpecification)
		{
			return Filter(fetchSpecification.Qualifier);
		}

		public IList Find(string qualifierFormat, params object[] parameters)
		{
			return Filter(Qualifier.Format(qualifierFormat, parameters));
		}

		public IEntityObject FindFirst(string qualifierFormat, params object[] parameters)
		{
			IList list = Find(qualifierFormat, parameters);
			return list.Count > 0 ? (IEntityObject) list[0] : null;
		}

		public IEntityObject FindUnique(string qualifierFormat, params object[] parameters)
		{
			IList list = Find(qualifierFormat, parameters);
			if (list.Count != 1)
				throw new NotUniqueException(list.Count + " objects match " + qualifierFormat);
			return (IEntityObject) list[0];
		}

		/// <summary>
		/// Filtering happens in memory: the whole table is loaded into the context and each object
		/// is tested against the qualifier. Neo instead turns the qualifier into a database query.
		/// </summary>
		private ArrayList Filter(Qualifier qualifier)
		{
			ArrayList list = new ArrayList();
			foreach (object entity in FindAllObjects())
				if (qualifier == null || qualifier.EvaluateWithObject(entity))
					list.Add(entity);
			return list;
		}
	}

	public class ObjectListBase : IList
	{
		private ArrayList list = new ArrayList();
		private bool readOnly;

		protected virtual ArrayList InnerList { get { return list; } }

		public int Count { get { return InnerList.Count; } }
		public bool IsReadOnly { get { return readOnly; } }
		public bool IsFixedSize { get { return readOnly; } }
		public bool IsSynchronized { get { return false; } }
		public object SyncRoot { get { return this; } }

		public object this[int index]
		{
			get { return InnerList[index]; }
			set { CheckWritable(); InnerList[index] = value; }
		}

		private void CheckWritable()
		{
			if (readOnly)
				throw new NotSupportedException("The list is read-only.");
		}

		public int Add(object value) { CheckWritable(); return InnerList.Add(value); }
		public void Remove(object value) { CheckWritable(); InnerList.Remove(value); }
		public bool Contains(object value) { return InnerList.Contains(value); }
		public int IndexOf(object value) { return InnerList.IndexOf(value); }
		public void Insert(int index, object value) { CheckWritable(); InnerList.Insert(index, value); }
		public void RemoveAt(int index) { CheckWritable(); InnerList.RemoveAt(index); }
		public void Clear() { CheckWritable(); InnerList.Clear(); }
		public void CopyTo(Array array, int index) { InnerList.CopyTo(array, index); }
		public IEnumerator GetEnumerator() { return InnerList.GetEnumerator(); }

		protected void Find(IList result, string qualifierFormat, params object[] parameters)
		{
			Qualifier qualifier = Qualifier.Format(qualifierFormat, parameters);
			foreach (object entity in InnerList)
				if (qualifier.EvaluateWithObject(entity))
					result.Add(entity);
		}

		public object FindUnique(string qualifierFormat, params object[] parameters)
		{
			ArrayList result = new ArrayList();
			Find(result, qualifierFormat, parameters);
			if (result.Count != 1)
				throw new NotUniqueException(result.Count + " objects match " + qualifierFormat);
			return result[0];
		}

		public object FindFirst(string qualifierFormat, params object[] parameters)
		{
			ArrayList result = new ArrayList();
			Find(result, qualifierFormat, parameters);
			return result.Count > 0 ? result[0] : null;
		}

		public void Sort(string propName, SortDirection direction)
		{
			InnerList.Sort(new PropertyComparer(propName, direction));
		}

		protected void CopyToListAndMakeReadOnly(ObjectListBase target)
		{
			target.InnerList.AddRange(InnerList);
			target.readOnly = true;
		}

		protected void CopyToListAndSort(ObjectListBase target, string propName, SortDirection direction)
		{
			target.InnerList.AddRange(InnerList);
			target.Sort(propName, direction);
		}
	}

	/// <summary>
	/// The child objects of one entity through a DataRelation, read afresh on every use.
	/// </summary>
	public class ObjectRelationBase : ObjectListBase
	{
		private IEntityObject owner;
		private DataRelation relation;

		public ObjectRelationBase(IEntityObject eo, DataRelation aRelation)
		{
			owner = eo;
			relation = aRelation;
		}

		protected override ArrayList InnerList
		{
			get
			{
				ArrayList children = new ArrayList();
				foreach (DataRow row in owner.Row.GetChildRows(relation))
					if (row.RowState != DataRowState.Deleted)
						children.Add(owner.Context.GetObject(row));
				return children;
			}
		}
	}
}

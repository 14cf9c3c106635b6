// Part of the Neo stand-in: the object context keeps one DataSet, loads a table (with the tables
// related to it) when first needed, hands out one entity object per row and saves changed rows.
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using Neo.Framework;

namespace Neo.Core
{
	public class ObjectContext
	{
		private IDataStore dataStore;
		private DataSet dataSet;
		private Hashtable objects;

		public ObjectContext(IDataStore aDataStore)
		{
			dataStore = aDataStore;
			Clear();
		}

		/// <summary>
		/// Forgets every loaded row and unsaved change; objects already handed out keep their rows.
		/// </summary>
		public void Clear()
		{
			dataSet = new DataSet();
			// Rows may point at parents that do not exist (iteration_id 0 is the backlog).
			dataSet.EnforceConstraints = false;
			objects = new Hashtable();
		}

		public DataTable GetTable(IEntityMap map)
		{
			if (!dataSet.Tables.Contains(map.TableName))
			{
				ArrayList added = new ArrayList();
				AddSchema(map, added);
				foreach (IEntityMap addedMap in added)
					addedMap.CreateRelations(dataSet);
				foreach (IEntityMap addedMap in added)
				{
					DataTable table = dataSet.Tables[addedMap.TableName];
					dataStore.FillTable(table);
					table.AcceptChanges();
				}
			}
			return dataSet.Tables[map.TableName];
		}

		private void AddSchema(IEntityMap map, ArrayList added)
		{
			if (dataSet.Tables.Contains(map.TableName))
				return;
			map.CreateSchema(dataSet.Tables.Add(map.TableName));
			added.Add(map);
			foreach (string tableName in map.RelatedTables)
				AddSchema(EntityMap.ForTable(tableName), added);
		}

		public IEntityObject GetObject(DataRow row)
		{
			object entity = objects[row];
			if (entity == null)
			{
				Type type = EntityMap.ForTable(row.Table.TableName).ObjectType;
				entity = Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
					null, new object[] {row, this}, null);
				objects[row] = entity;
			}
			return (IEntityObject) entity;
		}

		public IEntityObject GetObjectFromTable(string tableName, object[] pkValues)
		{
			DataRow row = GetTable(EntityMap.ForTable(tableName)).Rows.Find(pkValues);
			if (row == null || row.RowState == DataRowState.Deleted)
				throw new ObjectNotFoundException("No row in " + tableName + " with key " + string.Join(",", Array.ConvertAll(pkValues, Convert.ToString)));
			return GetObject(row);
		}

		public IList GetObjects(IEntityMap map)
		{
			ArrayList list = new ArrayList();
			foreach (DataRow row in GetTable(map).Rows)
				if (row.RowState != DataRowState.Deleted)
					list.Add(GetObject(row));
			return list;
		}

		public IEntityObject CreateObject(IEntityMap map, object[] pkValues)
		{
			DataTable table = GetTable(map);
			DataRow row = table.NewRow();
			map.GetPkInitializer().InitializeRow(row, pkValues);
			table.Rows.Add(row);
			return GetObject(row);
		}

		public void DeleteObject(IEntityObject entity)
		{
			entity.Row.Delete();
		}

		/// <summary>
		/// Writes every added, changed and deleted row, then accepts the changes.
		/// </summary>
		public void SaveChanges()
		{
			foreach (DataTable table in dataSet.Tables)
				dataStore.SaveChanges(table, EntityMap.ForTable(table.TableName));
			dataSet.AcceptChanges();
		}
	}
}

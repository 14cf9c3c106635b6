// Stand-in for the Neo object-relational layer (Neo.Core), which no registry serves: the members
// that the project calls, working over an ADO.NET DataSet that a data store fills and saves.
using System;
using System.Collections;
using System.Data;

namespace Neo.Core
{
	public interface IEntityObject
	{
		DataRow Row { get; }
		ObjectContext Context { get; }
	}

	public interface IEntityMap
	{
		Type ObjectType { get; }
		string TableName { get; }
		string[] PrimaryKeyColumns { get; }
		string[] Columns { get; }
		string[] Attributes { get; }
		string[] RelatedTables { get; }
		IPkInitializer GetPkInitializer();
		void CreateSchema(DataTable table);
		void CreateRelations(DataSet dataSet);
	}

	/// <summary>
	/// Gives a new row its primary key.
	/// </summary>
	public interface IPkInitializer
	{
		void InitializeRow(DataRow row, object[] pkValues);
	}

	/// <summary>
	/// The key comes from the database; until the row is saved it keeps its temporary
	/// auto-increment value.
	/// </summary>
	public class NativePkInitializer : IPkInitializer
	{
		public void InitializeRow(DataRow row, object[] pkValues)
		{
		}
	}

	/// <summary>
	/// The key is given by the caller, in the order of the table's primary key columns.
	/// </summary>
	public class UserPkInitializer : IPkInitializer
	{
		public void InitializeRow(DataRow row, object[] pkValues)
		{
			DataColumn[] keys = row.Table.PrimaryKey;
			for (int i = 0; i < keys.Length; i++)
				row[keys[i]] = pkValues[i];
		}
	}

	public interface IFetchSpecification
	{
		IEntityMap EntityMap { get; }
		Qualifier Qualifier { get; }
		int FetchLimit { get; }
		PropertyComparer[] SortOrderings { get; }
	}

	public class FetchSpecification : IFetchSpecification
	{
		private IEntityMap entityMap;
		private Qualifier qualifier;

		public FetchSpecification(IEntityMap anEntityMap, Qualifier aQualifier)
		{
			entityMap = anEntityMap;
			qualifier = aQualifier;
		}

		public IEntityMap EntityMap { get { return entityMap; } }
		public Qualifier Qualifier { get { return qualifier; } }
		public int FetchLimit { get { return -1; } }
		public PropertyComparer[] SortOrderings { get { return null; } }
	}

	public enum SortDirection
	{
		Ascending,
		Descending
	}

	/// <summary>
	/// Orders entity objects by the value of one property.
	/// </summary>
	public class PropertyComparer : IComparer
	{
		private string propertyName;
		private SortDirection direction;

		public PropertyComparer(string aPropertyName, SortDirection aDirection)
		{
			propertyName = aPropertyName;
			direction = aDirection;
		}

		public int Compare(object x, object y)
		{
			int result = Qualifier.CompareValues(Qualifier.GetValue(x, propertyName), Qualifier.GetValue(y, propertyName));
			return direction == SortDirection.Ascending ? result : -result;
		}
	}

	/// <summary>
	/// Reads whole tables into a DataSet and writes a table's changed rows back.
	/// </summary>
	public interface IDataStore
	{
		void FillTable(DataTable table);
		void SaveChanges(DataTable table, IEntityMap map);
	}

	public class ObjectNotFoundException : Exception
	{
		public ObjectNotFoundException(string message) : base(message) {}
	}

	public class NotUniqueException : Exception
	{
		public NotUniqueException(string message) : base(message) {}
	}
}

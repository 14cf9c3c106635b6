/*
 * Builds the data store named in configuration: DatabaseServer gives a type name, which is
 * resolved in the Neo assembly and constructed with ConnectionString as its only argument.
 */
using System;
using System.Data;
using System.Configuration;
using Neo.Core;

namespace Alritra.Core
{
	/// <summary>
	/// Central location for retrieving a data store.
	/// </summary>
	public class DataStore
	{
		public static IDataStore Get()
		{
			string dbServer = Configuration.GetValue("DatabaseServer");
			string connectionString = Configuration.GetValue("ConnectionString");

			Type type = Type.GetType(dbServer + ",Neo");
			return (IDataStore)Activator.CreateInstance(type, new object[1] {connectionString});
		}
	}
}

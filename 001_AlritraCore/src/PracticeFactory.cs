/*
 * Contracts for pluggable practice modules and tasks, plus a factory that loads a module's
 * assembly from disk by a naming convention and creates its practice class through reflection.
 */
using System;
using System.Reflection;

namespace Alritra.Core
{
	public interface IPractice 
	{
		String Name { get; }

		String GetTopMenuLink();
		String GetQuickLink();
		String GetGraph();
		String GetStats();
		String GetYesterday();
	}

	public interface ITask 
	{
		void Assign(int userId);
		void ChangeStatus();
	}

	/// <summary>
	/// Summary description for PracticeFactory.
	/// </summary>
	public class PracticeFactory
	{
		public IPractice CreatePractice(string module)
		{
			Type practiceType = null;	
			AppDomain domain = AppDomain.CurrentDomain;
			// Module "Planning" resolves to the file Alritra.Planning.dll under the base
			// directory, inside bin when the relative search path ends in bin, and to the type
			// Alritra.Planning.PlanningPractice.
			string binDirectoryName = (System.IO.Path.GetFileName(domain.RelativeSearchPath) == "bin") ? "bin" : "";
			string filename =  domain.BaseDirectory + 
				binDirectoryName + 
				System.IO.Path.DirectorySeparatorChar + 
				"Alritra." + module + ".dll";

			try 
			{
				Assembly assembly = Assembly.LoadFile(filename);
				practiceType = assembly.GetType("Alritra." + module + "." + module + "Practice");
				return (IPractice) Activator.CreateInstance(practiceType);
			} catch (Exception ex) 
			{
				throw ex;
			}
		}
	}
}

/*
 * Practice entity over PracticeBase; GetActivePractices returns a fixed one-element array that
 * names the Planning practice.
 */
using System;
using System.Data;
using Neo.Core;

namespace Alritra.Core.Model
{
	/// <summary>
	/// Summary description for Practice.
	/// </summary>
	public class Practice: PracticeBase
	{
		protected Practice(DataRow aRow, ObjectContext aContext) : base(aRow, aContext) {}

		public static String[] GetActivePractices()
		{
			return new String [] {"Planning"};
		}

	}
}

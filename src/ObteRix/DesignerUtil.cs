/*
 * Tells design time from run time by checking how the upper-cased full name of the assembly that
 * defines int ends, comparing it with one of two fixed public key token strings.
 */
using System;
using System.Windows;
using System.Web;
using System.Reflection;
using System.Resources;


namespace ObteRix
{
	/// <summary>
	/// Provides runtime and design time detection based on the strong name public key
	/// token of the assembly that holds the core types.
	/// </summary>
    public class DesignerUtil
    {
		/// <summary>
		/// Determine if this is Visual Studio.NET desing time environment
		/// </summary>
		/// <returns>True if it is design time</returns>
		public static bool IsDesignTime()
		{
			Assembly a = typeof(int).Assembly;
			// A full name ends with its public key token, and ToUpper makes the match ignore case.
			if(a !=null && a.FullName.ToUpper().EndsWith("B77A5C561934E089")){
				return true;
			}
			return false;
		}

		/// <summary>
		/// Determine if Runtime
		/// </summary>
		/// <returns>true and it if runtime</returns>
		public static bool IsRunTime()
		{
			Assembly a = typeof(int).Assembly;
			// Both methods return false when neither token matches.
			if(a !=null && a.FullName.ToUpper().EndsWith("969DB8053D3322AC")){
				return true;
			}
			return false;
		}

	} // end of definition of class DesignerUtil
} // end of namespace

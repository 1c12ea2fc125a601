// Stand-in for the FDT frame application: COM registration of a .NET assembly the way regasm does it
// (keys under HKCU\Software\Classes, the classes' ComRegisterFunction/ComUnregisterFunction methods called),
// and creation of a registered class by its ProgId.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Frame
{
	public static class Registration
	{
		private const string ClassesRoot = @"Software\Classes";

		/// <summary>The public, COM-visible classes of the assembly that carry a ProgId and a Guid.</summary>
		private static List<Type> ComTypes(Assembly assembly)
		{
			List<Type> types = new List<Type>();
			foreach (Type t in assembly.GetExportedTypes())
			{
				if (!t.IsClass || t.IsAbstract || !IsComVisible(t)) continue;
				if (t.GetCustomAttribute<ProgIdAttribute>() != null && t.GetCustomAttribute<GuidAttribute>() != null) types.Add(t);
			}
			return types;
		}

		private static string ClsidOf(Type t)
		{
			return "{" + new Guid(t.GetCustomAttribute<GuidAttribute>().Value).ToString().ToUpper() + "}";
		}

		/// <summary>Writes ProgId and CLSID keys for each COM class, then calls its ComRegisterFunction.</summary>
		public static void Register(Assembly assembly)
		{
			foreach (Type t in ComTypes(assembly))
			{
				string progId = t.GetCustomAttribute<ProgIdAttribute>().Value;
				string clsid = ClsidOf(t);
				using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ClassesRoot + @"\" + progId + @"\CLSID"))
				{
					key.SetValue("", clsid);
				}
				using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ClassesRoot + @"\CLSID\" + clsid))
				{
					key.SetValue("", t.FullName);
					using (RegistryKey prog = key.CreateSubKey("ProgId")) prog.SetValue("", progId);
					using (RegistryKey server = key.CreateSubKey("InprocServer32"))
					{
						server.SetValue("", "mscoree.dll");
						server.SetValue("Class", t.FullName);
						server.SetValue("Assembly", assembly.FullName);
						server.SetValue("CodeBase", assembly.Location);
					}
				}
				CallUserMethod(t, typeof(ComRegisterFunctionAttribute), clsid);
			}
		}

		/// <summary>Calls each COM class's ComUnregisterFunction, then removes its keys.</summary>
		public static void Unregister(Assembly assembly)
		{
			foreach (Type t in ComTypes(assembly))
			{
				string clsid = ClsidOf(t);
				CallUserMethod(t, typeof(ComUnregisterFunctionAttribute), clsid);
				Registry.CurrentUser.DeleteSubKeyTree(ClassesRoot + @"\" + t.GetCustomAttribute<ProgIdAttribute>().Value, false);
				Registry.CurrentUser.DeleteSubKeyTree(ClassesRoot + @"\CLSID\" + clsid, false);
			}
		}

		/// <summary>Reads the class recorded for the ProgId, loads its assembly and creates an instance.</summary>
		public static object CreateByProgId(string progId)
		{
			string clsid, className, assemblyName, codeBase;
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ClassesRoot + @"\" + progId + @"\CLSID"))
			{
				if (key == null) throw new COMException("ProgId not registered: " + progId);
				clsid = (string)key.GetValue("");
			}
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ClassesRoot + @"\CLSID\" + clsid + @"\InprocServer32"))
			{
				if (key == null) throw new COMException("Class not registered: " + clsid);
				className = (string)key.GetValue("Class");
				assemblyName = (string)key.GetValue("Assembly");
				codeBase = (string)key.GetValue("CodeBase");
			}
			Assembly assembly;
			try
			{
				assembly = Assembly.Load(assemblyName);
			}
			catch (System.IO.IOException)
			{
				assembly = Assembly.LoadFrom(codeBase);
			}
			return Activator.CreateInstance(assembly.GetType(className, true));
		}

		private static bool IsComVisible(Type t)
		{
			ComVisibleAttribute attr = t.GetCustomAttribute<ComVisibleAttribute>() ?? t.Assembly.GetCustomAttribute<ComVisibleAttribute>();
			return attr == null || attr.Value;
		}

		/// <summary>Like regasm: the first class up the hierarchy that declares such a method has it called,
		/// with the CLSID key as a string or with the registered type.</summary>
		private static void CallUserMethod(Type t, Type attribute, string clsid)
		{
			for (Type current = t; current != null; current = current.BaseType)
			{
				bool called = false;
				foreach (MethodInfo m in current.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!m.IsDefined(attribute, false)) continue;
					ParameterInfo[] p = m.GetParameters();
					object arg = (p.Length == 1 && p[0].ParameterType == typeof(string)) ? (object)(@"HKEY_CURRENT_USER\" + ClassesRoot + @"\CLSID\" + clsid) : t;
					m.Invoke(null, new object[] { arg });
					called = true;
				}
				if (called) return;
			}
		}
	}
}

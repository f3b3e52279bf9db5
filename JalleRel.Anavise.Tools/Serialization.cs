/*
 * Writes an object graph to a file with BinaryFormatter and reads it back, sending every type
 * named in a read file through a nested binder; the generic wrapper only casts. Saving creates or
 * overwrites the file and rethrows serialization errors after logging them, while loading logs
 * them and returns null.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace JalleRel.Anavise.Tools
{
	public class Serialization
	{
		public static void SaveGraph(object graph, string path)
		{
			if (path == null)
				throw new ArgumentNullException("path");

			BinaryFormatter binFmt = new BinaryFormatter();
			// Simple style records assembly names without version details; LoadGraph uses the same
			// setting.
			binFmt.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;

			using (FileStream fs = File.Open(path, FileMode.Create))
			{
				try
				{
					binFmt.Serialize(fs, graph);
				}
				catch (SerializationException e)
				{
					Console.WriteLine("Failed to serialize. Reason: " + e.Message);
					throw;
				}
			}
		}

		public static object LoadGraph(string path)
		{
			if (path == null)
				throw new ArgumentNullException("path");
			if (!File.Exists(path))
				throw new FileNotFoundException();

			BinaryFormatter binFmt = new BinaryFormatter();
			binFmt.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
			binFmt.Binder = new ProgramTypesBinder();

			using (FileStream fs = File.Open(path, FileMode.Open))
			{
				try
				{
					return binFmt.Deserialize(fs);
				}
				catch (SerializationException e)
				{
					Console.WriteLine("Failed to deserialize. Reason: " + e.Message);
				}
			}
			// Reached only when deserialization threw a SerializationException; other exceptions
			// propagate to the caller.
			return null;
		}

		/// <summary>
		/// Lets a file name only the program's own types, primitives, strings, dates and the generic
		/// collections holding them, so reading it creates no other type.
		/// </summary>
		private class ProgramTypesBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// Type.GetType returns null for a name it cannot load, which is rejected the same
				// way as a disallowed type.
				Type type = Type.GetType(typeName + ", " + assemblyName);
				if (type == null || !IsProgramType(type))
					throw new SerializationException("Type not allowed: " + typeName);
				return type;
			}

			private static bool IsProgramType(Type type)
			{
				// Arrays and generic arguments are checked recursively, so Dictionary<string,
				// List<int>> passes: string, then List<int> whose int is primitive, then each
				// generic definition lies in System.Collections.Generic.
				if (type.IsArray)
					return IsProgramType(type.GetElementType());
				if (type.IsGenericType)
				{
					foreach (Type argument in type.GetGenericArguments())
						if (!IsProgramType(argument))
							return false;
					type = type.GetGenericTypeDefinition();
				}
				return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(DateTime) || type == typeof(decimal)
					|| type.Namespace == "System.Collections.Generic" || type.Assembly.GetName().Name.StartsWith("JalleRel.Anavise");
			}
		}
	}

	public class Serialization<T> where T : class
	{
		public static void SaveGraph(T graph, string path)
		{
			Serialization.SaveGraph(graph, path);
		}

		public static T LoadGraph(string path)
		{
			// The as cast yields null both when loading returned null and when the stored graph is
			// not a T.
			return Serialization.LoadGraph(path) as T;
		}
	}
}

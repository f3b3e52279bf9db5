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
			return null;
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
			return Serialization.LoadGraph(path) as T;
		}
	}
}

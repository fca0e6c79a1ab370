// Stands in for Poseidon's poSys (the framework's static helpers): conversions, (de)serialisation,
// object creation and the framework's version date, as the add-in calls them.
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using Poseidon.Libs.Base.Interfaces;

namespace Poseidon.Libs.Base
{
	public static partial class poSys
	{
		/// <summary>The release date of this framework stand-in.</summary>
		public static DateTime FrameworkVersionDate => new DateTime(2024, 2, 2);

		public static string ConvertToStringOrNull(object value)
		{
			if (value == null || value is DBNull)
				return null;
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>Turns the user's wildcards (* and ?) into those of SQL LIKE.</summary>
		public static string DbFixStringToLike(string value)
		{
			return value?.Replace('*', '%').Replace('?', '_');
		}

		/// <summary>
		/// Serialises obj: a [Serializable] type in binary (it may hold what XML cannot, such as a
		/// System.Type), any other as XML; compressed wraps the bytes in GZip.
		/// </summary>
		public static byte[] Serialize(object obj, bool compressed)
		{
			using (var buffer = new MemoryStream())
			{
				using (Stream target = compressed ? new GZipStream(buffer, CompressionMode.Compress, true) : (Stream)buffer)
				{
					if (obj.GetType().IsSerializable)
						new BinaryFormatter().Serialize(target, obj);
					else
						new XmlSerializer(obj.GetType()).Serialize(target, obj);
				}
				return buffer.ToArray();
			}
		}

		public static T Deserialize<T>(byte[] data, bool compressed)
		{
			using (var buffer = new MemoryStream(data))
			using (Stream source = compressed ? new GZipStream(buffer, CompressionMode.Decompress) : (Stream)buffer)
			{
				if (typeof(T).IsSerializable)
					return (T)new BinaryFormatter { Binder = new LoadedAssembliesBinder() }.Deserialize(source);
				return (T)new XmlSerializer(typeof(T)).Deserialize(source);
			}
		}

		/// <summary>Creates an instance of type (public or not) and hands it the context if it takes one.</summary>
		public static T Create<T>(Type type, IpoAppContext appContext)
		{
			object instance = Activator.CreateInstance(type, true);
			(instance as IpoAppContextInit)?.Init(appContext);
			return (T)instance;
		}

		/// <summary>Finds a serialised type among the loaded assemblies (add-ins are loaded from their files).</summary>
		private class LoadedAssembliesBinder : System.Runtime.Serialization.SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				string name = new System.Reflection.AssemblyName(assemblyName).Name;
				foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
					if (assembly.GetName().Name == name && assembly.GetType(typeName) != null)
						return assembly.GetType(typeName);
				return Type.GetType(typeName + ", " + assemblyName);
			}
		}
	}
}

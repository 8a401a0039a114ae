/*
 * Set by SaveLoad on its BinaryFormatter so that a save written by another build of the game still
 * loads: each type name in the file is bound to the type of that name in the running game assembly,
 * whatever assembly the file names.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

public sealed class VersionDeserializationBinder : SerializationBinder {

	public override Type BindToType(string assemblyName, string typeName) {
		return Type.GetType(typeName + ", " + Assembly.GetExecutingAssembly().FullName);
	}
}

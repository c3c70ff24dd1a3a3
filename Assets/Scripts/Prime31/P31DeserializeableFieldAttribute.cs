/*
 * Defines an attribute, usable only on fields, that holds a key, a collection flag and a type.
 */
using System;


namespace Prime31
{
	[AttributeUsage(AttributeTargets.Field)]
	public class P31DeserializeableFieldAttribute : Attribute
	{
		public readonly string key;
		public readonly bool isCollection;

		public Type type;
	}
}

/*
 * An empty serializable class with a public parameterless constructor, which
 * SDictionarySerializableObject uses as its value type.
 */
using System;
using UnityEngine;


namespace Plush
{
	[System.Serializable]
	public class SerializableObject
	{
		public SerializableObject() {}
	}
}

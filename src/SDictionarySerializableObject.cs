/*
 * Closes SDictionary over string keys and Plush.SerializableObject values as a non-generic
 * serializable class.
 */
using System;
using UnityEngine;

using Plush;


[System.Serializable]
public class SDictionarySerializableObject : SDictionary<string, SerializableObject> {}

using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A dictionary that survives Unity's serialization: OnBeforeSerialize copies its pairs into the
/// serialized key and value lists, and OnAfterDeserialize rebuilds it from them.
/// </summary>
[Serializable]
public class SDictionary<TKey, TValue> : Dictionary<TKey, TValue>, ISerializationCallbackReceiver
{
	[SerializeField]
	List<TKey> keys = new List<TKey>();
	[SerializeField]
	List<TValue> values = new List<TValue>();

	public void OnBeforeSerialize()
	{
		keys.Clear();
		values.Clear();
		foreach (KeyValuePair<TKey, TValue> pair in this)
		{
			keys.Add(pair.Key);
			values.Add(pair.Value);
		}
	}

	public void OnAfterDeserialize()
	{
		Clear();
		for (int i = 0; i < keys.Count; i++)
			this[keys[i]] = values[i];
	}
}

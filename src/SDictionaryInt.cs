/*
 * Closes SDictionary over string keys and int values as a non-generic serializable class.
 */
using System;
using UnityEngine;


[System.Serializable]
public class SDictionaryInt : SDictionary<string, int> {}

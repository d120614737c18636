/*
 * Closes SDictionary over string keys and lists of UnityEngine.Object as a non-generic
 * serializable class.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


[System.Serializable]
public class SDictionaryObjectList : SDictionary<string, List<UnityEngine.Object>> {}

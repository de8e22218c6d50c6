/*
 * Asset mapping entity types to controllable data; GetConfig returns the entry, or null when the
 * type is absent or mapped to null.
 */
using System.Collections.Generic;
using Mechanicus.Data.Entities;
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(menuName ="Config/Necrons")]
public class NecronsConfig : SerializedScriptableObject
{
	public Dictionary<EntityDataBase.TYPE,EntityControllableDataBase> necrons;
	public EntityControllableDataBase GetConfig(EntityDataBase.TYPE type)
	{
		if(necrons.ContainsKey(type) && necrons[type]!=null)
			return necrons[type];
		return null;
	}
}

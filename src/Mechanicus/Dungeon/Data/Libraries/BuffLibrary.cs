/*
 * Maps buff types to their graphic data for lookup at runtime. Unity cannot serialize the
 * Buff-keyed dictionary, so Odin serialization stores it in serializationData through the two
 * serialization callbacks. Initialize then re-keys the dictionary by each buff's runtime type, so
 * any Buff instance of that class finds the entry.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Libraries
{
	[ShowOdinSerializedPropertiesInInspector, ScriptExecution(-9999)]
	public class BuffLibrary : ZenveVik.AssetLibrary.AssetLibrary, ISerializationCallbackReceiver, ISupportsPrefabSerialization
	{
		[SerializeField, HideInInspector, ExcludeDataFromInspector]
		private SerializationData serializationData;

		public Guid buffServoskullRepairGuid;

		/// <summary>
		/// Keys are Buff instances, but after Initialize only their runtime types matter. Two keys
		/// of the same type make Add throw inside Initialize.
		/// </summary>
		[SerializeField] private Dictionary<Buff, BuffGraphicData> buffGraphicData = new Dictionary<Buff, BuffGraphicData>();
		private Dictionary<Type, BuffGraphicData> cachedBuffGraphicData = new Dictionary<Type, BuffGraphicData>();

		SerializationData ISupportsPrefabSerialization.SerializationData
		{
			get { return serializationData; }
			set { serializationData = value; }
		}

		void ISerializationCallbackReceiver.OnAfterDeserialize()
		{
			UnitySerializationUtility.DeserializeUnityObject(this, ref serializationData, null);
		}

		void ISerializationCallbackReceiver.OnBeforeSerialize()
		{
			UnitySerializationUtility.SerializeUnityObject(this, ref serializationData, false, null);
		}

		protected override void Initialize()
		{
			base.Initialize();
			foreach (KeyValuePair<Buff, BuffGraphicData> keyValuePair in buffGraphicData)
				cachedBuffGraphicData.Add(keyValuePair.Key.GetType(), keyValuePair.Value);
		}

		/// <summary>
		/// Returns null when the buff's type has no entry, including any call made before
		/// Initialize has filled the cache.
		/// </summary>
		[CanBeNull]
		public BuffGraphicData GetGraphicData([NotNull] Buff buff) => cachedBuffGraphicData.TryGetValue(buff.GetType(), out BuffGraphicData data) ? data : null;
	}
}

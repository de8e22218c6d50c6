/*
 * Saves a single integer that SetDefaultValues resets to zero.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Mechanicus.Data;
using Mechanicus.Dungeon;

namespace Mechanicus.Saves
{
  public class SaveDataArkMechanicusResources : SaveData
  {
    /// <summary>
    /// Public and written directly by other code; nothing here limits its range.
    /// </summary>
    public int data;

    [OnSerializing]
    internal void OnSerializingMethod(StreamingContext context)
    {
    }

    [OnDeserialized]
    internal void OnDeserializedMethod(StreamingContext context)
    {
    }

    public override void SetDefaultValues()
    {
      this.data = 0;
    }

    public override void DataLoaded()
    {
    }
  }
}

/*
 * Stores the canticles the player owns as a set, plus a separate ordered list of pre-selected
 * ones. SetDefaultValues creates both empty.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Mechanicus.Data.Canticles;
using Mechanicus.Data;

namespace Mechanicus.Saves
{
  public class SaveDataArkMechanicusCanticles : SaveData
  {
    [SerializeField]
    [ShowInInspector]
    public HashSet<Canticle> owneds;
    [SerializeField]
    [ShowInInspector]
    public List<Canticle> preSelected;

    public override void SetDefaultValues()
    {
      owneds = new HashSet<Canticle>();
      preSelected = new List<Canticle>();
    }

    public override void DataLoaded()
    {
    }

    /// <summary>
    /// Membership is checked only in owneds, so a canticle that appears only in preSelected counts
    /// as locked.
    /// </summary>
    public bool IsCanticleUnlocked(Canticle canticle)
    {
      return this.owneds.Contains(canticle);
    }
  }
}

/*
 * Plain data for one battle: its room template, outcome state, room data, whether a canticle was
 * chosen, and its canticles.
 */
using Mechanicus.Data.Canticles;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Level.Battles
{
    [SerializeField]
	public class BattleData
	{
		public RoomTemplateData.TEMPLATE template;
        public BattleManager.STATE state;
		public RoomData roomData;
		public bool canticleChoose;
		public List<Canticle> canticles = new List<Canticle>();
	}
}

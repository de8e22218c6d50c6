/*
 * Maintains the buff visuals of one buffable node, with at most one HUD icon and one world object
 * per buff runtime type, built from the graphic data the buff library returns for each buff. Add
 * instantiates whichever prefabs that data supplies under this transform. It initializes them,
 * registers the icon with the node's HUDBuffList and records both in dictionaries keyed by the
 * buff's type. Refresh forwards to every stored object. Remove forgets them, destroying the icon
 * and hiding the world object. A second buff of an already present class is ignored until the
 * first one is removed.
 */
using System;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDBuff : HUDElement
    {

        // PRIVATE ------------------------------------------------------------------------

        private Dictionary<Type, HUDBuffIcon> buffIconObjects = new Dictionary<Type, HUDBuffIcon>();

        /// <summary>
        /// Keyed the same way; a type can sit in either dictionary, both or neither, depending on
        /// which prefabs its graphic data provides.
        /// </summary>
        private Dictionary<Type, WorldBuffObject> buffWorldObjects = new Dictionary<Type, WorldBuffObject>();

        //--------------------------------------------------------------------------------
        //--------------------------------------------------------------------------------
        //--------------------------------------------------------------------------------

        public override void Hide()
        {
        }

        public void Add(INodeBuffable nodeBuffable, Buff buff)
        {
            // Buff already exists
            if (buffIconObjects.ContainsKey(buff.GetType()) || buffWorldObjects.ContainsKey(buff.GetType()))
            {
                // Either dictionary holding the type blocks both spawns, which also keeps the
                // Dictionary.Add calls below from meeting a duplicate key.
                return;
            }

            // Find buff data
            BuffGraphicData buffData = AssetLibrary.Get<BuffLibrary>().GetGraphicData(buff);

            // Add icon
            if (buffData != null && buffData.prefabIconObject != null)
            {
                // Instantiate
                HUDBuffIcon hudBuffIcon = Instantiate(buffData.prefabIconObject, transform);
                // Initialize runs before the first Refresh so the icon already knows its node and
                // buff when it first draws.
                hudBuffIcon.Initialize(nodeBuffable, buff);
                hudBuffIcon.Refresh();
                // The icon stays parented to this transform but is also handed to the HUDBuffList
                // found on the node's Hud.
                nodeBuffable.Get().Hud.GetHud<HUDBuffList>().Add(hudBuffIcon);

                buffIconObjects.Add(buff.GetType(), hudBuffIcon);
            }

            // Add world object
            if (buffData != null && buffData.prefabWorldObject != null)
            {
                // Instantiate
                WorldBuffObject worldBuffObject = Instantiate(buffData.prefabWorldObject, transform);
                // Pins the world object to this element's origin.
                worldBuffObject.transform.localPosition = Vector3.zero;
                worldBuffObject.Initialize(nodeBuffable, buff);
                worldBuffObject.Show();

                buffWorldObjects.Add(buff.GetType(), worldBuffObject);
            }
        }

        public void Refresh()
        {
            // Refresh icons
            foreach (HUDBuffIcon hudBuffIcon in buffIconObjects.Values)
            {
                hudBuffIcon.Refresh();
            }

            // Refresh world objects
            foreach (WorldBuffObject worldBuffObject in buffWorldObjects.Values)
            {
                worldBuffObject.Refresh();
            }
        }

        /// <summary>
        /// A type with no entries does nothing; a found icon is destroyed, while a found world
        /// object is only told to Hide after the dictionary drops it.
        /// </summary>
        public void Remove(Buff buff)
        {
            // Check each object contains the buff
            HUDBuffIcon hudBuffIcon;
            if (buffIconObjects.TryGetValue(buff.GetType(), out hudBuffIcon))
            {
                // Remove from dictionary
                buffIconObjects.Remove(buff.GetType());;

                // Destroy
                Destroy(hudBuffIcon.gameObject);
            }

            WorldBuffObject worldBuffObject;
            if (buffWorldObjects.TryGetValue(buff.GetType(), out worldBuffObject))
            {
                // Remove from dictionary
                buffWorldObjects.Remove(buff.GetType());;

                // Destroy
                worldBuffObject.Hide();
            }
        }
    }
}

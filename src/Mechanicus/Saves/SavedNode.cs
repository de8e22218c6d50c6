/*
 * Saves one node as a guid, an optional saved entity, and the injectable data that its ISaveable
 * returns. The three Get factories differ only in what they fill: guid and data; guid, entity and
 * data; or data alone, which leaves guid as Guid.Empty and savedEntity null. GetData then finds
 * one piece of that data by type.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Saves
{
    public class SavedNode
    {
        public Guid guid;

        public SavedEntity savedEntity;

        public List<ISavedInjectable> data;

        public SavedNode() { }

        public static SavedNode Get(Guid guid, ISaveable saveable)
        {
            var result = new SavedNode();
            result.guid = guid;
            result.data = new List<ISavedInjectable>();

            // Copies the returned items into a new list; the items themselves are shared with the
            // saveable.
            result.data.AddRange(saveable.GetData());

            return result;
        }

        public static SavedNode Get(Guid guid, Data.Entities.IEntity entity, ISaveable saveable)
        {
            var result = new SavedNode();
            result.guid = guid;
            result.savedEntity = new SavedEntity(entity);
            result.data = new List<ISavedInjectable>();

            result.data.AddRange(saveable.GetData());

            return result;
        }

        public static SavedNode Get(ISaveable saveable)
        {
            var result = new SavedNode();
            result.data = new List<ISavedInjectable>();

            result.data.AddRange(saveable.GetData());

            return result;
        }

        public T GetData<T>() where T: class, ISavedInjectable
        {
            // Returns the first entry assignable to T in list order, so when both a base and a
            // derived type match, the earlier entry wins; returns null if none matches.
            foreach (var savedInjectable in data)
            {
                if (savedInjectable is T t)
                {
                    return t;
                }
            }

            return null;
        }
    }
}

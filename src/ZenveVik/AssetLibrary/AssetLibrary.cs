using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using UnityEngine;
using Object = UnityEngine.Object;

namespace ZenveVik.AssetLibrary
{
    public abstract class AssetLibrary : MonoBehaviour
    {
        //Static dictionary of references (technically only one but easy to expand this in future)
        //needs a type, and an instance of whatever class you create
        //has to be static so we dont have to search for one everytime we need to refenrence something
        private static Dictionary<Type, AssetLibrary> assetLibraries = new Dictionary<Type, AssetLibrary>();

        protected AssetLibrary()
        {
        }

        //adds itself to the dictionary on awake (cant do on start as order matters)
        private void Awake()
        {
            // Keyed by runtime type, so a later instance of the same subclass replaces the earlier
            // one.
            if (assetLibraries.ContainsKey(GetType()))
            {
                assetLibraries.Remove(GetType());
            }

            assetLibraries.Add(GetType(), this);
            // Runs after registration, so Initialize can already find this library through Get.
            Initialize();
        }
        
        protected virtual void Initialize()
        {
        }
        
        //search the dictionary for the library we want and retreive it
        //our entry function that any other script can use...
        [CanBeNull]
        public static T Get<T>() where T : AssetLibrary
        {
            // Returns null when no instance of exactly T has woken yet.
            assetLibraries.TryGetValue(typeof(T), out var library);
            return library as T;
        }
    }
}

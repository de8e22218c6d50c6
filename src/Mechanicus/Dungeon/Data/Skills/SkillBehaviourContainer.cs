/*
 * Stores a skill's behaviours in the order they are added and looks them up by type. Add, Get and
 * Gets all read or write the one serialized list.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using System.Collections.Generic;
   using UnityEngine;

   public class SkillBehaviourContainer
   {
      [SerializeField] private List<ISkillBehaviour> behaviours = new List<ISkillBehaviour>();

      public void Add(ISkillBehaviour behaviour)
      {
         // A null behaviour is ignored, so Get and Gets never hand back a null entry.
         if(behaviour == null)
         {
            return;
         }
         
         this.behaviours.Add(behaviour);
      }
      
      public T Get<T>() where T : class, ISkillBehaviour
      {
         return this.Get(typeof(T)) as T;
      }

      public ISkillBehaviour Get(System.Type type) 
      {
         foreach(ISkillBehaviour behaviour in this.behaviours)
         {
            // IsInstanceOfType also matches subclasses and interface implementations, so the
            // earliest added match wins.
            if(type.IsInstanceOfType(behaviour))
            {
               return behaviour;
            }
         }
         return null;
      }

      public IEnumerable<ISkillBehaviour> Gets() 
      {
         // Walks backwards, so the behaviour added last comes out first.
         for (int i = this.behaviours.Count - 1; i >= 0; i--)
         {
            yield return this.behaviours[i];
         }
      }
   }
}

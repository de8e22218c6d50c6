/*
 * Runs a GameObject and all its children, inactive ones included, through three passes: Setup on
 * every ISetupable, then Prepare on every IPreparable, then Initialize on every IInitializable.
 * Each pass finishes across the whole hierarchy before the next starts, so later phases can rely
 * on earlier ones. The Component constructor simply uses that component's GameObject.
 */
using System.Collections;
using ZenveVik.Interfaces.Triggers;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskObjectInitialize : Task
    {
        GameObject go;

        public TaskObjectInitialize(GameObject go)
        {
            this.go = go;
        }

        public TaskObjectInitialize(Component component)
        {
            this.go = component.gameObject;
        }

        public override IEnumerator Execute()
        {
            foreach (var setupable in go.GetComponentsInChildren<ISetupable>(true))
            {
                setupable.Setup();
            }
            foreach (var preparable in go.GetComponentsInChildren<IPreparable>(true))
            {
                preparable.Prepare();
            }
            foreach (var initialize in go.GetComponentsInChildren<IInitializable>(true))
            {
                initialize.Initialize();
            }
            yield break;
        }
    }
}

/*
 * Base for per-instance data paired with a behaviour. Initialize and Load store the owning
 * equipment and then call their overridable hooks; after that, GetBehaviour looks up sibling
 * behaviours through that equipment.
 */
namespace Mechanicus.Dungeon.Data.Equipments
{
    public abstract class EquipmentBehaviourData
    {
        private IEquipment equipment;

        public void Initialize(IEquipment equipment)
        {
            this.equipment = equipment;
            Initialize();
        }

        protected virtual void Initialize()
        {
        }

        public void Load(IEquipment equipment)
        {
            this.equipment = equipment;
            Load();
        }
        protected virtual void Load()
        {
        }

        protected T GetBehaviour<T>() where T : class, IEquipmentBehaviour
        {
            return equipment.Get<T>();
        }
    }
}

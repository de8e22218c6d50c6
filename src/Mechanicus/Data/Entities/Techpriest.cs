/*
 * Defines the Techpriest entity, which, unlike the Skitarii kinds here, is not a troop and costs
 * no cognition to deploy. In SetupData it builds its own TechpriestData from baseData once.
 * SpawnModel and RefreshModel then build or update a customized 3D model from that data plus the
 * node's equipment and skills.
 */
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using InspectorAttributes;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Helpers;
using Sirenix.OdinInspector;

using ZenveVik.Utils.I2Localization;


using ZenveVik.Engine3D;


using Mechanicus.Data.Customizations;

using ZenveVik.AssetLibrary;
using Mechanicus.Data.Libraries;
using Mechanicus.Saves;


namespace Mechanicus.Data.Entities
{
    public class Techpriest : EntityControllable<TechpriestDataBase, NodeTechpriest>, IEntityMechanicus
    {
		[HideInEditorMode]
        public TechpriestData data;
        /// <summary>
        /// Needs Spawn and SetupData to be done, since it uses refEntity, Node and data. The model
        /// is placed at the entity's origin with its world rotation reset and then set as the
        /// node's pivot. The renderers are refreshed so they pick up the new model.
        /// </summary>
        public CustomizationTechpriestModel SpawnModel()
        {
            CustomizationTechpriestModel model = AssetLibrary.Get<MechanicusLibrary>().customizationTechpriest.InstanciateModel(data.GetInfo(), Node.data.equipments.Gets(), Node.data.skills.GetAllSkills());
            model.transform.SetParent(this.refEntity.transform);
            model.transform.localPosition = Vector3.zero;
            model.transform.rotation = Quaternion.identity;
            Node.GetComponent<Dungeon.Entities.Node>().pivot = model.transform;
            Node.GetComponent<NodeRenderer3D>().RefreshData(true);
            Node.GetComponent<NodeTechpriest>().model = model;

            this.Node.GetComponent<Dungeon.Entities.Node>().RefreshNodeRenderer();
            return model;
        }

        /// <summary>
        /// Updates the model that SpawnModel stored on the node, in place, without creating a new
        /// one.
        /// </summary>
        public void RefreshModel()
        {
            Node.model.Refresh(data.GetInfo(), Node.data.equipments.Gets(), Node.data.skills.GetAllSkills());
        }

        protected override void SetupData()
        {
            if (data == null)
                data = EntityData.Create(baseData) as TechpriestData;

            Node.data.Setup(this);
        }

        public override void RefreshData()
        {
            Node.RefreshSearch();
        }

        bool IEntityMechanicus.IsTroop()
        {
            return false;
        }

        bool IEntityMechanicus.IsSkitarii()
        {
            return false;
        }

        int IEntityMechanicus.GetCognitionDeploymentCost()
        {
            return 0;
        }
        public override string GetName()
        {
            // Joins the two profile names with a single space.
            return baseData.firstname + " " + baseData.lastname;
        }
    }

    [CreateAssetMenu(menuName = "Entities/Techpriest/Base")]
    public class TechpriestDataBase : EntityControllableDataBase
    {
        [NodeStyleGroup(1, "Profile")]
        public string firstname;
        [NodeStyleGroup("Profile")]
        public string lastname;
        [NodeStyleGroup("Profile")]
        public int level;
        [NodeStyleGroup("Profile")]
        public int xp;
        [NodeStyleGroup("Profile")]
        public int augmentCapacity;
        [NodeStyleGroup("Profile")]
        public int skillTreePoints;

        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.TECHPRIEST;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }
}

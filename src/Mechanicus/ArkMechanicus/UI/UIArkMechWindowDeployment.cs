/*
 * Builds and runs the pre-mission deployment screen, where techpriests, troops and canticles are
 * chosen for a mission and then sent off. Populate must run first: it builds the slot lists, wires
 * their callbacks back into this window, and ends with RefreshCost. RefreshCost recomputes
 * capacity and resource cost from selectedTechpriests and the troop slots, redraws the army strip,
 * and enables or disables the deploy button. Deploy checks the selection, hides the surrounding
 * UI, may play an intro dialog, and then LaunchDeploy stores a Deployment in the save and starts
 * the mission. The canticle choice is written back to the save's preselected list whenever a slot
 * changes and again on deploy.
 */
using System;
using System.Collections.Generic;
using Mechanicus.ArkMechanicus.Config;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Config;
using Mechanicus.Data.Canticles;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using UnityEngine;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.Fmod;
using UnityEngine.Analytics;

namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechWindowDeployment : MonoBehaviour
	{
		/// <summary>
		/// When true, LaunchDeploy fills the deployment with random results and loads the meta game
		/// state instead of launching the sector.
		/// </summary>
		private bool debug = false;
		[SerializeField] private UIPrefabContainer techpriestContainer = null;
		[SerializeField] private UIArkMechDeployTechpriest techpriestSelectPrefab = null;
		[SerializeField] private UIPrefabContainer troopContainer = null;
		[SerializeField] private UIArkMechDeployTroopSlot troopSlotPrefab = null;
		[SerializeField] private UIPrefabContainer canticleContainer = null;
		[SerializeField] private UIArkMechDeployCanticle canticleSlotPrefab = null;
		[SerializeField] private UIArkMechDeployCanticleSelectionWindow canticleSelectionWindow = null;
		public UIPanel deployConfirmWindow = null;
		[SerializeField] private UIButton deployButton = null;
		[SerializeField] private UIBattleDeployNodeButton prBattleDeployNodeButton = null;
		[SerializeField] private UIPrefabContainer armyContainer = null;
		[SerializeField] private UIArkErrorMessage uiArkErrorMessage = null;
		[SerializeField] private UIArkErrorMessage techpriestErrorMessage = null;
		
		private MissionData missionData = null;
		private UIArkMechDeployMissionPreview missionPreview = null;
		private UIArkMechEntityInfo entityInfo = null;
		[SerializeField] private UIArkMechTroopInfo troopInfo = null;
		[SerializeField] private UIPanel entityInfoPanel = null;
		[SerializeField] private UIArkMechCostHandler missionCostHandler = null;
		
		/// <summary>
		/// The techpriests picked for this mission, kept separately from the slots so capacity and
		/// cost can be summed without asking the UI.
		/// </summary>
		private List<TechpriestData> selectedTechpriests = new List<TechpriestData>();
		/// <summary>
		/// Holds all six techpriest slots, including empty ones with no data, so RemoveTechpriest
		/// can find the slot that shows a given techpriest.
		/// </summary>
		private List<UIArkMechDeployTechpriest> techpriests = new List<UIArkMechDeployTechpriest>();
		/// <summary>
		/// Holds only troop slots that received troop data; empty placeholder slots go into the
		/// container but not into this list.
		/// </summary>
		private List<UIArkMechDeployTroopSlot> troops = new List<UIArkMechDeployTroopSlot>();
		private List<UIArkMechDeployCanticle> canticles = new List<UIArkMechDeployCanticle>();

		private void Awake()
		{
			// Looked up in children rather than serialized, so the preview must sit under this
			// object. The serialized troopInfo is replaced by the lookup under entityInfoPanel.
			this.missionPreview = base.GetComponentInChildren<UIArkMechDeployMissionPreview>();
			this.entityInfo = this.entityInfoPanel.transform.GetComponentInChildren<UIArkMechEntityInfo>();
			this.troopInfo = this.entityInfoPanel.transform.GetComponentInChildren<UIArkMechTroopInfo>();
		}

		/// <summary>
		/// Rebuilds every slot from scratch and resets the techpriest selection, so calling it
		/// again discards any earlier choice for this window.
		/// </summary>
		public void Populate(MissionData missionData)
		{
			this.missionData = missionData;

			techpriestContainer.Clear();
			techpriests.Clear();

			List<TechpriestData> techpriestData = SaveManager.Get().dataArk.team.techpriestsData;
			// Six slots are always created; slots past the end of the saved team stay empty, get
			// no callbacks or hover events, and only fill the layout.
			for (int i = 0; i < 6; ++i)
			{
				UIArkMechDeployTechpriest slot = UnityEngine.Object.Instantiate<UIArkMechDeployTechpriest>(this.techpriestSelectPrefab);
				if (techpriestData.Count > i)
				{
					TechpriestData tp = techpriestData[i];
					slot.Setup(tp);
					slot.onSelected += this.AddTechpriest;
					slot.onUnselected += this.RemoveTechpriest;

					UIPointerEvent evt = slot.gameObject.AddComponent<UIPointerEvent>();
					evt.onEnter = delegate ()
					{
						this.OnEntityHover(slot.Data);
					};
					evt.onExit = delegate ()
					{
						this.OnEntityOut();
					};
				}
				this.techpriests.Add(slot);
				this.techpriestContainer.Push(slot.transform);
			}

			this.selectedTechpriests.Clear();

			troopContainer.Clear();
			troops.Clear();

			List<EntityData> troopsData = SaveManager.Get().dataArk.team.GetBestAvailableTroops();
			// Seven troop slots are always created in the same way, from the team's best available
			// troops.
			for (int i = 0; i < 7; ++i)
			{
				UIArkMechDeployTroopSlot slot = UnityEngine.Object.Instantiate<UIArkMechDeployTroopSlot>(this.troopSlotPrefab);
				if (troopsData.Count > i)
				{
					EntityData entityData = troopsData[i];
					int cost = entityData.baseData.deploymentCost;
					// The predicate lets the slot add a unit only while it fits the mission's
					// points. For example, with 10 points, 7 in use and a cost of 3, 7 + 3 <= 10
					// so the add is allowed; a cost of 4 would be refused.
					slot.Setup(entityData, ()=> this.GetDeploymentCapacityUsed() + cost <= this.missionData.GetDeploymentPoints(), this.RefreshCost, null, null);
					this.troops.Add(slot);

					UIPointerEvent evt = slot.gameObject.AddComponent<UIPointerEvent>();
					evt.onEnter = delegate ()
					{
						this.OnEntityHover(slot.EntityData);
					};
					evt.onExit = delegate ()
					{
						this.OnEntityOut();
					};
				}
				this.troopContainer.Push(slot.transform);
			}

			this.canticleContainer.Clear();
			this.canticles.Clear();

			List<Canticle> canticlePreselected = SaveManager.Get().dataArk.canticles.preSelected;
			// An empty saved selection is seeded in place with the first owned canticles, up to
			// the configured base number, so the save itself changes here.
			if (canticlePreselected.Count == 0)
			{
				int alc = 0;
				foreach (Canticle c in SaveManager.Get().dataArk.canticles.owneds)
				{
					canticlePreselected.Add(c);
					alc++;
					if (alc >= AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.baseCanticleNumber)
					{
						break;
					}
				}
			}
			// The number of canticle slots follows the config, not the size of the preselected
			// list; slots past the list's end start empty.
			for (int i = 0; i < AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.baseCanticleNumber; i++)
			{
				UIArkMechDeployCanticle slot = UnityEngine.Object.Instantiate<UIArkMechDeployCanticle>(this.canticleSlotPrefab);
				if (i < canticlePreselected.Count)
				{
					slot.Select(canticlePreselected[i]);
				}
				else
				{
					slot.Select(null);
				}
				slot.onClick = delegate (UIArkMechDeployCanticle s) {
					// The selection window gets the current choices and the slot's Select method
					// as its callback, so picking a canticle writes straight into the clicked
					// slot.
					this.canticleSelectionWindow.Show(GetSelectedCanticle(), s.Select);
				};
				slot.onRollover = delegate (UIArkMechDeployCanticle s) {
					this.canticleSelectionWindow.Preview(s);
				};
				slot.onRollout = delegate (UIArkMechDeployCanticle s) {
					this.canticleSelectionWindow.UnPreview();
				};
				// Each change copies the selection back into the save.
				slot.onChange = this.SaveCanticleSelection;
				this.canticles.Add(slot);
				this.canticleContainer.Push(slot.transform);
			}

			base.gameObject.SetActive(true);

			// Must come after the lists are built, since it reads selectedTechpriests and troops
			// to draw the army strip and set the button state.
			this.RefreshCost();

			this.missionPreview.Populate(this.missionData);
		}

		public void Open()
		{
			this.missionPreview.Open();
		}

		public void Close()
		{
			this.missionPreview.Close();
			this.entityInfoPanel.Close();
			this.deployConfirmWindow.Close();
			this.canticleSelectionWindow.Close();
			ArkMechanicusConfig.ResourceDataOwned = ArkMechanicusConfig.ResourceDataOwned;
		}

		private void OnEntityHover(EntityData entity)
		{
			// Nothing is shown when there is no entity.
			if ((UniqueObject)entity == null)
				return;

			this.entityInfoPanel.Open();

			// Techpriests use the general info view; any other entity uses the troop view, and
			// only one of the two is visible at a time.
			if (entity is TechpriestData)
			{
				this.entityInfo.gameObject.SetActive(true);
				troopInfo.gameObject.SetActive(false);
				entityInfo.Populate(entity);
			}
			else
			{
				this.entityInfo.gameObject.SetActive(false);
				troopInfo.gameObject.SetActive(true);
				troopInfo.Populate(entity);
			}
		}

		private void OnEntityOut()
		{
			this.troopInfo.gameObject.SetActive(false);
			this.entityInfo.gameObject.SetActive(false);
		}

		/// <summary>
		/// Sums the capacity of the picked techpriests and of every filled troop slot;
		/// AddTechpriest and the troop slot predicates compare it with the mission's points.
		/// </summary>
		private int GetDeploymentCapacityUsed()
		{
			int total = 0;
			foreach (TechpriestData techpriest in this.selectedTechpriests)
				total += techpriest.GetDeploymentCost();
			foreach (UIArkMechDeployTroopSlot slot in this.troops)
				total += slot.GetDeploymentCapacityUsed();
			return total;
		}

		/// <summary>
		/// Only troop slots add to the resource cost; techpriests are not counted here.
		/// </summary>
		private int CalculateMissionCost()
		{
			int total = 0;
			foreach (UIArkMechDeployTroopSlot slot in this.troops)
				total += slot.GetMissionCost();
			return total;
		}

		/// <summary>
		/// Called after every change to the selection, either directly or through the troop slots'
		/// callback.
		/// </summary>
		private void RefreshCost()
		{
			// Slots update first so they can re-check their add predicate against the current
			// usage.
			foreach (UIArkMechDeployTroopSlot slot in this.troops)
				slot.UpdateState();

			int deploymentPoints = this.missionData.GetDeploymentPoints();
			
			int deploymentCapacityUsed = 0;
			// Every army unit is reset, and units whose index reaches the mission's points are
			// locked. With 4 points and 8 units, indices 0 to 3 stay open and 4 to 7 are locked.
			foreach (Transform trans in armyContainer.transform)
			{
				UIArkMechWindowDeployUnit unit = trans.GetComponent<UIArkMechWindowDeployUnit>();
				if (unit == null) continue;
				unit.Unlock();
				unit.Clean();
				if (deploymentCapacityUsed >= deploymentPoints)
					unit.Lock();
				
				deploymentCapacityUsed++;
			}

			// The counter is reused as a child index: picked techpriests fill the strip from the
			// first child, then each troop entity follows in slot order.
			deploymentCapacityUsed = 0;
			foreach (TechpriestData tp in this.selectedTechpriests)
			{
				UIArkMechWindowDeployUnit unit = armyContainer.transform.GetChild(deploymentCapacityUsed).GetComponent<UIArkMechWindowDeployUnit>();
				unit.Populate(tp, null, RemoveTechpriest);
				deploymentCapacityUsed++;
			}
			foreach (UIArkMechDeployTroopSlot slot in this.troops)
			{
				foreach (EntityData entityData in slot.GetEntities())
				{
					UIArkMechWindowDeployUnit unit = armyContainer.transform.GetChild(deploymentCapacityUsed).GetComponent<UIArkMechWindowDeployUnit>();
					TechpriestData tp = entityData as TechpriestData;
					// A techpriest found in a troop slot gets the techpriest removal callback, so
					// removing it also clears its selection.
					if ((UniqueObject)tp != null)
						unit.Populate(tp, null, RemoveTechpriest);
					else
						unit.Populate(entityData, null, RemoveTroop);
					deploymentCapacityUsed++;
				}
			}

			int missionCost = this.CalculateMissionCost();
			// The preview shows what would remain after paying; the owned amount is left unchanged
			// until LaunchDeploy.
			ArkMechanicusConfig.PreviewResourceDataOwned = ArkMechanicusConfig.ResourceDataOwned - missionCost;
			this.missionCostHandler.Initialize(missionCost);
			
			// Deploying needs at least one techpriest and a cost no greater than the resources
			// owned.
			if (this.selectedTechpriests.Count == 0 || missionCost > ArkMechanicusConfig.ResourceDataOwned)
				this.deployButton.Enable(false);
			else
				this.deployButton.Enable(true);

			if (this.selectedTechpriests.Count != 0)
				this.techpriestErrorMessage.Hide();
			else
				this.techpriestErrorMessage.ShowInstant();
		}

		/// <summary>
		/// Selection is refused without any message if the techpriest is already picked or would go
		/// over the mission's points; the slot is marked selected only when the add succeeds.
		/// </summary>
		private void AddTechpriest(UIArkMechDeployTechpriest slot, TechpriestData data)
		{
			if (this.selectedTechpriests.Contains(data) ||
				this.GetDeploymentCapacityUsed() + data.GetDeploymentCost() > this.missionData.GetDeploymentPoints())
				return;
			this.selectedTechpriests.Add(data);
			slot.Select();
			this.RefreshCost();
		}

		/// <summary>
		/// Reached both from the slot's unselect event and from an army unit's remove action, so it
		/// unmarks the matching slot before removing the data.
		/// </summary>
		private void RemoveTechpriest(TechpriestData techpriestData)
		{
			foreach (UIArkMechDeployTechpriest techpriest in this.techpriests)
			{
				if ((UniqueObject)techpriest.Data != (UniqueObject)techpriestData)
					continue;
				techpriest.Unselect();
				break;
			}
			this.selectedTechpriests.Remove(techpriestData);
			this.RefreshCost();
		}

		/// <summary>
		/// Checks only the resource cost of adding one more unit of this troop, not deployment
		/// capacity, and shows the error message when the cost is too high.
		/// </summary>
		public bool CanAddTroop(UIArkMechDeployTroopSlot troop)
		{
			int missionCost = this.CalculateMissionCost();
			missionCost += troop.EntityData.baseData.GetMissionDeploymentCost();
			if (missionCost > ArkMechanicusConfig.ResourceDataOwned)
			{
				DeployForbidden(I2.Loc.ScriptLocalization.UI.DeployTroopsCostTooHigh);
				return false;
			}
			return true;
		}

		private void RemoveTroop(EntityData entityData)
		{
			// Matches by runtime type, so the first slot whose entity type matches loses one unit.
			foreach (UIArkMechDeployTroopSlot troop in this.troops)
			{
				if (troop.EntityData.GetType() != entityData.GetType())
					continue;
				troop.Remove();
				break;
			}
			this.RefreshCost();
		}

		/// <summary>
		/// Shows the error for the first failed rule: no techpriest picked, then any picked
		/// techpriest for which IsNaked is true.
		/// </summary>
		private bool IsDeploymentForbidden()
		{
			if (this.selectedTechpriests.Count == 0)
			{
				this.DeployForbidden(I2.Loc.ScriptLocalization.UI.DeployAtLeastTechPriest);
				return true;
			}
			List<TechpriestData> nakedTechpriests = selectedTechpriests.FindAll(t => t.IsNaked());
			if (nakedTechpriests.Count > 0)
			{
				this.DeployForbidden(I2.Loc.ScriptLocalization.UI.DeployNakedConfirm);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Also hides both hover info views so they do not cover the error.
		/// </summary>
		public void DeployForbidden(string message)
		{
			this.uiArkErrorMessage.Show(message, 2);
			UIArkMechanicus.Glitch();
			this.entityInfo.gameObject.SetActive(false);
			this.troopInfo.gameObject.SetActive(false);
		}

		public void Deploy()
		{
			if (IsDeploymentForbidden())
				return;
			ExecuteDeploy();
		}

		/// <summary>
		/// Hides the mission window, the sector's deployment and mission lists, navigation and
		/// resources, stops the music, and saves the canticle choice before this window turns
		/// itself off.
		/// </summary>
		private void ExecuteDeploy()
		{
			UIArkMechWindowMission windowMission = UIArkMechanicus.GetWindow<UIArkMechWindowMission>();
			if (windowMission != null)
			{
				windowMission.Hide();
			}

			ArkMechSectorMission sectorMission = windowMission.GetSector() as ArkMechSectorMission;
			if (sectorMission != null) {
				sectorMission.HideMissionDeployment();
				sectorMission.HideMissionList();
			}
			
			UIArkMechanicus.instance.HideNavControl();
			UIArkMechanicus.instance.HideResources();

			FmodConfig.StopMusic();
			
			this.SaveCanticleSelection();
			base.gameObject.SetActive(false);
			// With a story manager, the mission's intro dialog plays first and LaunchDeploy runs
			// as its completion callback; otherwise launching happens at once.
			if (UIArkMechanicus.storyManager != null)
			{
				UIArkMechanicus.storyManager.StartStory(
					this.missionData.mission.introDialog,
					this.LaunchDeploy);
			}
			else
			{
				this.LaunchDeploy();
			}
		}
		
		private void LaunchDeploy()
		{
			// Close techpriest selection window
			UIArkMechanicus.uiTechpriestMission.Hide();

			List<Canticle> canticles = GetSelectedCanticle();

			// Entities are listed with picked techpriests first, then each troop slot's entities
			// in slot order; each picked techpriest's deployment count goes up here.
			List<EntityData> entities = new List<EntityData>();
			selectedTechpriests.ForEach(tp => tp.statistics.AddDeployment());
			entities.AddRange(selectedTechpriests.ConvertAll(t => (EntityData)t));
			foreach (UIArkMechDeployTroopSlot troop in this.troops)
			{
				entities.AddRange(troop.GetEntities());
			}

			// The resources owned are charged only at this point, using the same sum that
			// RefreshCost previewed.
			ArkMechanicusConfig.ResourceDataOwned -= CalculateMissionCost();

			Deployment deployment = new Deployment(entities, canticles, missionData.mission);
			deployment.awakeGauge = missionData.awakeGauge;
			// Stored as the save's current deployment, where the mission and its results are later
			// read.
			SaveManager.Get().dataArk.currentDeployment = deployment;

			ReportLevelStart(deployment);

			if (this.debug)
			{
				// The random kill count scales both the event reward and the number of random
				// enemies added to the kill stats below.
				int kKilled = UnityEngine.Random.Range(1, 3);
				deployment.dataEarned = 0;
				deployment.dataEarned += UnityEngine.Random.Range(0, 3) * AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.GetRewardNecronPropsScannedBlackstone();
				deployment.dataEarned += kKilled * AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventBlackstoneMin;
				deployment.dataEarned += UnityEngine.Random.Range(0, 3) * AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventBlackstoneMin;
				deployment.dataEarned += UnityEngine.Random.Range(0, 2) * AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventBlackstoneMin;
				deployment.missionState = UnityEngine.Random.Range(0, 3) == 0 ? MissionData.MISSION_STATE.FAILED : MissionData.MISSION_STATE.SUCCESS;
				foreach (EntityData entityData in entities)
				{
					TechpriestData tp = entityData as TechpriestData;
					if ((UniqueObject)tp != null)
					{
						if (deployment.techpriestResult == null)
							deployment.techpriestResult = new Dictionary<TechpriestData, Deployment.TechpriestDataResult>();
						deployment.techpriestResult[tp] = new Deployment.TechpriestDataResult();
						// On failure every techpriest's life is 0 and it is marked dead; on
						// success its life is drawn from 0 up to but not including its maximum, so
						// 0 can still mark it dead.
						deployment.techpriestResult[tp].currentLife = deployment.missionState != MissionData.MISSION_STATE.FAILED ? UnityEngine.Random.Range(0, tp.GetLife()) : 0;
						deployment.techpriestResult[tp].dead = deployment.techpriestResult[tp].currentLife == 0;
					}
					else
					{
						// Each troop entity adds one random life entry to the result for its data,
						// so entities sharing the same data share one result.
						if (!deployment.troopResult.ContainsKey(entityData))
							deployment.troopResult[entityData] = new Deployment.TroopDataResult();
						deployment.troopResult[entityData].lifeCurrents.Add(UnityEngine.Random.Range(0, 3));
					}
				}
				
				deployment.stats = StatsContainer.GetRandom();
				for (int i = 0, count = kKilled * UnityEngine.Random.Range(3, 6); i < count; i++)
				{
					deployment.stats.necronsKilled.Add(EntityDataBase.GetRandomEnemy());
				}
				deployment.awakeGauge.SetAwakeValue(UnityEngine.Random.Range(15, 36));
				
				UILoading.Instance.GoTo(GameStateConfig.meta, null);
			}
			else
			{
				// Outside debug mode the sector launches the mission, and nothing happens if no
				// mission sector is found.
				ArkMechSectorMission sectorDeploy = ArkMechanicusManager.GetSector<ArkMechSectorMission>();
				if (sectorDeploy != null)
				{
					sectorDeploy.Launch();
				}
			}
		}

		private void ReportLevelStart(Deployment deployment)
		{
			if (deployment == null)
				return;
			if (deployment.Mission == null)
				return;

			// The troop total counts filled troop slots, not the units placed in them; the
			// remaining resources are read after the cost was subtracted in LaunchDeploy.
			Dictionary<string, object> eventData = new Dictionary<string, object>()
			{
				{ "awakening", SaveManager.Get().dataArk.story.OverallNecronCountdown },
				{ "techpriests_total", this.selectedTechpriests == null ? 0 : this.selectedTechpriests.Count },
				{ "troops_total", this.troops == null ? 0 : this.troops.Count },
				{ "blackstone_remaining", ArkMechanicusConfig.ResourceDataOwned }
			};

			AnalyticsEvent.LevelStart(deployment.Mission.name, eventData);
		}

		/// <summary>
		/// Empty slots are skipped, so the list is compacted. A selection of slot 1 empty and slot
		/// 2 filled comes back as a single item.
		/// </summary>
		private List<Canticle> GetSelectedCanticle()
		{
			List<Canticle> canticles = new List<Canticle>();
			foreach (UIArkMechDeployCanticle slot in this.canticles)
			{
				if (slot.Canticle != null)
					canticles.Add(slot.Canticle);
			}
			return canticles;
		}

		/// <summary>
		/// Rewrites the saved list in place, so any other holder of that list reference sees the
		/// new selection.
		/// </summary>
		private void SaveCanticleSelection()
		{
			List<Canticle> canticles = SaveManager.Get().dataArk.canticles.preSelected;
			canticles.Clear();
			canticles.AddRange(this.GetSelectedCanticle());
		}
	}
}

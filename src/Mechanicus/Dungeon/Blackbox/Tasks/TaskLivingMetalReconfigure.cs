/*
 * Reshapes every living metal block into ground or hill by sampling Perlin noise at each block's
 * position, shifted by a random offset. Reconfigure computes one noise value per block and inverts
 * all values when fewer than half exceed 0.5. It then queues a raise action for each block that is
 * walkable and unoccupied, or currently raised. Execute waits until the callback count reaches the
 * queued count, then queues a closing camera shake. Contains checks occupancy by controllable
 * nodes, destroyable nodes and servoskulls. Two debug helpers build a sprite texture and paint
 * block footprints on it.
 */
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Timelines;
using ZenveVik.Utils.YieldInstruction;
using UnityEngine;
using ZenveVik.Utils;
using ZenveVik.Engine3D;
using ZenveVik.PathFinding;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskLivingMetalReconfigure : Task
	{
		const bool DEBUG = false;
		/// <summary>
		/// Added to origin coordinates when painting, so origins down to -6 land on pixel 0 of the
		/// debug texture.
		/// </summary>
		static float texOffset = 6f;

		/// <summary>
		/// Incremented by the raise actions' callback; it starts at zero and is never reset.
		/// </summary>
		int nbMetalRaiseEnded;
		int nbMetalToRaise;

		public TaskLivingMetalReconfigure() : base()
		{
		}

		public override IEnumerator Execute()
		{
				// An offset from 0 to 999 moves the noise sample window, so each run gives a
				// different layout.
				int randomOffset = Random.Range(0, 1000);
				Reconfigure(randomOffset);
				yield return new WaitUntil(() => nbMetalRaiseEnded >= nbMetalToRaise);
				AppendStep(new StepCameraShakeBlock(BattleManager.engine3D.containerCamera, -0.3f));
		}

		/// <summary>
		/// Calls Reconfigure every four seconds without end after skipping one frame; it never
		/// waits for the raise actions to finish.
		/// </summary>
		IEnumerator ReconfigureForever()
		{
			yield return new CustomWaitForNextFrame();
			while (true)
			{
				int randomOffset = Random.Range(0, 1000);
				Reconfigure(randomOffset);
				yield return new CustomWaitForSeconds(4);
			}
		}

		void Reconfigure(int randomOffset)
		{
			HashSet<LivingMetal> livingMetals = Search.LivingMetals.GetAll();

			// Values are stored by enumeration position, and the second loop over the same set
			// relies on that order to pair each block with its value.
			float[] noises = new float[livingMetals.Count];
			int index = 0;
			foreach (LivingMetal livingMetal in livingMetals)
			{
				noises[index] = Mathf.PerlinNoise(randomOffset + livingMetal.transform.position.x, randomOffset + livingMetal.transform.position.z);
				index++;
			}
			
			int nbTrue = 0;
			for (int i = 0; i < noises.Length; i++)
			{
				if (noises[i] > 0.5f)
				{
					nbTrue++;
				}
			}
			// Ensures at least about half the values lean high. With 10 blocks and 3 above 0.5, 3
			// < 5, so every value v becomes 1 - v, and the other 7, which were at or below 0.5,
			// end up at or above it.
			if (nbTrue < noises.Length / 2f)
			{
				for(int i = 0; i < noises.Length; i++)
				{
					noises[i] = 1f - noises[i];
				}
			}
			AppendStep(new StepCameraShakeBlock(BattleManager.engine3D.containerCamera, 0.3f));
			index = 0;
			nbMetalToRaise = 0;
			foreach (LivingMetal livingMetal in livingMetals)
			{
				// relief = clamp(2v² - 1), which is zero for v up to about 0.707. v = 0.8 gives
				// 0.28, a hill of height 0.7; v = 0.9 gives 0.62, a tall hill.
				float relief = Mathf.Clamp01(noises[index] * noises[index] * 2f - 1f);
				EngineConfig.ENVIRONMENT environment = EngineConfig.ENVIRONMENT.Ground;
				float height = 0;
				environment = (relief > 0) ? EngineConfig.ENVIRONMENT.Hill : environment;
				height = (relief > 0) ? 0.7f : height;
				// Random.Range with int arguments excludes the upper bound, so tall hills get
				// height 2 or 3.
				height = (relief > 0.3f) ? Random.Range(2, 4) : height;
				// A block outside the 1x1 grid bounds counts as not walkable, so GetNode is only
				// asked about positions inside the bounds.
				bool isWalkable = BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GraphBounds.Contains(livingMetal.transform.position);
				if (isWalkable)
				{
					GridNode node = BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GetNode(livingMetal.transform.position);
					isWalkable = node.Walkable && !Contains(node);
				}

				// Blocks that are blocked or occupied are still queued while raised, so they move
				// to the newly computed height, which may be 0.
				if (isWalkable || livingMetal.data.height > 0)
				{
					nbMetalToRaise++;
					AddAction(new ActionLivingMetalRaiseTo(livingMetal, height, 6, OnMetalRaiseEnded));
				}
				index++;
			}
		}

		void OnMetalRaiseEnded()
		{
			nbMetalRaiseEnded++;
		}

		/// <summary>
		/// True when the node is held by any active controllable or destroyable node, or equals the
		/// 1x1 grid node under any servoskull.
		/// </summary>
		bool Contains(GridNode gridNode)
		{
			IList<INodeControllable> nodeControllables = SearchINodeControllableFactory.GetAllActive();
			foreach (INodeControllable nodeControllable in nodeControllables)
			{
				if (nodeControllable.GetGridNodes().Contains(gridNode))
					return true;
			}
			IList<INodeDestroyable> nodeDestroyables = SearchINodeDestroyableFactory.GetAllActive();
			foreach (INodeDestroyable nodeControllable in nodeDestroyables)
			{
				if (nodeControllable.GetGridNodes().Contains(gridNode))
					return true;
			}

			IList<NodeServoskull> nodeServoskulls = SearchNodeServoskullFactory.GetAll();
			foreach (NodeServoskull nodeServoskull in nodeServoskulls)
			{
				if (gridNode == BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GetNode(nodeServoskull.Node.data.GetGridNode().Position))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Creates a sprite parented to the main camera, showing a square texture filled with red.
		/// </summary>
		Texture2D CreateDebugTex(int texSize)
		{
			SpriteRenderer spriteRenderer = new GameObject().AddComponent<SpriteRenderer>();
			Texture2D texture2D = new Texture2D(texSize, texSize);
			texture2D.filterMode = FilterMode.Point;
			spriteRenderer.sprite = Sprite.Create(texture2D, new Rect(0, 0, texSize, texSize), new Vector2(0.5f, 0.5f));
			spriteRenderer.transform.SetParent(Camera.main.transform);
			spriteRenderer.transform.localPosition = new Vector3(-1.5f, 0, 6);
			spriteRenderer.transform.localScale = Vector3.one * 3;
			spriteRenderer.transform.localRotation = Quaternion.identity;
			int numPixel = texSize * texSize;
			Color[] colors = new Color[numPixel];
			for (int i = 0; i < numPixel; i++)
			{
				colors[i] = Color.red;
			}
			texture2D.SetPixels(0, 0, texSize, texSize, colors);
			return texture2D;
		}

		/// <summary>
		/// Paints the block's footprint grey by relief if walkable, green otherwise, shifted by
		/// texOffset on both axes.
		/// </summary>
		void UpdateDebugTexCoord(Texture2D tex, LivingMetal livingMetal, bool isWalkable, float relief)
		{
			Color color = isWalkable ? new Color(relief, relief, relief, 1) : Color.green;

			{
				int numPixel = (int)livingMetal.Dimensions.x * (int)livingMetal.Dimensions.z;
				Color[] colors = new Color[numPixel];
				for (int i = 0; i < numPixel; i++)
				{
					colors[i] = color;
				}
				Vector2 pos = new Vector2(livingMetal.OriginPosition.x + texOffset, livingMetal.OriginPosition.z + texOffset);
				tex.SetPixels(Mathf.FloorToInt(pos.x), Mathf.FloorToInt(pos.y), (int)livingMetal.Dimensions.x, (int)livingMetal.Dimensions.z, colors);
			}
		}
	}
}

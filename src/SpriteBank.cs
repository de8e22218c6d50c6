using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Utils/SpriteBank")]
public class SpriteBank : ScriptableObject
{
	[SerializeField] private List<Sprite> sprites;

	/// <summary>
	/// Returns null if the bank is empty. If except removes every sprite, Random.Range(0, 0)
	/// returns 0 and indexing the empty list throws.
	/// </summary>
	public Sprite GetRandom(List<Sprite> except = null)
	{
		if (sprites == null || sprites.Count <= 0)
			return null;

		var selectable = new List<Sprite>(sprites);

		if(except != null)
			selectable.RemoveAll(except.Contains);

		return selectable[Random.Range(0, selectable.Count)];
	}
}

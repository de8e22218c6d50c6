using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Utils/SpriteBank")]
public class SpriteBank : ScriptableObject
{
	[SerializeField] private List<Sprite> sprites;

	/// <summary>
	/// Returns null if the bank is empty or if except removes every sprite.
	/// </summary>
	public Sprite GetRandom(List<Sprite> except = null)
	{
		if (sprites == null || sprites.Count <= 0)
			return null;

		var selectable = new List<Sprite>(sprites);

		if(except != null)
			selectable.RemoveAll(except.Contains);

		if (selectable.Count <= 0)
			return null;

		return selectable[Random.Range(0, selectable.Count)];
	}
}

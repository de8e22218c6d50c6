/*
 * A serializable class with no fields and an empty constructor.
 */
using System;

namespace Mechanicus.Dungeon.Blackbox
{

	[Serializable]
	public class Turn
	{
		public Turn()
		{
	
		}
	}
}

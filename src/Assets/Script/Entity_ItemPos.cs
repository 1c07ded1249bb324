/*
 * Holds item placements from a ScriptableObject asset: sheets of rows, each with a position, Euler
 * rotation and scale, plus a second scale set, zscalex to zscalez.
 */
using System.Collections.Generic;
using UnityEngine;

// アイテムごとのスロット表示データ(Data/Room11ItemPos、行番号＝アイテム番号)
public class Entity_ItemPos : ScriptableObject
{
	public List<Sheet> sheets = new List<Sheet>();

	[System.Serializable]
	public class Sheet
	{
		public List<Param> list = new List<Param>();
	}

	[System.Serializable]
	public class Param
	{
		public float posx;
		public float posy;
		public float posz;
		public float rotatex;
		public float rotatey;
		public float rotatez;
		public float scalex;
		public float scaley;
		public float scalez;
		public float zscalex;
		public float zscaley;
		public float zscalez;
	}
}

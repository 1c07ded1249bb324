/*
 * Holds camera placements from a ScriptableObject asset: sheets of rows, each with a screen
 * number, local position, Euler rotation, and two field-of-view values, fov and fov919.
 */
using System.Collections.Generic;
using UnityEngine;

// 画面ごとのカメラ位置データ(Data/Room11CameraPos)
public class Entity_CameraPos : ScriptableObject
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
		public int screen;
		public float posx;
		public float posy;
		public float posz;
		public float rotatex;
		public float rotatey;
		public float rotatez;
		public float fov;
		public float fov919;
	}
}

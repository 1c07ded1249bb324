/*
 * Compares height over width with 19/9 and 4/3; a 1080×2340 screen gives about 2.17, which passes
 * CheckAspect919.
 */
using UnityEngine;

public class GetAspect
{
	/// <summary>
	/// 9:19以下(縦長)の画面か
	/// </summary>
	public bool CheckAspect919()
	{
		return (float)Screen.height / Screen.width >= 19.0f / 9.0f;
	}

	/// <summary>
	/// 4:3以下(横広)の画面か
	/// </summary>
	public bool CheckAspect34()
	{
		return (float)Screen.height / Screen.width <= 4.0f / 3.0f;
	}
}

using UnityEngine;
public class SetNativeAd
{
	/// <summary>
	/// 広告座標（X）
	/// </summary>
	public float m_PosX;

	/// <summary>
	/// 広告座標（Y）
	/// </summary>
	public float m_PosY;

	/// <summary>
	/// 広告サイズ（横）
	/// </summary>
	public float m_Width;

	/// <summary>
	/// 広告サイズ（縦）
	/// </summary>
	public float m_Height;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public SetNativeAd(float _x, float _y, float _width, float _height)
	{
		m_PosX = _x;
		m_PosY = _y;
		m_Width = _width;
		m_Height = _height;
	}
}

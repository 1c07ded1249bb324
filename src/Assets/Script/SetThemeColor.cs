/*
 * Tints this object's Image with the shared theme colour on Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetThemeColor : MonoBehaviour
{
	/// <summary>
	/// Image色変更
	/// </summary>
	void Start()
	{
		Image image = this.gameObject.GetComponent<Image>();
		image.color = Const.ThemeColor.COLOR;
	}
}

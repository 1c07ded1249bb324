/*
 * On tall 9:19 screens, sets the canvas scaler to match width only, so the UI scales with screen
 * width.
 */
using UnityEngine;

public class SetCanvasScale : MonoBehaviour
{
	/// <summary>
	/// 9:19のサイズならば横幅に合わせる
	/// </summary>
	void Start()
	{
		GetAspect getAspect = new GetAspect();
			
		if(getAspect.CheckAspect919())
		{
			this.gameObject.GetComponent<UnityEngine.UI.CanvasScaler>().matchWidthOrHeight = 0f;
		}
	}
}

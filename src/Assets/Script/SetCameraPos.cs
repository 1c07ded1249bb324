/*
 * Looks up a screen's camera position, rotation and two field-of-view values from a data asset. It
 * loads the asset on every call and uses the first row whose screen number matches.
 */
using UnityEngine;

public class SetCameraPos
{
	private ScreenCameraInfo screenCameraPos = null;

	/// <summary>
	/// 画面番号からカメラ位置情報を取得
	/// </summary>
	public ScreenCameraInfo ScreenPos(int _screenNo)
	{
		ScreenCameraInfo screenCameraInfo = new ScreenCameraInfo();

		// テキストデータよみこみ
		Entity_CameraPos csvDate = Resources.Load("Data/Room11CameraPos") as Entity_CameraPos;
		foreach (Entity_CameraPos.Param data in csvDate.sheets[0].list)
		{
			if(data.screen == _screenNo)
			{
				screenCameraInfo.cameraPos = new Vector3(data.posx, data.posy, data.posz);
				screenCameraInfo.cameraRotate = new Vector3(data.rotatex, data.rotatey, data.rotatez);
				screenCameraInfo.cameraFOV = data.fov;
				screenCameraInfo.camera919FOV = data.fov919;
				break;
			}
		}
		// If no row matches, the ScreenCameraInfo is returned as constructed, with nothing filled
		// in from the data.
		return screenCameraInfo;
	}
}

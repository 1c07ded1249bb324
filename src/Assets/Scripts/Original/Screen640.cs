/*
 * Takes the camera pose for the current screen number and, when onAspect34 is set, overrides the
 * camera's Y rotation with 153.7.
 */
using UnityEngine;

/// <summary>
/// 画面№の制御
/// ギミック接続
/// </summary>
public class Screen640 : ScreenController
{
    protected override void SetCameraPos()
    {
        SetCameraPos temp = new SetCameraPos();
        m_CameraInfo = temp.ScreenPos(ApplicationController.nowScreenNo);

        if (ApplicationController.onAspect34)
        {
            m_CameraInfo.cameraRotate.y = 153.7f;
        }
    }
}

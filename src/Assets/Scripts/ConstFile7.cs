/*
 * Holds a camera position, rotation and two field-of-view values. The parameterless constructor
 * gives zero position and rotation with FOVs of 90 and 99.7. The three-argument one leaves
 * camera919FOV at 0.
 */
using UnityEngine;

public class ScreenCameraInfo
{
    public Vector3 cameraPos;
    public Vector3 cameraRotate;
    public float   cameraFOV;
    public float   camera919FOV;

    public ScreenCameraInfo(Vector3 _cameraPos, Vector3 _cameraRotate, float _cameraFOV, float _camera919FOV)
    {
        cameraPos = _cameraPos;
        cameraRotate = _cameraRotate;
        cameraFOV = _cameraFOV;
        camera919FOV = _camera919FOV;
    }

    public ScreenCameraInfo(Vector3 _cameraPos, Vector3 _cameraRotate, float _cameraFOV)
    {
        cameraPos = _cameraPos;
        cameraRotate = _cameraRotate;
        cameraFOV = _cameraFOV;
    }

    public ScreenCameraInfo()
    {
        cameraPos = Vector3.zero;
        cameraRotate = Vector3.zero;
        cameraFOV = 90.0f;
        camera919FOV = 99.7f;
    }
}

/*
 * A hint page set for one scene: on every page display it sends StopRunSetPosition to the object
 * tagged HashiruTansu, and its backup and restore hooks do nothing.
 */
using UnityEngine;
using DG.Tweening;

public class HintBaseTansu : HintBase {

    protected override void BackUpGameObjectState()
    {
    }

    protected override void SetObjectState()
    {
        GameObject.FindWithTag("HashiruTansu").gameObject.SendMessage("StopRunSetPosition");
    }

    protected override void RestoreGameObject()
    {

    }
}

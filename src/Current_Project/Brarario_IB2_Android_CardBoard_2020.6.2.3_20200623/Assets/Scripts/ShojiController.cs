/*
 * A sliding screen that reuses the drawer motion with its own sound.
 */
using UnityEngine;


public class ShojiController : HikidashiController
{
    protected override void SoundProc()
    {
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenShojiSound");
    }
}

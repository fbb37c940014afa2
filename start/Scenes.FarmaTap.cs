// The start's part of the farm for the player's controller (TapControlPC_Mobile), hooked into the farm's set-up: the
// relation triggers of the partner and the foal ("KucykPartnerTrigger", "KucykDzieckoTrigger"). The things a tap uses
// (stables, granary, shower, well, beds) are the build mode's prefabs (Scenes.Build.cs), placed by the farm save.
using UnityEngine;

namespace Game
{
    public static partial class Scenes
    {
        // Walking into a pony's trigger after tapping it opens the relations.
        static void SetUpFarmaTap(Transform[] kucyki)
        {
            for (int i = 1; i < kucyki.Length; i++)
            {
                GameObject trigger = Make(kucyki[i].name + "Trigger");
                trigger.transform.parent = kucyki[i];
                Add<Collider>(trigger);
                Add<RelacjeTriggerFarma>(trigger).parentTransform = kucyki[i].Find("KUCYK_LO");
            }
        }
    }
}

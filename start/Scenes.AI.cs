// The start's set-up of the AI ponies of a place: the children of "AI" (AIGet and AISet save and restore them by their
// order), each with its look (AIKucykSierscUbranieTatuaz, AIShowFryzuraOgon with its manes and tails, glasses), its name
// label (AIKucykImie with a TextMesh), its friendship (AIFriendController), its animations (AIAnimationController) and
// its relation trigger (RelacjeTrigger). AIKucykImie and AIFriendController start disabled: the look enables the name,
// the name enables the friendship, and the place's GUI restores the saved ponies (SetAI) once all are enabled.
// It also gives the speech bubbles, the friend-list pony and the player's talk animations (AnimationControllerKucyk)
// of the place their scripts.
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
    public static partial class Scenes
    {
        public const int AIPonies = 3;

        // The topics of the Relations window (GUI_miasto_park.WindowFunction); every pony likes five and dislikes one.
        static readonly string[] AITopics = { "policjantach", "blondynkach", "kucykach", "pieniadzach", "pogodzie", "pracy",
            "trendach", "urodzie", "zabawie", "zainteresowaniach", "komplement", "plotki", "rodzinie" };

        static readonly string[] AIMareNames = { "Daisy", "Bella", "Luna", "Stella", "Ruby", "Poppy", "Rosie", "Lily", "Molly", "Hazel",
            "Ivy", "Clover", "Pearl", "Maple", "Willow", "Amber", "Coral", "Dolly", "Fern", "Goldie",
            "Honey", "Jasmine", "Misty", "Nutmeg", "Olive", "Peach", "Sunny", "Tulip", "Violet", "Wren" };

        static readonly string[] AIStallionNames = { "Max", "Rocky", "Buddy", "Thunder", "Duke", "Comet", "Blaze", "Storm", "Ace", "Bolt",
            "Chester", "Dash", "Flint", "Ginger", "Hunter", "Jasper", "King", "Lucky", "Monty", "Noble",
            "Oscar", "Pepper", "Rusty", "Scout", "Tango", "Whisky", "Ziggy", "Brandy", "Copper", "Dusty" };

        static readonly string[] AIAspirations = { "Knowledge", "Relations", "Family", "Money", "Sports champion", "Freedom" };

        static readonly string[] AIClips = { "walk", "idle", "default", "social_agree", "social_happy", "social_excied", "social_sad",
            "social_disagree", "social_suprise", "social_bye", "social_farwell" };

        // The AI ponies of a place and what the place's GUI needs of them: the name days among the ponies' names,
        // the speech bubbles and the pony shown in the friend list.
        static void SetUpAI(Place place, GameObject ai)
        {
            var names = new List<string>();
            for (int i = 0; i < AIMareNames.Length; i++) { names.Add(AIMareNames[i]); names.Add(AIStallionNames[i]); }
            place.Gui.imieniny = names.ToArray();
            AIDymek(place.Gui.dymekPlayerLink.gameObject);
            AIDymek(place.Gui.dymekTargetLink.gameObject);
            AIListaPrzyjaciol(place.Gui.kucykListaPrzyjaciol);
            var aiGet = place.Gui.GetComponent<AIGet>();
            aiGet.aiData = new AIContainer { AIKucyki = new List<AIKucyk>() };
            place.Gui.GetComponent<AISet>().aiData = new AIContainer { AIKucyki = new List<AIKucyk>() };
            for (int i = 0; i < AIPonies; i++) AIPony(ai.transform, i);

            // The player's side of a talk: its animations (on its model and on the HUD pony) and its bubble.
            GameObject player = place.Player.gameObject;
            Add<CharacterController>(player);
            var animacje = Add<AnimationControllerKucyk>(player);
            animacje.animationTarget = AIAnimation(player.transform.Find("KUCYK").gameObject, PlayerClips);
            animacje.animationTarget_GUI = AIAnimation(place.KucykGui, PlayerClips);
            animacje.dymekPlayerLink = place.Gui.dymekPlayerLink;
            animacje.guiLink = place.Gui.transform;
        }

        static readonly string[] PlayerClips = { "walk", "walk-land", "jump", "jump-land", "LOSE", "idle", "default", "social_agree",
            "social_happy", "social_excied", "social_sad", "social_disagree", "social_suprise", "social_bye", "social_farwell" };

        static Animation AIAnimation(GameObject target, string[] clips)
        {
            Animation animation = Add<Animation>(target);
            foreach (string clip in clips) animation.AddClip(new AnimationClip { name = clip, length = 2 }, clip);
            return animation;
        }

        // One AI pony, standing a few steps apart from the others.
        static GameObject AIPony(Transform parent, int index)
        {
            GameObject pony = Make("AIKucyk" + index);
            pony.transform.parent = parent;
            pony.transform.position = new Vector3(5 + 4 * index, 0, 5);
            Add<Collider>(pony);
            Add<MeshRenderer>(pony);
            AIAnimation(pony, AIClips);

            var look = Add<AIKucykSierscUbranieTatuaz>(pony);
            look.KolorSiersci_tekstury = new Texture[5];
            look.Ubranie_tekstury = new Texture[6];
            look.Tatuaz_tekstury = new Texture[7];

            var fryzuraOgon = Add<AIShowFryzuraOgon>(pony);
            fryzuraOgon.fryzury = new GameObject[8];
            for (int i = 0; i < fryzuraOgon.fryzury.Length; i++)
            {
                fryzuraOgon.fryzury[i] = AIPart(pony, "Grzywa" + i);
                Add<AIKucykFryzuraKolor>(fryzuraOgon.fryzury[i]).KolorFryzury_tekstury = new Texture[5];
            }
            fryzuraOgon.ogony = new GameObject[5];
            for (int i = 0; i < fryzuraOgon.ogony.Length; i++)
            {
                fryzuraOgon.ogony[i] = AIPart(pony, "Ogon" + i);
                Add<AIKucykOgonKolor>(fryzuraOgon.ogony[i]).KolorOgona_tekstury = new Texture[5];
            }
            Add<AIKucykOkulary>(AIPart(pony, "Okulary")).KolorOkularow_tekstury = new Texture[6];

            var friend = Add<AIFriendController>(pony);
            friend.tematyRozmowy = (string[])AITopics.Clone();
            friend.zawody = new[] { "Hairdresser", "Doctor", "Cook", "Actor", "Teacher", "Merchant", "Coach", "Waiter" };
            friend.iloscUlubionychTematow = 5;
            friend.iloscNielubianychTematow = 1;
            friend.enabled = false;

            GameObject label = AIPart(pony, "Imie");
            var imie = Add<AIKucykImie>(label);
            imie.imionaZenskie = AIMareNames;
            imie.imionaMeskie = AIStallionNames;
            imie.aspiracjeText = AIAspirations;
            imie.textMesh = Add<TextMesh>(label);
            imie.kucykLink = pony.transform;
            imie.fryzuraScript = fryzuraOgon;
            imie.friendScript = friend;
            imie.enabled = false;
            fryzuraOgon.imieScript = imie;
            friend.imieLink = imie;

            var animationController = Add<AIAnimationController>(pony);
            animationController.animSpeed = "walk";
            animationController.speed = 1;

            var trigger = Add<RelacjeTrigger>(pony);
            trigger.parentTransform = pony.transform;
            return pony;
        }

        static GameObject AIPart(GameObject pony, string name)
        {
            GameObject part = Make(name);
            part.transform.parent = pony.transform;
            Add<MeshRenderer>(part);
            return part;
        }

        // A speech bubble: hidden (scale 0) until ShowDymek; EmotChange shows the talk, the reactions (23 emotes) and the rest.
        static void AIDymek(GameObject dymek)
        {
            dymek.transform.localScale = Vector3.zero;
            Add<MeshRenderer>(dymek);
            Add<DymekController>(dymek);
            var emot = Add<EmotChange>(dymek);
            emot.dymek = dymek.transform;
            emot.emotkiRozmowa = new Texture[4];
            emot.emotkiInne = new Texture[23];
            emot.emotkiUsmiech = new Texture[4];
            emot.emotkiGlaskanie = new Texture[4];
            emot.emotkiPrzytulanie = new Texture[4];
        }

        // The pony of the friend list, dressed in the look of the friend picked.
        static void AIListaPrzyjaciol(GameObject kucyk)
        {
            Add<MeshRenderer>(kucyk);
            Add<ListaPrzyjaciolKucykFryzuraOgon>(kucyk);
            var look = Add<ListaPrzyjaciolKucykSierscUbranieTatuaz>(kucyk);
            look.KolorSiersci_tekstury = new Texture[5];
            look.Ubranie_tekstury = new Texture[6];
            look.Tatuaz_tekstury = new Texture[7];
        }
    }
}

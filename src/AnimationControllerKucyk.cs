/*
 * Each frame, chooses which clip two legacy Animation components play for a character, and sends
 * most choices to both. The choice comes from the CharacterController's velocity and from flags
 * set by the public setter methods. Update first checks a set of static flags owned by other
 * classes; when any is set, it only chooses between walk and idle. Otherwise it works through a
 * priority chain: landing clips that must finish, jump tracking, forward walking, a scripted
 * social sequence chosen by the relacjeAnimacja string, a one-off happy clip, and finally walk or
 * idle. Social sequences advance by reading clip times and send messages to the dymekPlayerLink
 * and guiLink objects.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Unity calls Start once and then Update every frame while the component is enabled; OnEndGame is
/// the only member here that disables it.
/// </summary>
[Serializable]
public class AnimationControllerKucyk : MonoBehaviour
{
    /// <summary>
    /// Main Animation component; every time and normalizedTime check in Update reads this
    /// component's states, never the GUI copy's.
    /// </summary>
    public Animation animationTarget;
    /// <summary>
    /// Second Animation that follows the first by receiving the same Play or CrossFade calls; the
    /// jump and landing switches are made on animationTarget alone, and both copies get idle only
    /// when jump-land ends.
    /// </summary>
    public Animation animationTarget_GUI;
    /// <summary>
    /// Ground speed at which the walk clip reaches its full playback rate; see the scaling in
    /// Update.
    /// </summary>
    public float maxForwardSpeed;
    public float maxBackwardSpeed;
    public float maxSidestepSpeed;
    /// <summary>
    /// Fetched in Start; its velocity and isGrounded are read every Update, so the GameObject must
    /// carry a CharacterController.
    /// </summary>
    private CharacterController character;
    private Transform thisTransform;
    /// <summary>
    /// Set while airborne and rising, and cleared on the first grounded frame, so one landing clip
    /// is chosen per jump.
    /// </summary>
    private bool jumping;
    /// <summary>
    /// Upward speed along the transform's up axis that must be exceeded while airborne before a
    /// jump is recognised; falling, with a negative upward speed, never counts.
    /// </summary>
    private int minUpwardSpeed;
    /// <summary>
    /// While true, Update runs the social sequence branch instead of walking, even if the character
    /// is moving.
    /// </summary>
    public bool relacje;
    /// <summary>
    /// Selects the social sequence. When a sequence finishes it is overwritten with "koniec", which
    /// no branch matches, so the character then idles until relacje is cleared.
    /// </summary>
    public string relacjeAnimacja;
    /// <summary>
    /// Target of the per-frame flag and emote broadcasts, and of HideDymek when most sequences end.
    /// </summary>
    public Transform dymekPlayerLink;
    /// <summary>
    /// Receives HideRelacje2 at the end of nie_rozmawiaj and SetRelacjeWTrakcieFalse at the end of
    /// zabawaPilka.
    /// </summary>
    public Transform guiLink;
    /// <summary>
    /// Random roll taken once per sequence to pick the reaction clip. It is kept across frames, so
    /// the choice holds steady while the clip plays.
    /// </summary>
    public int liczba;
    /// <summary>
    /// Emote index sent with SetEmot. It is rolled at the same moment as liczba, from a range that
    /// depends on the sequence.
    /// </summary>
    public int liczbaEmot;
    /// <summary>
    /// Reaction clip picked from liczba; the end-of-sequence timing check reads this clip's state.
    /// </summary>
    public string anim;
    /// <summary>
    /// Guards the one-time roll. It is true from the constructor and again after each
    /// SetRelacjeAnimacja, and it is cleared once the roll is made.
    /// </summary>
    public bool first;
    /// <summary>
    /// Requests one social_happy playback outside interactions; cleared after that clip has run
    /// past four seconds.
    /// </summary>
    public bool klasy;
    /// <summary>
    /// When 1, walk plays even while standing still, both in the normal path and while a blocking
    /// flag is set; any other value gives idle.
    /// </summary>
    public int bieznia;

    /// <summary>
    /// These defaults run before Unity applies serialized Inspector values, so scene data can still
    /// override the public fields; the private minUpwardSpeed is not serialized and stays 2.
    /// </summary>
    public AnimationControllerKucyk()
    {
        this.maxForwardSpeed = 6f;
        this.maxBackwardSpeed = 3f;
        this.maxSidestepSpeed = 4f;
        this.minUpwardSpeed = 2;
        this.first = true;
    }

    /// <summary>
    /// Caches components and sets the wrap modes that Update's clip checks depend on.
    /// </summary>
    public virtual void Start()
    {
        // Gives null when no CharacterController is present; Update would then throw on its first
        // velocity read.
        this.character = (CharacterController)this.GetComponent(typeof(CharacterController));
        this.thisTransform = base.transform;
        // Sets the component's default wrap mode to Loop; the lines below override specific clips.
        this.animationTarget.wrapMode = WrapMode.Loop;
        // ClampForever keeps these clips playing on their last frame, so IsPlaying stays true and
        // normalizedTime can pass 1; the landing checks in Update depend on both. Each named clip
        // must exist, since the indexer gives null for an unknown name and the assignment would
        // then throw.
        this.animationTarget["jump"].wrapMode = WrapMode.ClampForever;
        this.animationTarget["jump-land"].wrapMode = WrapMode.ClampForever;
        this.animationTarget["LOSE"].wrapMode = WrapMode.ClampForever;
        // default plays once; Update always cross-fades it immediately before idle.
        this.animationTarget["default"].wrapMode = WrapMode.Once;
        // The same modes are set on the GUI component, which therefore needs clips with the same
        // names.
        this.animationTarget_GUI.wrapMode = WrapMode.Loop;
        this.animationTarget_GUI["jump"].wrapMode = WrapMode.ClampForever;
        this.animationTarget_GUI["jump-land"].wrapMode = WrapMode.ClampForever;
        this.animationTarget_GUI["LOSE"].wrapMode = WrapMode.ClampForever;
        this.animationTarget_GUI["default"].wrapMode = WrapMode.Once;
    }

    /// <summary>
    /// Disabling the component stops Unity from calling Update, freezing the current clip choice;
    /// nothing in this class enables it again.
    /// </summary>
    public virtual void OnEndGame()
    {
        base.enabled = false;
    }

    /// <summary>
    /// The if/else chain below is a priority order: only one branch acts each frame, and a branch
    /// that matches earlier hides every later one.
    /// </summary>
    public virtual void Update()
    {
        // World-space velocity from the controller's last move, used for both the flat speed and
        // the upward component.
        Vector3 velocity = this.character.velocity;
        // While any of these static flags is true, the whole state machine below is skipped, and
        // jumping is neither set nor cleared.
        if (!Budowanie.glue && !Budowanie.burzenie && !GUI_farma.sklep && !GUI_farma.male_menu && !GUI_farma.ustawienia)
        {
            // Drops the vertical part so localSpeed measures ground speed only; velocity (3, -9,
            // 4) gives localSpeed 5.
            Vector3 horizontalVelocity = velocity;
            horizontalVelocity.y = 0;
            Vector3 flatVelocity = horizontalVelocity;
            float localSpeed = flatVelocity.magnitude;
            // Signed speed along the character's up axis, positive when rising.
            float upwardsSpeed = Vector3.Dot(this.thisTransform.up, velocity);
            // Only a rising, airborne controller starts a jump: upwardsSpeed must exceed 2. Once
            // set, jumping persists until the controller is grounded.
            if (!this.character.isGrounded && !(upwardsSpeed <= this.minUpwardSpeed))
            {
                this.jumping = true;
            }

            // While walk-land is still running and the character keeps moving, the empty branch
            // lets it finish uninterrupted. Stopping, or reaching normalizedTime 1, lets control
            // fall through to later branches.
            if (this.animationTarget.IsPlaying("walk-land") && !(this.animationTarget["walk-land"].normalizedTime >= 1.0f) && !(localSpeed <= 0))
            {
            }
            else if (this.animationTarget.IsPlaying("jump-land"))
            {
                // Because jump-land is ClampForever, it keeps counting as playing after its end.
                // This branch therefore blocks every later one until normalizedTime reaches 1 and
                // both components switch to idle.
                if (!(this.animationTarget["jump-land"].normalizedTime < 1.0f))
                {
                    this.animationTarget.Play("idle");
                    this.animationTarget_GUI.Play("idle");
                }
            }
            else if (this.jumping)
            {
                // On the first grounded frame after a jump, a moving character gets walk-land and
                // a still one gets jump-land; jumping is then cleared so this choice is made once.
                if (this.character.isGrounded)
                {
                    if (!(localSpeed <= 0))
                    {
                        this.animationTarget.Play("walk-land");
                    }
                    else
                    {
                        this.animationTarget.Play("jump-land");
                    }

                    this.jumping = false;
                }
                else
                {
                    // Held on jump while in the air; ClampForever keeps its last frame once it
                    // runs out.
                    this.animationTarget.Play("jump");
                }
            }
            else if (!(localSpeed <= 0.1f) && !this.relacje)
            {
                // Projects the flat velocity onto the character's own axes to tell forward motion
                // from sidestepping.
                float forwardSpeed = Vector3.Dot(this.thisTransform.forward, flatVelocity);
                float sidewaysSpeed = Vector3.Dot(this.thisTransform.right, flatVelocity);
                float speed = 0f;
                // Forward motion must outweigh sideways motion; at equal magnitudes the sidestep
                // branch is taken.
                if (!(Mathf.Abs(forwardSpeed) <= Mathf.Abs(sidewaysSpeed)))
                {
                    // Only positive forward speed selects walk; backward-dominant motion leaves
                    // the clip unchanged this frame.
                    if (!(forwardSpeed <= 0))
                    {
                        // Mathf.Lerp clamps its t to 0..1, so the walk rate runs from 0.25×4 = 1
                        // to 1×4 = 4 whatever the Clamp bound. Example: localSpeed 3 with
                        // maxForwardSpeed 6 gives t 0.5, Lerp 0.625 and clip speed 2.5; at 6 or
                        // faster the speed is 4.
                        speed = Mathf.Clamp(Mathf.Abs(localSpeed / this.maxForwardSpeed), 0f, this.maxForwardSpeed);
                        this.animationTarget["walk"].speed = Mathf.Lerp(0.25f, 1.0f, speed) * 4;
                        this.animationTarget_GUI["walk"].speed = Mathf.Lerp(0.25f, 1.0f, speed) * 4;
                        // From walk-land or idle the switch to walk is immediate; from any other
                        // clip it is blended.
                        if (this.animationTarget.IsPlaying("walk-land") || this.animationTarget.IsPlaying("idle"))
                        {
                            this.animationTarget.Play("walk");
                            this.animationTarget_GUI.Play("walk");
                        }
                        else
                        {
                            this.animationTarget.CrossFade("walk");
                            this.animationTarget_GUI.CrossFade("walk");
                        }
                    }
                }
                else
                {
                    speed = Mathf.Clamp(Mathf.Abs(localSpeed / this.maxSidestepSpeed), 0f, this.maxSidestepSpeed);
                }
            }
            else if (this.relacje)
            {
                // Each CrossFade fades its clip in and the others on the layer out, so the clip
                // named last in a frame is the one left fading in. A matching sequence below names
                // its own clip after these; with "koniec" or an unknown string, idle remains.
                this.animationTarget.CrossFade("default");
                this.animationTarget_GUI.CrossFade("default");
                this.animationTarget.CrossFade("idle");
                this.animationTarget_GUI.CrossFade("idle");
                // Two-phase sequence, repeated below with different rolls. First, social_agree
                // plays with SetRozmowa 1 until its time passes 4 seconds. Then a reaction clip is
                // rolled once and cross-faded each frame, and once its time passes 1.5 seconds the
                // sequence ends as "koniec".
                if (this.relacjeAnimacja == "dowcip_o_policjantach")
                {
                    this.animationTarget.CrossFade("social_agree");
                    this.animationTarget_GUI.CrossFade("social_agree");
                    // BroadcastMessage reaches dymekPlayerLink's GameObject and all its children,
                    // and is repeated every frame of this phase.
                    this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetRozmowa", 1);
                    // Once past 4 seconds, this block runs on every following frame, and the
                    // reaction CrossFade later in the block takes over from social_agree.
                    if (!(this.animationTarget.animation["social_agree"].time <= 4.0f))
                    {
                        if (this.first)
                        {
                            // Random.Range with ints excludes its upper bound, so liczba is 0 or 1
                            // and liczbaEmot is 0 to 3.
                            this.liczba = Random.Range(0, 2);
                            this.liczbaEmot = Random.Range(0, 4);
                            this.first = false;
                        }

                        // 0 gives social_happy, 1 gives social_excied.
                        if (this.liczba == 0)
                        {
                            this.anim = "social_happy";
                        }
                        else
                        {
                            this.anim = "social_excied";
                        }

                        this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetEmot", this.liczbaEmot);
                        // The (object) cast matters: a bare 0 literal converts implicitly to the
                        // SendMessageOptions enum, so the call would bind to that overload and
                        // send no value. With the cast, the int 0 is passed as the argument.
                        this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetRozmowa", (object)0);
                        // SetInne is broadcast as 1 every frame of the reaction phase and reset to
                        // 0 on the closing frame.
                        this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetInne", 1);
                        this.animationTarget.CrossFade(this.anim);
                        this.animationTarget_GUI.CrossFade(this.anim);
                        // Ends the sequence once the reaction clip has run past 1.5 seconds.
                        // Because "koniec" matches no branch, these closing messages are sent on
                        // that frame only.
                        if (!(this.animationTarget.animation[this.anim].time <= 1.5f))
                        {
                            // SendMessage, unlike the broadcasts, reaches only dymekPlayerLink's
                            // own GameObject.
                            this.dymekPlayerLink.transform.gameObject.SendMessage("HideDymek");
                            this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetInne", (object)0);
                            this.relacjeAnimacja = "koniec";
                        }
                    }
                }
                else
                {
                    // nie_rozmawiaj skips the agree phase and goes straight to a parting clip.
                    if (this.relacjeAnimacja == "nie_rozmawiaj")
                    {
                        if (this.first)
                        {
                            // The roll fixes liczba at 0, so a freshly set sequence plays
                            // social_bye.
                            this.liczba = 0;
                            this.first = false;
                        }

                        if (this.liczba == 0)
                        {
                            this.anim = "social_bye";
                        }
                        else
                        {
                            this.anim = "social_farwell";
                        }

                        this.animationTarget.CrossFade(this.anim);
                        this.animationTarget_GUI.CrossFade(this.anim);
                        // Ends after one second of the parting clip and notifies guiLink with
                        // HideRelacje2; nothing is sent to dymekPlayerLink in this sequence.
                        if (!(this.animationTarget.animation[this.anim].time <= 1f))
                        {
                            this.guiLink.transform.gameObject.SendMessage("HideRelacje2");
                            this.relacjeAnimacja = "koniec";
                        }
                    }
                    else
                    {
                        // Same flow and rolls as dowcip_o_policjantach: reaction social_happy or
                        // social_excied, emote 0 to 3.
                        if (this.relacjeAnimacja == "dowcip_o_blondynkach")
                        {
                            this.animationTarget.CrossFade("social_agree");
                            this.animationTarget_GUI.CrossFade("social_agree");
                            this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetRozmowa", 1);
                            if (!(this.animationTarget.animation["social_agree"].time <= 4.0f))
                            {
                                if (this.first)
                                {
                                    this.liczba = Random.Range(0, 2);
                                    this.liczbaEmot = Random.Range(0, 4);
                                    this.first = false;
                                }

                                if (this.liczba == 0)
                                {
                                    this.anim = "social_happy";
                                }
                                else
                                {
                                    this.anim = "social_excied";
                                }

                                this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetEmot", this.liczbaEmot);
                                this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetRozmowa", (object)0);
                                this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetInne", 1);
                                this.animationTarget.CrossFade(this.anim);
                                this.animationTarget_GUI.CrossFade(this.anim);
                                if (!(this.animationTarget.animation[this.anim].time <= 1.5f))
                                {
                                    this.dymekPlayerLink.transform.gameObject.SendMessage("HideDymek");
                                    this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetInne", (object)0);
                                    this.relacjeAnimacja = "koniec";
                                }
                            }
                        }
                        else
                        {
                            if (this.relacjeAnimacja == "obraz_kucyka")
                            {
                                this.animationTarget.CrossFade("social_agree");
                                this.animationTarget_GUI.CrossFade("social_agree");
                                this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetRozmowa", 1);
                                if (!(this.animationTarget.animation["social_agree"].time <= 4.0f))
                                {
                                    if (this.first)
                                    {
                                        this.liczba = Random.Range(0, 2);
                                        // Emote is rolled from 4 to 7; the reaction is social_sad
                                        // for 0 and social_disagree for 1.
                                        this.liczbaEmot = Random.Range(4, 8);
                                        this.first = false;
                                    }

                                    if (this.liczba == 0)
                                    {
                                        this.anim = "social_sad";
                                    }
                                    else
                                    {
                                        this.anim = "social_disagree";
                                    }

                                    this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetEmot", this.liczbaEmot);
                                    this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetRozmowa", (object)0);
                                    this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetInne", 1);
                                    this.animationTarget.CrossFade(this.anim);
                                    this.animationTarget_GUI.CrossFade(this.anim);
                                    if (!(this.animationTarget.animation[this.anim].time <= 1.5f))
                                    {
                                        this.dymekPlayerLink.transform.gameObject.SendMessage("HideDymek");
                                        this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetInne", (object)0);
                                        this.relacjeAnimacja = "koniec";
                                    }
                                }
                            }
                            else
                            {
                                if (this.relacjeAnimacja == "plotki")
                                {
                                    this.animationTarget.CrossFade("social_agree");
                                    this.animationTarget_GUI.CrossFade("social_agree");
                                    this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetRozmowa", 1);
                                    if (!(this.animationTarget.animation["social_agree"].time <= 4.0f))
                                    {
                                        if (this.first)
                                        {
                                            this.liczba = Random.Range(0, 2);
                                            // Emote 8 to 11; the reaction is social_suprise for 0
                                            // and social_excied for 1.
                                            this.liczbaEmot = Random.Range(8, 12);
                                            this.first = false;
                                        }

                                        if (this.liczba == 0)
                                        {
                                            this.anim = "social_suprise";
                                        }
                                        else
                                        {
                                            this.anim = "social_excied";
                                        }

                                        this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetEmot", this.liczbaEmot);
                                        this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetRozmowa", (object)0);
                                        this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetInne", 1);
                                        this.animationTarget.CrossFade(this.anim);
                                        this.animationTarget_GUI.CrossFade(this.anim);
                                        if (!(this.animationTarget.animation[this.anim].time <= 1.5f))
                                        {
                                            this.dymekPlayerLink.transform.gameObject.SendMessage("HideDymek");
                                            this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetInne", (object)0);
                                            this.relacjeAnimacja = "koniec";
                                        }
                                    }
                                }
                                else
                                {
                                    if (this.relacjeAnimacja == "pocieszanie")
                                    {
                                        this.animationTarget.CrossFade("social_agree");
                                        this.animationTarget_GUI.CrossFade("social_agree");
                                        this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetRozmowa", 1);
                                        if (!(this.animationTarget.animation["social_agree"].time <= 4.0f))
                                        {
                                            if (this.first)
                                            {
                                                // liczba is fixed at 0, giving social_disagree;
                                                // emote 12 to 15.
                                                this.liczba = 0;
                                                this.liczbaEmot = Random.Range(12, 16);
                                                this.first = false;
                                            }

                                            if (this.liczba == 0)
                                            {
                                                this.anim = "social_disagree";
                                            }

                                            this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetEmot", this.liczbaEmot);
                                            this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetRozmowa", (object)0);
                                            this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetInne", 1);
                                            this.animationTarget.CrossFade(this.anim);
                                            this.animationTarget_GUI.CrossFade(this.anim);
                                            if (!(this.animationTarget.animation[this.anim].time <= 1.5f))
                                            {
                                                this.dymekPlayerLink.transform.gameObject.SendMessage("HideDymek");
                                                this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetInne", (object)0);
                                                this.relacjeAnimacja = "koniec";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (this.relacjeAnimacja == "powiedz_komplement")
                                        {
                                            this.animationTarget.CrossFade("social_agree");
                                            this.animationTarget_GUI.CrossFade("social_agree");
                                            this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetRozmowa", 1);
                                            if (!(this.animationTarget.animation["social_agree"].time <= 4.0f))
                                            {
                                                if (this.first)
                                                {
                                                    // liczba is fixed at 0, giving social_happy; emote
                                                    // is 16 or 17.
                                                    this.liczba = 0;
                                                    this.liczbaEmot = Random.Range(16, 18);
                                                    this.first = false;
                                                }

                                                if (this.liczba == 0)
                                                {
                                                    this.anim = "social_happy";
                                                }

                                                this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetEmot", this.liczbaEmot);
                                                this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetRozmowa", (object)0);
                                                this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetInne", 1);
                                                this.animationTarget.CrossFade(this.anim);
                                                this.animationTarget_GUI.CrossFade(this.anim);
                                                if (!(this.animationTarget.animation[this.anim].time <= 1.5f))
                                                {
                                                    this.dymekPlayerLink.transform.gameObject.SendMessage("HideDymek");
                                                    this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetInne", (object)0);
                                                    this.relacjeAnimacja = "koniec";
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (this.relacjeAnimacja == "przepros_kucyka")
                                            {
                                                this.animationTarget.CrossFade("social_agree");
                                                this.animationTarget_GUI.CrossFade("social_agree");
                                                this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetRozmowa", 1);
                                                if (!(this.animationTarget.animation["social_agree"].time <= 4.0f))
                                                {
                                                    if (this.first)
                                                    {
                                                        // Both values are fixed here: reaction
                                                        // social_farwell and emote 18.
                                                        this.liczba = 0;
                                                        this.liczbaEmot = 18;
                                                        this.first = false;
                                                    }

                                                    if (this.liczba == 0)
                                                    {
                                                        this.anim = "social_farwell";
                                                    }

                                                    this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetEmot", this.liczbaEmot);
                                                    this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetRozmowa", (object)0);
                                                    this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetInne", 1);
                                                    this.animationTarget.CrossFade(this.anim);
                                                    this.animationTarget_GUI.CrossFade(this.anim);
                                                    if (!(this.animationTarget.animation[this.anim].time <= 1.5f))
                                                    {
                                                        this.dymekPlayerLink.transform.gameObject.SendMessage("HideDymek");
                                                        this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetInne", (object)0);
                                                        this.relacjeAnimacja = "koniec";
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Eleven topic strings share one sequence; the
                                                // string itself only selects this branch.
                                                if (this.relacjeAnimacja == "porozmawiaj_o_domu" || this.relacjeAnimacja == "porozmawiaj_o_dzieciach" || this.relacjeAnimacja == "porozmawiaj_o_kucykach" || this.relacjeAnimacja == "porozmawiaj_o_pieniadzach" || this.relacjeAnimacja == "porozmawiaj_o_pogodzie" || this.relacjeAnimacja == "porozmawiaj_o_pracy" || this.relacjeAnimacja == "porozmawiaj_o_rodzinie" || this.relacjeAnimacja == "porozmawiaj_o_trendach" || this.relacjeAnimacja == "porozmawiaj_o_urodzie" || this.relacjeAnimacja == "porozmawiaj_o_zabawie" || this.relacjeAnimacja == "porozmawiaj_o_zainteresowaniach")
                                                {
                                                    this.animationTarget.CrossFade("social_agree");
                                                    this.animationTarget_GUI.CrossFade("social_agree");
                                                    this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetRozmowa", 1);
                                                    if (!(this.animationTarget.animation["social_agree"].time <= 4.0f))
                                                    {
                                                        if (this.first)
                                                        {
                                                            // liczba is 0 to 4 and liczbaEmot 19 to 22, and a
                                                            // roll of 4 forces emote 20. Example: liczba 4 with
                                                            // an emote roll of 22 gives emote 20 and clip
                                                            // social_sad.
                                                            this.liczba = Random.Range(0, 5);
                                                            this.liczbaEmot = Random.Range(19, 23);
                                                            if (this.liczba == 4)
                                                            {
                                                                this.liczbaEmot = 20;
                                                            }

                                                            this.first = false;
                                                        }

                                                        // Clip mapping: 0 gives social_happy, 1
                                                        // social_excied, 2 social_suprise, and 3 or 4
                                                        // social_sad.
                                                        if (this.liczba == 0)
                                                        {
                                                            this.anim = "social_happy";
                                                        }
                                                        else
                                                        {
                                                            if (this.liczba == 1)
                                                            {
                                                                this.anim = "social_excied";
                                                            }
                                                            else
                                                            {
                                                                if (this.liczba == 2)
                                                                {
                                                                    this.anim = "social_suprise";
                                                                }
                                                                else
                                                                {
                                                                    this.anim = "social_sad";
                                                                }
                                                            }
                                                        }

                                                        this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetEmot", this.liczbaEmot);
                                                        this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetRozmowa", (object)0);
                                                        this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetInne", 1);
                                                        this.animationTarget.CrossFade(this.anim);
                                                        this.animationTarget_GUI.CrossFade(this.anim);
                                                        if (!(this.animationTarget.animation[this.anim].time <= 1.5f))
                                                        {
                                                            this.dymekPlayerLink.transform.gameObject.SendMessage("HideDymek");
                                                            this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetInne", (object)0);
                                                            this.relacjeAnimacja = "koniec";
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Single-phase sequences start here. social_happy
                                                    // plays while a named flag is broadcast as 1. After
                                                    // 4 seconds the flag is broadcast as 0, HideDymek is
                                                    // sent and the sequence becomes "koniec".
                                                    if (this.relacjeAnimacja == "usmiechnijSie")
                                                    {
                                                        this.animationTarget.CrossFade("social_happy");
                                                        this.animationTarget_GUI.CrossFade("social_happy");
                                                        this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetUsmiech", 1);
                                                        if (!(this.animationTarget.animation["social_happy"].time <= 4.0f))
                                                        {
                                                            // The (object) cast again keeps 0 as the message
                                                            // argument rather than binding to
                                                            // SendMessageOptions.
                                                            this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetUsmiech", (object)0);
                                                            this.dymekPlayerLink.transform.gameObject.SendMessage("HideDymek");
                                                            this.relacjeAnimacja = "koniec";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (this.relacjeAnimacja == "glaskanie")
                                                        {
                                                            this.animationTarget.CrossFade("social_happy");
                                                            this.animationTarget_GUI.CrossFade("social_happy");
                                                            // Same flow, with SetGlaskanie as the flag.
                                                            this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetGlaskanie", 1);
                                                            if (!(this.animationTarget.animation["social_happy"].time <= 4.0f))
                                                            {
                                                                this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetGlaskanie", (object)0);
                                                                this.dymekPlayerLink.transform.gameObject.SendMessage("HideDymek");
                                                                this.relacjeAnimacja = "koniec";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (this.relacjeAnimacja == "przytulanie")
                                                            {
                                                                this.animationTarget.CrossFade("social_happy");
                                                                this.animationTarget_GUI.CrossFade("social_happy");
                                                                // Same flow, with SetPrzytulanie as the flag.
                                                                this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetPrzytulanie", 1);
                                                                if (!(this.animationTarget.animation["social_happy"].time <= 4.0f))
                                                                {
                                                                    this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetPrzytulanie", (object)0);
                                                                    this.dymekPlayerLink.transform.gameObject.SendMessage("HideDymek");
                                                                    this.relacjeAnimacja = "koniec";
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (this.relacjeAnimacja == "dajPrezent")
                                                                {
                                                                    this.animationTarget.CrossFade("social_happy");
                                                                    this.animationTarget_GUI.CrossFade("social_happy");
                                                                    // Same flow, with SetPrezent as the flag.
                                                                    this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetPrezent", 1);
                                                                    if (!(this.animationTarget.animation["social_happy"].time <= 4.0f))
                                                                    {
                                                                        this.dymekPlayerLink.transform.gameObject.BroadcastMessage("SetPrezent", (object)0);
                                                                        this.dymekPlayerLink.transform.gameObject.SendMessage("HideDymek");
                                                                        this.relacjeAnimacja = "koniec";
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // zabawaPilka sends nothing to dymekPlayerLink;
                                                                    // after 4 seconds of social_happy it sends
                                                                    // SetRelacjeWTrakcieFalse to guiLink.
                                                                    if (this.relacjeAnimacja == "zabawaPilka")
                                                                    {
                                                                        this.animationTarget.CrossFade("social_happy");
                                                                        this.animationTarget_GUI.CrossFade("social_happy");
                                                                        if (!(this.animationTarget.animation["social_happy"].time <= 4.0f))
                                                                        {
                                                                            this.guiLink.transform.gameObject.SendMessage("SetRelacjeWTrakcieFalse");
                                                                            this.relacjeAnimacja = "koniec";
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Reached when not moving, not jumping and not in an interaction. A pending
                // PlayKlasy request plays social_happy until its time passes 4 seconds, then
                // clears itself.
                if (this.klasy)
                {
                    this.animationTarget.CrossFade("social_happy");
                    this.animationTarget_GUI.CrossFade("social_happy");
                    if (!(this.animationTarget.animation["social_happy"].time <= 4.0f))
                    {
                        this.klasy = false;
                    }
                }
                else
                {
                    // bieznia 1 keeps walk playing with no ground speed.
                    if (this.bieznia == 1)
                    {
                        this.animationTarget.CrossFade("walk");
                        this.animationTarget_GUI.CrossFade("walk");
                    }
                    else
                    {
                        // default and then idle in the same frame; the later idle cross-fade is
                        // the one left fading in.
                        this.animationTarget.CrossFade("default");
                        this.animationTarget_GUI.CrossFade("default");
                        this.animationTarget.CrossFade("idle");
                        this.animationTarget_GUI.CrossFade("idle");
                    }
                }
            }
        }
        else
        {
            // With a blocking flag set, only bieznia decides between walk and idle, and default is
            // not cross-faded.
            if (this.bieznia == 1)
            {
                this.animationTarget.CrossFade("walk");
                this.animationTarget_GUI.CrossFade("walk");
            }
            else
            {
                this.animationTarget.CrossFade("idle");
                this.animationTarget_GUI.CrossFade("idle");
            }
        }
    }

    /// <summary>
    /// Starts interaction mode; Update stays in it until HideRelacje, even after relacjeAnimacja
    /// reaches "koniec".
    /// </summary>
    public virtual void ShowRelacje()
    {
        this.relacje = true;
    }

    /// <summary>
    /// Returns Update to movement-driven clips; relacjeAnimacja and the roll state are left as they
    /// are.
    /// </summary>
    public virtual void HideRelacje()
    {
        this.relacje = false;
    }

    /// <summary>
    /// A new sequence re-arms first so its random roll is taken again; it only plays while relacje
    /// is true, in either call order.
    /// </summary>
    public virtual void SetRelacjeAnimacja(string s)
    {
        this.relacjeAnimacja = s;
        this.first = true;
    }

    /// <summary>
    /// Takes effect only when the character is still, grounded and not interacting, since that
    /// branch comes near the end of Update's chain.
    /// </summary>
    public virtual void PlayKlasy()
    {
        this.klasy = true;
    }

    /// <summary>
    /// Any value other than 1 gives idle when standing still.
    /// </summary>
    public virtual void SetBieznia(int b)
    {
        this.bieznia = b;
    }

    public virtual void Main()
    {
    }
}

/*
 * Drives a character's Animation clips from whichever controller sits on the character transform.
 * Start picks PlatformerController or OponentController, records the choice in player, and sets
 * layers, wrap modes and speeds on the named clips. While the controller's hang time is below the
 * threshold, Update cross-fades between run and idle. The jump callbacks swap the jump clips, and
 * isJumping holds off the player's idle fade until landing. PlayWin and PlayLose set theEnd, which
 * stops Update's idle fade.
 */
using System;
using UnityEngine;

[Serializable]
public class PonyAnimation : MonoBehaviour
{
    public float walkAnimationSpeedModifier = 2.5f;

    public float runAnimationSpeedModifier = 1.5f;

    public float jumpAnimationSpeedModifier = 2f;

    public float jumpLandAnimationSpeedModifier = 3f;

    /// <summary>
    /// Below this hang time Update treats the character as grounded and picks run or idle. At or
    /// above it, Update leaves the current clip playing.
    /// </summary>
    public float hangTimeUntilFallingAnimation = 0.05f;

    private bool jumping;

    public Transform character;

    public bool theEnd;

    private PlatformerController controller;

    private OponentController controllerOponent;

    private bool player = true;

    /// <summary>
    /// Set by DidJump and cleared by DidLand; only the player branch of Update checks it.
    /// </summary>
    private bool isJumping;

    public virtual void Start()
    {
        // PlatformerController is tried first, so a character carrying both components is handled
        // as the player.
        if (((PlatformerController)character.GetComponent(typeof(PlatformerController)) != null))
        {
            controller = (PlatformerController)character.GetComponent(typeof(PlatformerController));
            player = true;
        }
        else if (((OponentController)character.GetComponent(typeof(OponentController)) != null))
        {
            controllerOponent = (OponentController)character.GetComponent(typeof(OponentController));
            player = false;
        }
        animation.Stop();
        animation.wrapMode = WrapMode.Loop;
        // jump_up, jump_down and default go on layer 1, above any clips left on layer 0, so they
        // take weight priority over the run and idle motion.
        var _layer = 1;
        AnimationState _anim = animation["jump_up"];
        _anim.layer = _layer;
        // Speed is multiplied, not set: a clip at speed 1 plays at 2 with the default modifier.
        _anim.speed = (_anim.speed * jumpAnimationSpeedModifier);
        _anim.wrapMode = WrapMode.Loop;
        AnimationState _anim2 = animation["jump_down"];
        _anim2.layer = _layer;
        // ClampForever holds jump_down's last frame until DidLand stops it.
        _anim2.wrapMode = WrapMode.ClampForever;
        AnimationState _anim3 = animation["default"];
        _anim3.layer = _layer;
        _anim3.wrapMode = WrapMode.Once;
        AnimationState _anim4 = animation["win01"];
        AnimationState _anim5 = animation["lose_01"];
        AnimationState _anim6 = animation["run_2"];
        _anim6.speed = (_anim6.speed * walkAnimationSpeedModifier);
    }

    public virtual void Update()
    {
        if (player)
        {
            if ((controller.GetHangTime() < hangTimeUntilFallingAnimation))
            {
                // foot down; we're running on the ground or idle
                if (controller.IsMoving())
                {
                    animation.CrossFade("run_2", 0.5f);
                }
                else
                {
                    // idle
                    if (!theEnd && !isJumping)
                    {
                        animation.CrossFade("default", 0.5f);
                        animation.CrossFade("idle", 0.5f);
                    }
                }
            }
        }
        else
        {
            if ((controllerOponent.GetHangTime() < hangTimeUntilFallingAnimation))
            {
                // foot down; we're running on the ground or idle
                if (controllerOponent.IsMoving())
                {
                    // The opponent's run fade uses CrossFade's default length instead of 0.5
                    // seconds.
                    animation.CrossFade("run_2");
                }
                else
                {
                    // idle
                    if (!theEnd)
                    {
                        animation.CrossFade("default", 0.5f);
                        animation.CrossFade("idle", 0.5f);
                    }
                }
            }
        }
    }

    public virtual void DidJump()
    {
        isJumping = true;
        animation.CrossFade("jump_up", 0.2f);
    }

    public virtual void DidJumpReachApex()
    {
        animation.CrossFade("jump_down", 0.2f);
    }

    public virtual void DidLand()
    {
        isJumping = false;
        // Both jump clips are stopped at once rather than faded out, and then default and idle
        // fade in over 0.3 seconds.
        animation.Stop("jump_up");
        animation.Stop("jump_down");
        animation.CrossFade("default", 0.3f);
        animation.CrossFade("idle", 0.3f);
    }

    public virtual void SetDefault()
    {
        animation.CrossFade("default", 0.5f);
    }

    public virtual void PlayWin()
    {
        // Nothing in this class clears theEnd, so from here on Update no longer fades back to
        // idle.
        theEnd = true;
        animation.CrossFade("win01", 0.5f);
    }

    public virtual void PlayLose()
    {
        theEnd = true;
        animation.CrossFade("lose_01");
    }

    public virtual void Main()
    {
    }
}

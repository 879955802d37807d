/*
 * Enumerations for playing an animation or tween: the play direction, whether to enable a target
 * before playing or disable it afterwards, and which UI event starts playback.
 */
using UnityEngine;

namespace AnimationOrTween
{
    public enum Direction
    {
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }


    public enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay = 1,
    }


    /// <summary>
    /// The values mirror Direction's signs, so -1 disables after a reverse play and 1 after a
    /// forward play.
    /// </summary>
    public enum DisableCondition
    {
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }

    public enum Trigger
    {
        OnClick,
        OnHover,
        OnPress,
        OnHoverTrue,
        OnHoverFalse,
        OnPressTrue,
        OnPressFalse,
        OnActivate,
        OnActivateTrue,
        OnActivateFalse,
        OnDoubleClick,
        OnSelect,
        OnSelectTrue,
        OnSelectFalse,
    }  
}

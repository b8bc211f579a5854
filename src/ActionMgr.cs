/*
 * Drives a Unity Animation component from integer states and per-role action data. Static data is
 * shared by every instance: ParseACTData fills the role table, and AddClipState maps clip names to
 * state numbers. Each object calls InitAnimation with its role id, which attaches the role's timed
 * events to its clips. SetState records a requested state and may switch clips through the current
 * clip's change rules via PlayAnimation, which applies the requested clip's own rules before
 * playing. Calls made before Awake or before a role is set are remembered and replayed once ready.
 */
using System.Collections.Generic;
using UnityEngine;
using com.engine.action;

[RequireComponent(typeof(AnimationEventReceiver))]
public class ActionMgr : MonoBehaviour
{
    public int avaType = 0;
    /// <summary>
    /// State number of the current clip, looked up in the shared ClipState table; the Dictionary
    /// indexer throws if the current clip name was never registered with AddClipState or is still
    /// null.
    /// </summary>
    public int CurClip
    {
        get
        {
            return ClipState[_curClipName];
        }
    }

    /// <summary>
    /// Found on the same GameObject and cached; while there is no Animation component it stays null
    /// and is looked up again on each access.
    /// </summary>
    public Animation animation
    {
        get
        {
            if (_animation == null)
            {
                _animation = this.GetComponent<Animation>();
            }
            return _animation;
        }
    }

    private float _speed = 1;
    /// <summary>
    /// Stores the speed but applies it only to the AnimationState named ActionState.CLIP_HURT. The
    /// early return compares with the value last set by either this or speedAll, so setting the
    /// same number again changes nothing.
    /// </summary>
    public float speed
    {
        get
        {
            return _speed;
        }
        set
        {
            if (_speed == value) return;

            _speed = value;

            foreach (AnimationState animationState in animation)
            {
                if (animationState.name == ActionState.CLIP_HURT)
                {
                    animationState.speed = value;
                }
            }
        }
    }

    /// <summary>
    /// 设置指定动作的速度
    /// </summary>
    /// <param name="name"> 指定动作名 </param>
    /// <param name="value"> 速度 </param>
    public void SetActionSpeed(string name, float value)
    {
        // Stops at the first state whose name matches; a name the Animation lacks is ignored, and
        // the stored speed field is left untouched.
        foreach (AnimationState animationState in animation)
        {
            if (animationState.name == name)
            {
                animationState.speed = value;
                break;
            }
        }
    }

    /// <summary>
    /// Write-only: applies the speed to every AnimationState and shares the stored value with
    /// speed. Example: speed = 2 changes only the hurt clip, and a following speedAll = 2 returns
    /// early, leaving every other clip at its old speed.
    /// </summary>
    public float speedAll
    {
        set
        {
            if (_speed == value) return;

            _speed = value;

            foreach (AnimationState animationState in animation)
            {
                animationState.speed = value;
            }
        }
    }
    private Animation _animation;
    private string _curClipName;
    /// <summary>
    /// Last state that passed SetState's early checks; EqualsState compares change rules against
    /// it.
    /// </summary>
    private int _tempState;
    private ARole aRole;                //该角色的动作数据
    /// <summary>
    /// A state requested before Awake; 0 means none, so state 0 cannot be deferred.
    /// </summary>
    int _notStartState = 0;
    private GameObject cachedObject;
    /// <summary>
    /// Shared by all instances: role action data keyed by role id, replaced wholesale by
    /// ParseACTData.
    /// </summary>
    private static Dictionary<string, ARole> roleList = new Dictionary<string, ARole>();
    /// <summary>
    /// Shared clip-name to state-number table; the first value registered for a name wins.
    /// </summary>
    private static Dictionary<string, int> ClipState = new Dictionary<string, int>();
    /// <summary>
    /// Set in Awake; until then SetState and PlayAnimation only remember their arguments.
    /// </summary>
    bool isStart;
    void Awake()
    {
        cachedObject = this.gameObject;

        if (animation != null)
        {
            // A clip named by PlayAnimation before Awake is kept; otherwise the Animation's default
            // clip, whose name is read without a check.
            if (_curClipName == null) _curClipName = animation.clip.name;
            // Set before replaying the deferred state, otherwise SetState would just store it
            // again.
            isStart = true;
            if (_notStartState != 0)
            {
                SetState(_notStartState);
                _notStartState = 0;
            }

            if (_curClipName != null)
            {
                // Without a role yet this only keeps the name, and InitAnimation plays it later.
                PlayAnimation(_curClipName);
            }
        }
    }

    /// <summary>
    /// Replaces the whole role table; instances keep the ARole they already took in InitAnimation.
    /// </summary>
    public static void ParseACTData(byte[] data)
    {
        roleList = ActionDataParser.parseActData(data);
    }

    /// <summary>
    /// Returns false only for an unknown role id; with no Animation component the role is still
    /// kept and the result is true.
    /// </summary>
    public bool InitAnimation(string id)
    {
        if (!roleList.ContainsKey(id)) return false;

        aRole = roleList[id];
        // Plays the remembered clip, if any, now that a role exists.
        Play(animation, _curClipName);
        if (animation == null)
        {
            return true;
        }
              
        foreach(AnimationState animationState in animation)
        {
            string clipName = animationState.name;
            if(!aRole.Astates.ContainsKey(clipName))
                continue;
            AState aState = aRole.Astates[clipName];

            if (aState != null)
            {
                // Clips that already carry any events are skipped, so calling this again does not
                // add the same events twice.
                if (animationState.clip.events.Length > 0) continue;
                foreach (AEvent aEvent in aState.AEvents)
                {
                    AnimationEvent aAnimationEvent = new AnimationEvent();
                    // Event times are fractions of the clip: 0.5 on a 2-second clip fires at 1
                    // second.
                    aAnimationEvent.time = animationState.length*aEvent.time;
                    aAnimationEvent.functionName = aEvent.functionName;
                    aAnimationEvent.intParameter = aEvent.intParameter;
                    aAnimationEvent.stringParameter = aEvent.stringParameter;
                    animationState.clip.AddEvent(aAnimationEvent);
                }
            }
        }
        return true;

    }

    public void PlayAnimation(string clipName)
    {
        // Before Awake or InitAnimation the name is only remembered, to be played once ready. A clip
        // the Animation lacks is ignored here and below, so the current one plays on.
        if (!isStart || aRole == null || aRole.Astates == null)
        {
            if (animation == null || animation.GetClip(clipName) != null) _curClipName = clipName;
            return;
        }

        if (aRole.Astates.ContainsKey(clipName))                    //检测动作是否要被替换
        {
            AState aState = aRole.Astates[clipName];
            // The first rule whose condition holds against _tempState redirects to its target
            // clip, which is checked the same way in turn; a rule pointing back to this clip ends
            // the search and this clip plays.
            foreach (AEventStateCheckVo aVo in aState.AEventChanges)
            {
                if (EqualsState(aVo))
                {
                    if (aVo.actionId.Equals(clipName))   //排除自身替换
                        break;
                    PlayAnimation(aVo.actionId);
                    return;
                }
            }
        }

        if (animation.GetClip(clipName) == null) return;
        // Stops every playing clip, not only those on the same layer, before the new one starts.
        animation.Stop();
        Play(animation, clipName);
        _curClipName = clipName;
    }

    /// <summary>
    /// Replays the remembered clip each time the component is enabled.
    /// </summary>
    void OnEnable()
    {
        if (_curClipName != null)
        {
            Play(this.animation, _curClipName);
        }
    }

    /// <summary>
    /// Plays only when the Animation exists and has the clip; it never updates _curClipName, so
    /// callers must.
    /// </summary>
    private void Play(Animation anim, string clipName)
    {
        if (anim == null || string.IsNullOrEmpty(clipName)) return;

        if (anim.GetClip(clipName) == null)
        {
            return;
        }
        anim.Play(clipName);
    }

    /// <summary>
    /// Target of the animation events ActionDataParser builds from an "eqType,value,actionId"
    /// string, with eqType as an EqualsType name. Example: "Equals,3,attack2" plays attack2 if the
    /// last requested state or the current clip's state is 3 and the clip exists. Unlike
    /// PlayAnimation it applies no change rules of the target clip.
    /// </summary>
    void CheckStateString(string st)
    {
        string[] strs = st.Split(',');
        AEventStateCheckVo aVo = new AEventStateCheckVo();
        aVo.eqType = (EqualsType)System.Enum.Parse(typeof(EqualsType), strs[0]);
        aVo.value = int.Parse(strs[1]);
        aVo.actionId = strs[2];
        if ((EqualsState(aVo) || EqualsCurState(aVo)) && animation.GetClip(aVo.actionId) != null)
        {
            animation.Stop();
            Play(animation, aVo.actionId);
            _curClipName = aVo.actionId;
        }

    }


    /// <summary>
    /// Does not play a clip by itself, only through a matching change rule of the current clip.
    /// Returns false when the state equals the current clip's state, no role is set, or the object
    /// is missing or inactive and the state is neither RUN nor IDLE.
    /// </summary>
    public bool SetState(int state)
    {
        if(!isStart)
        {
            _notStartState = state;
            return true;
        }
        if (CurClip == state)  //当前状态的值与参数传入的状态值相同
            return false;

        if (aRole == null || aRole.Astates == null){
            return false;
        }

        if((cachedObject == null) || (!cachedObject.activeSelf && (state != ActionState.RUN && state != ActionState.IDLE)))
        {
            return false;
        }

        // Recorded before the rules run because EqualsState reads it, and PlayAnimation checks the
        // target clip's own rules against it too.
        _tempState = state;  
              
        if (aRole.Astates.ContainsKey(_curClipName))                    //检测动作是否要被替换
        {
            AState aState = aRole.Astates[_curClipName];
            foreach (AEventStateCheckVo aVo in aState.AEventChanges)
            {
                if (EqualsState(aVo))
                {
                    PlayAnimation(aVo.actionId);                            //此方法会自动检测动作替换
                    return true;
                }
            }
        }
        return true;             //自动被替换的动作状态应该也能执行该方法，返回值不能作为成功与否的依据
    }

    /// <summary>
    /// Playback time of the remembered clip, or 0 when none is remembered.
    /// </summary>
    public float CurrAnimationTime()
    {
        if (!string.IsNullOrEmpty(_curClipName))
        {
            return this.animation[_curClipName].time;
        }

        return 0;
    }

    /// <summary>
    /// Length of the first clip name that ClipState maps to this state, in dictionary enumeration
    /// order; 1 when no name maps to it, 0 when one does but this Animation lacks that clip.
    /// </summary>
    public float getAnimationLength(int state)
    {
        foreach (string key in ClipState.Keys)
        {
            if (ClipState[key] == state)
            {
                return getAnimationLength(key);
            }
        }
        return 1;
    }

    public bool HasAnimation(string clipName)
    {
        foreach (AnimationState anim in this.animation)
        {
            if (anim.name == clipName)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True when some clip on this Animation is registered in ClipState with this state number.
    /// </summary>
    public bool HasAnimation(int state)
    {
        foreach (AnimationState anim in this.animation)
        {
            if (ClipState.ContainsKey(anim.name) && ClipState[anim.name] == state)
            {
                return true;
            }
        }
        return false;
    }

    public float getAnimationLength(string ClipName)
    {
        if (!string.IsNullOrEmpty(ClipName))
        {
            AnimationState state = this.animation[ClipName];
            if (state != null)
            {
                return state.length;
            }
        }
        return 0;
    }

    public float CurrAnimationLength()
    {
        if (!string.IsNullOrEmpty(_curClipName))
        {
            return this.animation[_curClipName].length;
        }

        return 0;
    }

    public void SetCullingType(AnimationCullingType cullingType)
    {
        animation.cullingType = cullingType;
    }

    /// <summary>
    /// Names unknown to ClipState are ignored. SetState runs first so _tempState can hold the new
    /// state when PlayAnimation checks change rules; the clip plays even if SetState returned
    /// false.
    /// </summary>
    public void SetImmediately(string actionName)
    {
        if (!ClipState.ContainsKey(actionName)) return;
        SetState(ClipState[actionName]);
        PlayAnimation(actionName);
    }

    /// <summary>
    /// Tests a change rule against the last requested state; an eqType outside the four cases never
    /// matches. Example: Less with value 5 holds when _tempState is 3.
    /// </summary>
    private bool EqualsState(AEventStateCheckVo ac)
    {
        switch (ac.eqType)
        {
            case EqualsType.Equals:
                return _tempState == ac.value;                  //需要检测的状态值=动作状态
            case EqualsType.Less:
                return _tempState < ac.value;
            case EqualsType.Greater:
                return _tempState > ac.value;
            case EqualsType.NotEqual:
                return _tempState != ac.value;
            default:
                return false;
        }
    }

    /// <summary>
    /// Same test as EqualsState, but against the current clip's state number.
    /// </summary>
    private bool EqualsCurState(AEventStateCheckVo ac)
    {
        switch (ac.eqType)
        {
            case EqualsType.Equals:
                return CurClip == ac.value;                  //需要检测的状态值=动作状态
            case EqualsType.Less:
                return CurClip < ac.value;
            case EqualsType.Greater:
                return CurClip > ac.value;
            case EqualsType.NotEqual:
                return CurClip != ac.value;
            default:
                return false;
        }
    }

    public static void AddClipState(string key, int val)
    {
        if(!ClipState.ContainsKey(key))
            ClipState.Add(key, val);
    }

    /// <summary>
    /// Empties only the clip-state table; role data stays.
    /// </summary>
    public static void Clear()
    {
        ClipState.Clear();
    }
}

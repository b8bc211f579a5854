/*
 * Base for frame-driven tweens. PlayTween stores the settings and runs IETween as a coroutine on
 * Engine.instance. IETween waits out the start delay, calls the start callback, then passes a
 * 0-to-1 progress to ChangeValue each frame according to the play mode. After the final pass it
 * waits the end stay, calls the end callback and then Resume. Time comes from Time.deltaTime, or
 * from realtimeSinceStartup differences when the time scale is ignored. OnEnable calls Init, and
 * OnDisable stops a running tween and calls Resume.
 */
namespace QualeNex
{
    using System;
    using System.Collections;
    using UnityEngine;

    public abstract class BaseTweener:MonoBehaviour
    {
	
	    private EN_TweenerPlayMode mode_play;
        private float dur_time;
        private float startDelay_time;
        private float overStay_time;
        private Action start_callback;
        private Action over_callback;
        /// <summary>
        /// When true, ChangeValue receives the progress itself; when false, it receives 1 minus the
        /// progress.
        /// </summary>
        private bool is_plus = true;
        private bool is_playing;
	    private bool is_ignore_timeScale;
	    /// <summary>
	    /// Counts the passes left in the limited modes and is decremented after each pass.
	    /// </summary>
	    private int  number_limit;
        /// <summary>
        /// Holds the handle that StopCoroutine needs on Engine.
        /// </summary>
        private Coroutine tween_routine;
	
	    protected BaseTweener ()
        {
            
	    }
	
	    protected virtual void Init ()
        {
	    
	    }
	
	    protected virtual void ChangeValue(float _prossValue)
        {
	    
	    }
	
	    protected virtual void Resume ()
        {
	    
	    }
	
	    private void OnEnable ()
        {
		    Init();
	    }
	
	    private void OnDisable()
        {
            if(is_playing)
            {
                is_playing = false;
                // The tween runs on Engine, so removing this component alone would not stop it.
                Engine.instance.StopCoroutine(tween_routine);
                Resume();
            }
	    }

        protected void PlayTween(EN_TweenerPlayMode _mode_play, float _duration, float _start_delayTime, float _over_stayTime, int _limitNumber, Action _start_callback, Action _over_callback, bool _is_ignoreTimeScale)
        {
            // Replaying stops the previous coroutine, so only one tween runs per component.
            if(is_playing && tween_routine != null)
            {
                Engine.instance.StopCoroutine(tween_routine);
            }
            mode_play = _mode_play;
            dur_time = _duration;
            startDelay_time = _start_delayTime;
            overStay_time = _over_stayTime;
            number_limit = _limitNumber;
            start_callback = _start_callback;
            over_callback = _over_callback;
            is_ignore_timeScale = _is_ignoreTimeScale;
            // Every play starts in the forward direction, whatever a previous ping-pong left.
            is_plus = true;

            tween_routine = Engine.instance.StartCoroutine(IETween());
        }

        protected IEnumerator IETween()
	    {
            is_playing = true;
            // lastFrameTime is read only when the time scale is ignored.
            float lastFrameTime = Time.realtimeSinceStartup;
            float _waitTime = 0;
            while (true)
		    {
                if(is_ignore_timeScale)
                {
                    _waitTime += Time.realtimeSinceStartup - lastFrameTime;
                    lastFrameTime = Time.realtimeSinceStartup;
                }
                else
                {
                    _waitTime += Time.deltaTime;
                }
                // A delay of 0 passes on the first check, so there is no frame of waiting.
                if (_waitTime >= startDelay_time)
                {
                    break;
                }
                yield return new WaitForEndOfFrame();
            }
            // The callback is cleared after one call, and only another PlayTween sets it again.
            if (start_callback != null)
            {
                start_callback();
                start_callback = null;
            }
			    
            float pross = 0;
            float cost_time = 0;

			    while (true)
		        {
                    if (is_ignore_timeScale)
                    {
                        cost_time += Time.realtimeSinceStartup - lastFrameTime;
                        lastFrameTime = Time.realtimeSinceStartup;
                    }
                    else
                    {
                        cost_time += Time.deltaTime;
                    }
                    // For example, a 2-second duration with 0.5 seconds spent gives 0.25.
                    pross = Mathf.Clamp01(cost_time / dur_time);
				    if(is_plus)
				    {
                        ChangeValue(pross);
				    }
				    else
				    {
                        ChangeValue(1-pross);
				    }
                    // The last ChangeValue of a pass has already received 1, or 0 when running in
                    // reverse.
                    if(pross >= 1)
                    {
                        bool isOver = false;
                        // Loop and PingPong never set isOver, and neither does any mode not listed
                        // here, so those tweens run until stopped.
                        switch (mode_play)
                        {
                            case EN_TweenerPlayMode.Once:
                                isOver = true;
                                break;
                            case EN_TweenerPlayMode.Loop:
                                // Any time beyond the duration is dropped when a pass restarts.
                                cost_time = 0;
                                break;
                            case EN_TweenerPlayMode.PingPong:
                                is_plus = !is_plus;
                                cost_time = 0;
                                break;
                            case EN_TweenerPlayMode.LimitNumberLoop:
                                // For example, a limit of 3 ends after the third pass, and a limit
                                // of 0 or 1 ends after the first.
                                number_limit--;
                                if(number_limit > 0)
                                {
                                    // A limited loop restarts from the start; only PingPong flips the direction.
                                    cost_time = 0;
                                }
                                else
                                {
                                    isOver = true;
                                }
                                break;
                            case EN_TweenerPlayMode.LimitNumberPingPong:
                                number_limit--;
                                if(number_limit > 0)
                                {
                                    // For example, a limit of 2 plays forward once and backward
                                    // once.
                                    is_plus = !is_plus;
                                    cost_time = 0;
                                }
                                else
                                {
                                    isOver = true;
                                }
                                break;
                        }
                        if (isOver)
                        {
					        break;
                        }
                    }
				    yield return new WaitForEndOfFrame();
			    }

            // The end stay keeps counting from the same lastFrameTime, so real-time mode carries
            // on without a gap.
            _waitTime = 0;
            while (true)
            {
                if (is_ignore_timeScale)
                {
                    _waitTime += Time.realtimeSinceStartup - lastFrameTime;
                    lastFrameTime = Time.realtimeSinceStartup;
                }
                else
                {
                    _waitTime += Time.deltaTime;
                }
                if (_waitTime >= overStay_time)
                {
                    break;
                }
                yield return new WaitForEndOfFrame();
            }

            if (over_callback != null)
            {
                over_callback();
                over_callback = null;
            }
			
			// Resume runs after the end callback and before is_playing is cleared.
			Resume();

            is_playing = false;
	    }
    }
}

/*
 * Wraps an AVPro Video MediaPlayer on the same GameObject with guarded play, pause, stop, rewind
 * and close calls. Play(path) and Open(path) both go through check, which finds the component on
 * first use and stores the path. They then open the file relative to the StreamingAssets folder,
 * and only Play(path) starts playback when it opens. The other controls do nothing while mPlayer
 * is still null.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RenderHeads;

namespace LuaFramework
{
    public class AVMediaPlayer : MonoBehaviour {
        public RenderHeads.Media.AVProVideo.MediaPlayer mPlayer;
        string mPath = null;

        /// <summary>
        /// Opens with autoplay on. A null or empty path is rejected by check and leaves the current
        /// video as it is.
        /// </summary>
        public void Play(string path) {
            if (!check(path)) {
                return;
            }
            mPlayer.OpenVideoFromFile(RenderHeads.Media.AVProVideo.MediaPlayer.FileLocation.RelativeToStreamingAssetsFolder, mPath, true);
        }

        /// <summary>
        /// Resumes only after check has accepted a path. Otherwise the call does nothing.
        /// </summary>
        public void Play() {
            if (string.IsNullOrEmpty(mPath) == false && mPlayer != null) {
                mPlayer.Play();
            }
        }
        /// <summary>
        /// Reads and writes the player's m_AutoStart directly, so mPlayer must already be assigned
        /// or found by check, unlike the guarded methods.
        /// </summary>
        public bool IsAutoPlay {
            get {
                return mPlayer.m_AutoStart;
            }
            set {
                mPlayer.m_AutoStart = value;
            }
        }

        public void Open(string path) {
            if (!check(path)) {
                return;
            }
            mPlayer.OpenVideoFromFile(RenderHeads.Media.AVProVideo.MediaPlayer.FileLocation.RelativeToStreamingAssetsFolder, mPath, false);

        }

        /// <summary>
        /// The component lookup runs before the path is validated, so even a rejected path fills
        /// mPlayer. A rejected path keeps the previous mPath: after check("a.mp4") and then
        /// check(""), mPath is still "a.mp4".
        /// </summary>
        public bool check(string path) {
            if (mPlayer == null) {
                mPlayer = GetComponent<RenderHeads.Media.AVProVideo.MediaPlayer>();
            }
            if (string.IsNullOrEmpty(path)) {
                Debug.Log("Error: path is null or empty!!!");
                return false;
            }
           
            mPath = path;
            return true;
        }

        public void Pause() {
            if (mPlayer != null) {
                mPlayer.Pause();
            }
        }

        /// <summary>
        /// Runs the action at once, then yields for one frame. A null action ends the enumeration
        /// without yielding.
        /// </summary>
        IEnumerator ExecuteAction(System.Action action) {
            if (action != null) {
                action();
                yield return null;
            }

        }
        public void Resume() {
            if (mPlayer != null) {
                mPlayer.Play();
            }
           
        }

        public void Close() {
            if (mPlayer != null) {
                mPlayer.CloseVideo();
            }
        }

        public void Stop() {
            if (mPlayer != null) {
                mPlayer.Stop();
            }           
        }
        public void Rewind(bool isPause) {
            if (mPlayer != null) {
                mPlayer.Rewind(isPause);
            }
        }
        /// <summary>
        /// Rewinds without pausing and then calls Play, so playback restarts from the beginning.
        /// </summary>
        public void RePlay() {
            if (mPlayer == null) {
                return;
            }
            Rewind(false);
            Resume();
            print("重新播放...");
        }
    }

}

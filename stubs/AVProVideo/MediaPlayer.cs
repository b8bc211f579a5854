// AVPro Video replacement: the MediaPlayer component keeps its state (location, path, opened, playing, paused, auto start); no video is decoded or drawn.
using UnityEngine;

namespace RenderHeads.Media.AVProVideo
{
    public class MediaPlayer : MonoBehaviour
    {
        public enum FileLocation
        {
            RelativeToStreamingAssetsFolder
        }

        public FileLocation m_VideoLocation = FileLocation.RelativeToStreamingAssetsFolder;
        public string m_VideoPath;
        public bool m_AutoStart = true;

        public bool IsOpened { get; private set; }
        public bool IsPlaying { get; private set; }
        public bool IsPaused { get; private set; }

        // Opens the file (closing any open one) and starts it when autoPlay, which becomes m_AutoStart.
        public bool OpenVideoFromFile(FileLocation location, string path, bool autoPlay = true)
        {
            CloseVideo();
            m_VideoLocation = location;
            m_VideoPath = path;
            m_AutoStart = autoPlay;
            IsOpened = !string.IsNullOrEmpty(path);
            if (IsOpened && m_AutoStart) Play();
            return IsOpened;
        }

        public void CloseVideo()
        {
            IsOpened = IsPlaying = IsPaused = false;
        }

        public void Play()
        {
            if (!IsOpened) return;
            IsPlaying = true;
            IsPaused = false;
        }

        public void Pause()
        {
            if (!IsPlaying) return;
            IsPlaying = false;
            IsPaused = true;
        }

        public void Stop()
        {
            IsPlaying = IsPaused = false;
        }

        // Back to the start; paused there when pause is true.
        public void Rewind(bool pause)
        {
            if (pause) Pause();
        }
    }
}

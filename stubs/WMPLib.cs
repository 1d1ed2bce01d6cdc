// Stand-in for WMPLib, the Windows Media Player component (a Windows COM library that Mono lacks),
// with the members that PSound (001_Penguin/src/AppCode/Data/PSound.cs) calls. A player holds a
// playlist or a single URL; play() plays its WAV files one after another on a background thread
// with System.Media.SoundPlayer, stop() ends the play, status tells "Playing" or "Stopped", and
// PlayStateChange reports 3 (playing), 1 (stopped) and 8 (media ended) as the real player does.
// A file that cannot be played (missing, not WAV, no sound device) is skipped. The volume is kept
// but SoundPlayer has none, so it only mutes at 0.
using System;
using System.Collections.Generic;
using System.Media;
using System.Threading;

namespace WMPLib
{
    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(int NewState);

    public interface IWMPMedia
    {
        string sourceURL { get; }
    }

    public interface IWMPPlaylist
    {
        int count { get; }
        void clear();
        void appendItem(IWMPMedia pIWMPMedia);
    }

    public interface IWMPControls
    {
        void play();
        void stop();
    }

    public interface IWMPSettings
    {
        int volume { get; set; }
    }

    public class WindowsMediaPlayer : IWMPControls, IWMPSettings
    {
        private const int STATE_STOPPED = 1;
        private const int STATE_PLAYING = 3;
        private const int STATE_MEDIA_ENDED = 8;

        private readonly object sync = new object();
        private IWMPPlaylist playlist = new Playlist();
        private string url = string.Empty;
        private int volume = 50;
        private int run;
        private bool playing;

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public IWMPControls controls { get { return this; } }

        public IWMPSettings settings { get { return this; } }

        public IWMPPlaylist currentPlaylist
        {
            get { return playlist; }
            set { playlist = value ?? new Playlist(); url = string.Empty; }
        }

        /// <summary>
        /// Setting a URL makes it the only item to play.
        /// </summary>
        public string URL
        {
            get { return url; }
            set
            {
                url = value ?? string.Empty;
                playlist = new Playlist();
                playlist.appendItem(new Media(url));
            }
        }

        public string status
        {
            get { lock (sync) { return playing ? "Playing" : "Stopped"; } }
        }

        int IWMPSettings.volume
        {
            get { return volume; }
            set { volume = Math.Max(0, Math.Min(100, value)); }
        }

        public IWMPPlaylist newPlaylist(string bstrName, string bstrURL)
        {
            return new Playlist();
        }

        public IWMPMedia newMedia(string bstrURL)
        {
            return new Media(bstrURL);
        }

        void IWMPControls.play()
        {
            List<string> files = new List<string>(((Playlist)playlist).Sources);
            int myRun;
            lock (sync)
            {
                myRun = ++run;
                playing = true;
            }
            Raise(STATE_PLAYING);
            Thread thread = new Thread(() =>
            {
                foreach (string file in files)
                {
                    if (!IsRun(myRun))
                    {
                        return;
                    }
                    if (volume > 0)
                    {
                        try
                        {
                            using (SoundPlayer player = new SoundPlayer(file))
                            {
                                player.PlaySync();
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                lock (sync)
                {
                    if (run != myRun)
                    {
                        return;
                    }
                    playing = false;
                }
                Raise(STATE_MEDIA_ENDED);
            });
            thread.IsBackground = true;
            thread.Start();
        }

        void IWMPControls.stop()
        {
            bool wasPlaying;
            lock (sync)
            {
                run++;
                wasPlaying = playing;
                playing = false;
            }
            if (wasPlaying)
            {
                Raise(STATE_STOPPED);
            }
        }

        private bool IsRun(int myRun)
        {
            lock (sync)
            {
                return run == myRun;
            }
        }

        private void Raise(int state)
        {
            _WMPOCXEvents_PlayStateChangeEventHandler handler = PlayStateChange;
            if (handler != null)
            {
                handler(state);
            }
        }

        private class Media : IWMPMedia
        {
            public Media(string source)
            {
                sourceURL = source;
            }

            public string sourceURL { get; private set; }
        }

        private class Playlist : IWMPPlaylist
        {
            private readonly List<IWMPMedia> items = new List<IWMPMedia>();

            public int count { get { return items.Count; } }

            public IEnumerable<string> Sources
            {
                get { foreach (IWMPMedia item in items) yield return item.sourceURL; }
            }

            public void clear()
            {
                items.Clear();
            }

            public void appendItem(IWMPMedia pIWMPMedia)
            {
                items.Add(pIWMPMedia);
            }
        }
    }
}

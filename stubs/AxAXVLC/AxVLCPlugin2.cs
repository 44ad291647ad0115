// Stand-in for the VLC ActiveX player (AxAXVLC.AxVLCPlugin2): Mono has no COM and AxHost throws, so
// this is a plain control with the members the program calls. It plays nothing; it keeps its
// playlist, current item and volume so that they can be read. An item started by playItem or next
// "plays" for a fixed 5 seconds, then MediaPlayerEndReached is raised on the UI thread; stop() and
// disposing cancel that.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxAXVLC
{
    public class AxVLCPlugin2 : Control, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }
        public bool AutoPlay { get; set; }
        public Playlist playlist { get; }
        public Audio audio { get; } = new Audio();
        public Video video { get; } = new Video();

        public event EventHandler MediaPlayerEndReached;

        public AxVLCPlugin2()
        {
            playlist = new Playlist(this);
        }

        protected override void Dispose(bool disposing)
        {
            playlist.stop();
            base.Dispose(disposing);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public class Playlist
        {
            public List<string> items { get; } = new List<string>();
            public int currentItem { get; private set; } = -1;
            public bool isPlaying { get; private set; }
            private readonly Timer clip = new Timer { Interval = 5000 };

            internal Playlist(AxVLCPlugin2 player)
            {
                clip.Tick += (sender, e) =>
                {
                    stop();
                    player.MediaPlayerEndReached?.Invoke(player, EventArgs.Empty);
                };
            }

            public int add(string uri, string name, string options)
            {
                items.Add(uri);
                return items.Count - 1;
            }

            public void playItem(int index)
            {
                currentItem = index;
                isPlaying = true;
                clip.Stop();
                clip.Start();
            }

            public void stop()
            {
                isPlaying = false;
                clip.Stop();
            }

            public void next()
            {
                if (currentItem < items.Count - 1) playItem(currentItem + 1);
            }
        }

        public class Audio
        {
            public int volume { get; set; }
        }

        public class Video
        {
            public string aspectRatio { get; set; }
        }
    }
}

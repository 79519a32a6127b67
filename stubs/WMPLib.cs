// Stand-in for Windows Media Player's COM type library (WMPLib), which exists only on Windows and is served
// by no package registry. It holds only the members that Form1 calls, keeps what it is told (URL, playing or
// stopped, loop) and writes one line to the console on play and on stop. It makes no sound.
using System;

namespace WMPLib
{
    public interface WindowsMediaPlayer
    {
        string URL { get; set; }
        IWMPControls controls { get; }
        IWMPSettings settings { get; }
    }

    public interface IWMPControls
    {
        void play();
        void stop();
    }

    public interface IWMPSettings
    {
        void setMode(string bstrMode, bool varfMode);
    }

    public class WindowsMediaPlayerClass : WindowsMediaPlayer, IWMPControls, IWMPSettings
    {
        private string state = "stopped";
        private bool loop;

        public string URL { get; set; }

        public IWMPControls controls
        {
            get { return this; }
        }

        public IWMPSettings settings
        {
            get { return this; }
        }

        public void play()
        {
            state = loop ? "playing in a loop" : "playing";
            Console.WriteLine("WMPLib stand-in: " + state + " " + URL);
        }

        public void stop()
        {
            state = "stopped";
            Console.WriteLine("WMPLib stand-in: " + state + " " + URL);
        }

        public void setMode(string bstrMode, bool varfMode)
        {
            if (bstrMode == "loop")
            {
                loop = varfMode;
            }
        }
    }
}

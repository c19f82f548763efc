// Stands in for the Windows Media Player ActiveX control (AxWMPLib). Written for uTube Grab Manager
// only, it implements just the members the program uses. It plays nothing: it only shows which
// file it was asked to play.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private readonly Label _status = new Label();

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new PlayerControls(this);
            BackColor = Color.Black;
            _status.Dock = DockStyle.Fill;
            _status.ForeColor = Color.White;
            _status.TextAlign = ContentAlignment.MiddleCenter;
            _status.Text = "No file loaded";
            Controls.Add(_status);
        }

        // Kept as given; the stand-in has no ActiveX state to restore.
        public AxHost.State OcxState { get; set; }

        public string URL { get; set; }

        public PlayerControls Ctlcontrols { get; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        internal void Play()
        {
            _status.Text = string.IsNullOrEmpty(URL) ? "No file loaded" : "Playing: " + URL;
        }
    }

    public class PlayerControls
    {
        private readonly AxWindowsMediaPlayer _owner;

        internal PlayerControls(AxWindowsMediaPlayer owner)
        {
            _owner = owner;
        }

        public void play()
        {
            _owner.Play();
        }
    }
}

/*
 * Button that blinks between two colour pairs on a System.Threading.Timer and can play a sound on
 * each on phase. FlushStart replaces the timer with one that fires every Interval milliseconds.
 * Each tick runs OnTimer on a pool thread, which re-posts itself to the UI thread with BeginInvoke
 * and toggles the colours there when Blink is true. FlushStop disposes the timer and restores the
 * text colour, and Dispose also releases it.
 */
namespace AnalysisMD.ctl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using System.Media;

    public class FlushButton : Button
    {
        [Category("Flush"), Description("点滅するかどうか"), DefaultValue(false)]
        private bool m_Blink;
        [Category("Flush"), Description("点滅時の色"), DefaultValue(typeof(Color), "GreenYellow")]
        private Color m_FlushColor = Color.GreenYellow;
        [Category("Flush"), Description("時間間隔(mSec)"), DefaultValue(100)]
        private int m_interval;
        [Category("Flush"), Description("点滅Offの色"), DefaultValue(typeof(Color), "Black")]
        private Color m_offColor = Color.Black;
        private bool m_Sound;
        [Category("Flush"), Description("点滅時の色"), DefaultValue(typeof(Color), "Black")]
        private Color m_TextColor = Color.Black;
        [Category("Flush"), Description("点滅Offの色"), DefaultValue(typeof(Color), "Black")]
        private Color m_TextOffColor = Color.Black;
        /// <summary>
        /// Shared by the constructor, FlushStart, FlushStop and Dispose. FlushStart disposes the
        /// previous timer before creating a new one.
        /// </summary>
        private System.Threading.Timer m_tmrWatch;

        /// <summary>
        /// Tracks the current phase: true after the flash colours were applied, so the next tick
        /// switches to the off colours.
        /// </summary>
        private bool m_FlushMode;
        private IContainer components;

        public FlushButton()
        {
            this.InitializeComponent();
            TimerCallback timerDelegate = new TimerCallback(this.OnTimer);
            // Due time 0 and period 0 make this first timer fire once straight away and never
            // repeat.
            this.m_tmrWatch = new System.Threading.Timer(timerDelegate, null, 0, 0);
        }

        public void FlushStart()
        {
            // Interval is read only here, so changing it while blinking takes effect at the next
            // FlushStart. An Interval of 0 gives a single tick, because a period of 0 turns off
            // repeating.
            this.m_tmrWatch.Dispose();
            TimerCallback timerDelegate = new TimerCallback(this.OnTimer);
            this.m_tmrWatch = new System.Threading.Timer(timerDelegate, null, 0, this.m_interval);
        }

        public void FlushStop()
        {
            this.m_tmrWatch.Dispose();
            this.ForeColor = this.TextColor;
        }

        private void OnTimer(object StateObj)
        {
            // Ticks that arrive before the handle exists or after disposal are ignored, since
            // BeginInvoke needs a live handle.
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                try
                {
                    // Timer ticks come on a thread-pool thread, so the work is posted to the UI
                    // thread. An InvalidOperationException, raised if the handle is destroyed
                    // between the check and the call, is ignored.
                    this.BeginInvoke(new TimerCallback(this.OnTimer), StateObj);
                }
                catch (InvalidOperationException)
                {
                }
                return;
            }
            // With Blink false a tick changes no colours, so a running timer has a visible effect
            // only while Blink is true.
            if (this.Blink)
            {
                if (this.m_FlushMode)
                {
                    this.BackColor = this.OffColor;
                    this.ForeColor = this.TextOffColor;
                    this.m_FlushMode = false;
                }
                else
                {
                    this.BackColor = this.FlushColor;
                    this.ForeColor = this.TextColor;
                    // Sound plays only on the switch to the flash colours, once per full blink
                    // cycle.
                    if (this.m_Sound)
                    {
                        if (this.SoundSelect == 0)
                        {
                            // Console.Beep blocks for its whole duration (2500 Hz for 400 ms
                            // here), so it runs on a pool thread to keep the UI responsive.
                            ThreadPool.QueueUserWorkItem(delegate { Console.Beep(0x9c4, 400); });
                        }
                        else if (this.SoundSelect == 1)
                        {
                            SystemSounds.Exclamation.Play();
                        }
                        else if (this.SoundSelect == 2)
                        {
                            SystemSounds.Hand.Play();
                        }
                        else
                        {
                            ThreadPool.QueueUserWorkItem(delegate { Console.Beep(0x9c4, 400); });
                        }
                    }
                    this.m_FlushMode = true;
                }
            }
            // Pumps pending UI messages and then pauses 10 ms on the UI thread before the tick
            // ends.
            System.Windows.Forms.Application.DoEvents();
            Thread.Sleep(10);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The timer is disposed with the control; ticks already posted return early through
            // the IsDisposed check.
            if (disposing && (this.m_tmrWatch != null))
            {
                this.m_tmrWatch.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        public bool Blink
        {
            get
            {
                return this.m_Blink;
            }
            set
            {
                this.m_Blink = value;
                // Changing Blink only repaints the button; it neither starts nor stops the timer.
                if (base.IsHandleCreated && base.Visible)
                {
                    base.Invalidate();
                }
            }
        }

        public Color FlushColor
        {
            get
            {
                return this.m_FlushColor;
            }
            set
            {
                this.m_FlushColor = value;
            }
        }

        public int Interval
        {
            get
            {
                return this.m_interval;
            }
            set
            {
                this.m_interval = value;
            }
        }

        public Color OffColor
        {
            get
            {
                return this.m_offColor;
            }
            set
            {
                this.m_offColor = value;
            }
        }

        [Category("Sound"), Description("点滅時の音のON/OFF"), DefaultValue(false)]
        public bool Sound
        {
            get
            {
                return this.m_Sound;
            }
            set
            {
                this.m_Sound = value;
            }
        }

        /// <summary>
        /// Value 2 plays the hand system sound, and any value other than 1 or 2 plays the same beep
        /// as 0.
        /// </summary>
        [Category("Sound"), Description("サウンド選択 0:Beep音/1:Windows警告音"), DefaultValue(0)]
        public int SoundSelect
        {
            get;
            set;
        }

        public Color TextColor
        {
            get
            {
                return this.m_TextColor;
            }
            set
            {
                this.m_TextColor = value;
            }
        }

        public Color TextOffColor
        {
            get
            {
                return this.m_TextOffColor;
            }
            set
            {
                this.m_TextOffColor = value;
            }
        }
    }
}

/*
 * A label that starts hidden, shows when Show is called, and after the given seconds stops its
 * timer so it fires only once, hides itself and calls OnDisappear if one is set.
 */
#region using...

using System;
using System.Windows.Forms;

#endregion

namespace EVMEVO.UsrCtrl
{
    public class AutoDisappearLabel : Label
    {
        public delegate void Disappear();

        Timer m_tmr = new Timer();
        public Disappear OnDisappear;

        public AutoDisappearLabel()            
        {
            this.Visible = false;
            m_tmr.Enabled = false;
            m_tmr.Tick += new EventHandler(M_tmr_Tick);
        }

        void M_tmr_Tick(object sender, EventArgs e)            
        {
            m_tmr.Stop();
            this.Visible = false;
            Disappear handler = OnDisappear;
            if (handler != null)
            {
                handler();
            }
        }

        public void Show(int Second = 4)            
        {
            // Seconds become milliseconds: the default 4 gives an interval of 4000.
            m_tmr.Interval = Second * 1000;
            m_tmr.Start();
            this.Visible = true;
        }
    }
}

/*
 * Scales a base form and its layout to a display font size read from the shared application
 * settings, and keeps following later changes to those settings. OnLoad copies the font size and
 * five memo names from AppData.State.CurrentSettings, scales Bounds by a factor picked from the
 * size, calls RearrangeControls and starts a 500 ms polling timer. Each poll rescales the form
 * when the size setting has changed, and calls DoMemoTitleChanged when any memo name has changed.
 * User resizes are debounced through a 200 ms timer before the layout hook runs again. Subclasses
 * supply the layout and title behaviour by overriding the virtual hooks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace HelloAloha3
{
    public class HelloAloha2BaseForm : Form
    {
        /// <summary>
        /// One-shot debounce timer: OnResize arms it and its own Tick disables it, so it fires
        /// once, 200 ms after the last resize.
        /// </summary>
        private Timer m_delayedResizeTimer;
        /// <summary>
        /// Polls the shared settings every 500 ms from load until close.
        /// </summary>
        private Timer m_settingCheckTimer;

        /// <summary>
        /// Font size the form is currently laid out for; each poll compares it with the setting to
        /// detect a change and to pick the rescale factor.
        /// </summary>
        private int m_currentFontSize;
        protected int CurrentDispFontSize { get { return m_currentFontSize; } set { m_currentFontSize = value; } }
        

        /// <summary>
        /// Memo names last seen in the settings; the setting-check tick compares all five to decide
        /// whether to call DoMemoTitleChanged.
        /// </summary>
        private string m_currentMemo1Name;
        protected string CurrentMemo1Name { get { return m_currentMemo1Name; } set { m_currentMemo1Name = value; } }

        private string m_currentMemo2Name;
        protected string CurrentMemo2Name { get { return m_currentMemo2Name; } set { m_currentMemo2Name = value; } }

        private string m_currentMemo3Name;
        protected string CurrentMemo3Name { get { return m_currentMemo3Name; } set { m_currentMemo3Name = value; } }

        private string m_currentMemo4Name;
        protected string CurrentMemo4Name { get { return m_currentMemo4Name; } set { m_currentMemo4Name = value; } }


        private string m_currentMemo5Name;
        protected string CurrentMemo5Name { get { return m_currentMemo5Name; } set { m_currentMemo5Name = value; } }


        /// <summary>
        /// The settings are copied before base.OnLoad, which raises the Load event, so Load
        /// handlers already see the current size and names.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Rectangle newRect = Bounds;

            CurrentDispFontSize = AppData.State.CurrentSettings.FontSize;
            CurrentMemo1Name = AppData.State.CurrentSettings.Memo1Name;
            CurrentMemo2Name = AppData.State.CurrentSettings.Memo2Name;
            CurrentMemo3Name = AppData.State.CurrentSettings.Memo3Name;
            CurrentMemo4Name = AppData.State.CurrentSettings.Memo4Name;
            CurrentMemo5Name = AppData.State.CurrentSettings.Memo5Name;


            base.OnLoad(e);


            // The timer is created before Bounds is set below, but m_initDone is still false at
            // that point, so the resize caused by scaling does not arm it.
            m_delayedResizeTimer = new Timer();
            m_delayedResizeTimer.Interval = 200;
            m_delayedResizeTimer.Tick += new EventHandler(m_delayedResizeTimer_Tick);


            // Font size 0, and any value other than 1 to 3, keeps factor 1.0. The factors are the
            // point sizes 12, 16 and 20 over the design's 9, as in RearrangeControls and in the
            // settings check below; for example, a 400x300 form at size 2 becomes 711x533.
            double sizeFactor = 1.0;
            if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeSmall)
                sizeFactor = 4 / 3d;
            else if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeMiddle)
                sizeFactor = 16 / 9d;
            else if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeLarge)
                sizeFactor = 20 / 9d;

            // Left and Top are kept, so the form grows to the right and downward.
            newRect = new Rectangle(newRect.Left, newRect.Top, (int)(newRect.Width * sizeFactor), (int)(newRect.Height * sizeFactor));
            Bounds = newRect;


            // Lays out the controls for the new size directly, because the delayed path is not
            // active yet.
            RearrangeControls();

            m_settingCheckTimer = new Timer();
            m_settingCheckTimer.Interval = 500;
            m_settingCheckTimer.Tick += new EventHandler(m_settingCheckTimer_Tick);
            m_settingCheckTimer.Enabled = true;

            // From here on OnResize arms the debounce timer; before this, resizes during
            // construction and loading are ignored, which also keeps OnResize from touching the
            // timer before it exists.
            m_initDone = true;
        }

        /// <summary>
        /// Each branch takes the target size from the setting and picks the ratio of target to
        /// current size, so the form is scaled from its present size and not recomputed from the
        /// design size; for example, going from Middle to Large uses 1.25 and turns a 640x480 form
        /// into 800x600.
        /// </summary>
        void m_settingCheckTimer_Tick(object sender, EventArgs e)
        {
            if (CurrentDispFontSize != AppData.State.CurrentSettings.FontSize)
            {
                double sizeFactor;
                if (AppData.State.CurrentSettings.FontSize == AppData.Const.DisplayFontSize.FontSizeSmall)
                {
                    // Each branch starts at 1.0, which stays in effect when the current size
                    // matches none of the listed values.
                    sizeFactor = 1d;
                    if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeTiny) sizeFactor = 1.3333333333333333;
                    else if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeMiddle) sizeFactor = 0.75;
                    else if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeLarge) sizeFactor = 0.6;
                }
                else if (AppData.State.CurrentSettings.FontSize == AppData.Const.DisplayFontSize.FontSizeMiddle)
                {
                    sizeFactor = 1d;
                    if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeTiny) sizeFactor = 1.7777777777777777;
                    else if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeSmall) sizeFactor = 1.3333333333333333;
                    else if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeLarge) sizeFactor = 0.8;
                }
                else if (AppData.State.CurrentSettings.FontSize == AppData.Const.DisplayFontSize.FontSizeLarge)
                {
                    sizeFactor = 1d;
                    if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeTiny) sizeFactor = 2.2222222222222223;
                    else if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeSmall) sizeFactor = 1.6666666666666667;
                    else if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeMiddle) sizeFactor = 1.25;
                }
                else
                {
                    // Any setting other than Small, Middle or Large lands here and shrinks the
                    // form relative to its current size, for example by 0.45 when coming from
                    // Large.
                    sizeFactor = 1d;
                    if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeSmall) sizeFactor = 0.75;
                    else if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeMiddle) sizeFactor = 0.5625;
                    else if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeLarge) sizeFactor = 0.45;
                }

                // Updated before Bounds changes, so the stored size already matches the target
                // when the resulting OnResize arms the debounce timer.
                CurrentDispFontSize = AppData.State.CurrentSettings.FontSize;

                // Setting Bounds raises OnResize, so after load this also schedules
                // OnDelayedResize about 200 ms later, which calls RearrangeControls a second time.
                Bounds = new Rectangle(Left, Top, (int)(Width * sizeFactor), (int)(Height * sizeFactor));

                RearrangeControls();
            }

            // String != compares values, so a null name counts as different from an empty one;
            // when any of the five differs, all five are copied before the hook runs, so the hook
            // sees a consistent set.
            if (CurrentMemo1Name != AppData.State.CurrentSettings.Memo1Name
                || CurrentMemo2Name != AppData.State.CurrentSettings.Memo2Name
                || CurrentMemo3Name != AppData.State.CurrentSettings.Memo3Name
                || CurrentMemo4Name != AppData.State.CurrentSettings.Memo4Name
                || CurrentMemo5Name != AppData.State.CurrentSettings.Memo5Name
                )
            {

                CurrentMemo1Name = AppData.State.CurrentSettings.Memo1Name;
                CurrentMemo2Name = AppData.State.CurrentSettings.Memo2Name;
                CurrentMemo3Name = AppData.State.CurrentSettings.Memo3Name;
                CurrentMemo4Name = AppData.State.CurrentSettings.Memo4Name;
                CurrentMemo5Name = AppData.State.CurrentSettings.Memo5Name;                

                DoMemoTitleChanged();
            }

        }

        /// <summary>
        /// Hook called after the memo names change; the base does nothing.
        /// </summary>
        protected virtual void DoMemoTitleChanged()
        {
            
        }



        /// <summary>
        /// Stops both timers so that no polling or delayed layout runs on the closed form.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            m_delayedResizeTimer.Enabled = false;
            m_settingCheckTimer.Enabled = false;
            base.OnClosed(e);
        }

        void m_delayedResizeTimer_Tick(object sender, EventArgs e)
        {
            // Disabled first so that each arming produces only one tick.
            m_delayedResizeTimer.Enabled = false;
            // The flag is cleared before the call, so a resize raised from inside OnDelayedResize
            // sets it again and schedules a fresh pass.
            if (m_delayedResizePending)
            {
                m_delayedResizePending = false;
                OnDelayedResize();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            if (m_initDone)
            {
                m_delayedResizePending = true;
                // Disabling and then enabling restarts the 200 ms count, so continuous dragging
                // keeps postponing the layout until resizing pauses.
                m_delayedResizeTimer.Enabled = false;
                m_delayedResizeTimer.Enabled = true;
            }

        }



        protected virtual void OnDelayedResize()
        {
            // Caps the form at the primary screen's working area before the layout runs, so a
            // scaled-up form cannot stay larger than that area.
            this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);

            RearrangeControls();
        }

        /// <summary>
        /// Layout hook called after load, after a font-size change and after a debounced resize;
        /// the base does nothing.
        /// </summary>
        protected virtual void RearrangeControls()
        {

        }



        /// <summary>
        /// Set to true at the end of OnLoad and never reset here; subclasses can read it to skip
        /// work during initialization.
        /// </summary>
        protected bool m_initDone = false;

        private bool m_delayedResizePending = false;


    }
}

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Runtime.CompilerServices;


namespace SolviZa
{
    /// <summary>
    /// SplashScreen part.
    /// </summary>
    public partial class SplashScreenZallanex : Form
    {
        private static double _fade;
        private static int _fadetimerinterval;

        private static string _softwareName;
        private static string _softwareVersion;
        private static string _slogan;

        private static bool _progressBarOn;

        private static int _splashTimeout;
        private static string statusText = null;

        System.Windows.Forms.Timer timer = null;
        System.Windows.Forms.Timer fadetimer;

        private int fadeTimerInterval;
        private int minTick;
        private int maxTick;
        private int tickCount;
        private double absOpacityIncrement = 0.05;
        private double opacityIncrement;
        private static Thread _splashthread = null;
        private static int _timeout;
        private static SplashScreenZallanex _splashScreen = null;
        private static Boolean _showDialogBox = false;
        private static bool requestClosing = false;
        private static bool allowClosing = false;


        /// <summary>
        /// Main constructor for SplashScreenZallanex class.
        /// </summary>
        internal SplashScreenZallanex()
        {
            InitializeComponent();

            // Static settings are read once, here. Setters such as SetTitleForeColor only affect a
            // splash created after they are called.
            labelName.Text = _softwareName;
            this.Text = _softwareName;
            labelVersion.Text = _softwareVersion;
            labelSlogan.Text = _slogan;

            if (_icone != null)
            {
                pictureBoxDesktopIcon.Image = _icone;
            }

            if (_brandLabel != null)
            {
                pictureBoxSplashBrand.Image = _brandLabel;
            }

            if (!_progressBarOn)
            {
                smoothProgressBar1.Visible = false;
            }

            this.BackColor = _backgroundColor;
            labelName.ForeColor = TitleForeColor;
            labelVersion.ForeColor = TextForeColor;
            labelSlogan.ForeColor = TextForeColor;

            labelStatusText.ForeColor = TextForeColor;

            timer = new System.Windows.Forms.Timer();

            //settings default value for fade
            opacityIncrement = absOpacityIncrement;

            fadetimer = new System.Windows.Forms.Timer();
            tickCount = 0;
            fadeTimerInterval = 30;
            // With steps of 0.05 every 30 ms, a full fade in or out takes 20 ticks, about 600 ms.
            fadetimer.Interval = fadeTimerInterval;

            // Close requests are held back until this many ticks have passed: 2000 / 30 = 66
            // ticks, about two seconds on screen.
            minTick = 2000 / fadeTimerInterval;

            // Tick at which the splash closes by itself. The timeout is never below 3000 ms, so
            // this is at least 3000 / 30 = 100 ticks.
            maxTick = _splashTimeout / fadeTimerInterval;

            fadetimer.Tick += new EventHandler(fadeTimerHandler);
            fadetimer.Start();

            // Starts invisible. The fade timer raises opacity from here.
            Opacity = 0;
            TopLevel = true;

            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Sets the splash brand image.
        /// </summary>
        /// <param name="image">The image to set.</param>
        public static void SetImage(Image image)
        {
            // Only a splash that currently exists is changed. The image is not kept for later
            // ones. From another thread the change is queued to the splash's own thread.
            SplashScreenZallanex splashScreen = _splashScreen;
            if (splashScreen != null)
            {
                if (splashScreen.InvokeRequired)
                {
                    splashScreen.BeginInvoke(new Action<Image>(SetImage), image);
                }
                else
                {
                    splashScreen.pictureBoxSplashBrand.Image = image;
                }
            }
        }

        /// <summary>
        /// Sets the color of the title labels.
        /// </summary>
        /// <param name="color">New color to set.</param>
        public static void SetTitleForeColor(Color color)
        {
            SplashScreenZallanex.TitleForeColor = color;
        }

        /// <summary>
        /// Sets the color of the classic labels.
        /// </summary>
        /// <param name="color">New color to set.</param>
        public static void SetTextForeColor(Color color)
        {
            SplashScreenZallanex.TextForeColor = color;
        }

        /// <summary>
        /// This is a Delegate to use the OnSplashClose event.
        /// </summary>
        public delegate void RegisteredHandler();

        private static RegisteredHandler splashCloseHandlers;

        /// <summary>
        /// This is a Delegate to use the SetProgressStatus
        /// </summary>
        public delegate bool SetProgressStatusDelegate(int value);

        /// <summary>
        /// This is a Delegate to use the SetStatusInfo
        /// </summary>
        public delegate void SetStatusInfoDelegate(string newStatusInfo);

        /// <summary>
        /// Event to catch OnSplashClose
        /// </summary>
        public static event RegisteredHandler OnSplashClose
        {
            // Synchronized static accessors lock on the type, the same lock that CloseForm takes.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                splashCloseHandlers += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                splashCloseHandlers -= value;
            }
        }

        /// <summary>
        /// Set the ProgressStatus
        /// </summary>
        /// <param name="value">Set value for progressbar</param>
        /// <returns>True if all is OK else False</returns>
        public bool SetProgressStatus(int value)
{ 
            // Off the UI thread the value is queued and this call returns false, even though the
            // update follows later.
            if (this.InvokeRequired)
            {
                // If on not main thread, do the 
                // thread switch
                SetProgressStatusDelegate d = new SetProgressStatusDelegate(SetProgressStatus);
                this.BeginInvoke(d, new object[] { value });
            }
            else
            {
                if (_splashScreen != null)
                {
                    // The bar colour contrasts with the background: black on white, white
                    // otherwise.
                    if (_backgroundColor == Color.White)
                    {
                        _splashScreen.smoothProgressBar1.ProgressBarColor = Color.Black;
                    }
                    else
                    {
                        _splashScreen.smoothProgressBar1.ProgressBarColor = Color.White;
                    }

                    _splashScreen.smoothProgressBar1.Value = value;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Call splashscreen
        /// </summary>
        /// <param name="timeout">The shutdown time takes precedence over other parameters</param>
        /// <param name="SoftwareName">Name of the software, corresponds also to the title of form shown</param>
        /// <param name="VersionValue">Version value, just the number</param>
        /// <param name="Slogan">Software's Slogan</param>
        /// <param name="Icone">Image in image format</param>
        /// <param name="BrandLabel">Brand or label in image format</param>
        /// <param name="BackgroundColor">Background color of splashscreen</param>
        /// <param name="ProgressBarOn">True, progressbar is shown, else its not</param>
        /// <returns></returns>
        public static bool Show(int timeout, string SoftwareName, string VersionValue, string Slogan, Image Icone, Image BrandLabel, Color BackgroundColor, bool ProgressBarOn)
        {
            double fade = 0.05;
            int fadetimerinterval = 35;
            // Clears the stored text. The label is only updated when a form already exists.
            SplashScreenZallanex.StatusText = "";

            // A null argument, or Color.Empty for the background, keeps the value from the
            // previous call, since these fields are static.
            if (SoftwareName != null)
            {
                _softwareName = SoftwareName;
            }

            if (VersionValue != null)
            {
                _softwareVersion = "Version " + VersionValue;
            }

            if (Slogan != null)
            {
                _slogan = Slogan;
            }

            if (Icone != null)
            {
                _icone = Icone;
            }

            if (BrandLabel != null)
            {
                _brandLabel = BrandLabel;
            }

            if (BackgroundColor != Color.Empty)
            {
                _backgroundColor = BackgroundColor;
            }

            // Timeouts of 3000 ms or less become 3000, the shortest display time.
            if (timeout > 3000)
            {
                _splashTimeout = timeout;
            }
            else
            {
                _splashTimeout = 3000;
            }

            _progressBarOn = ProgressBarOn;

            Showasyncsplash(_splashTimeout, fade, fadetimerinterval);
            return true;
        }

        /// <summary>
        /// Close SplashScreen in a synchrone mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void CloseForm()
        {
            // With no splash thread, nothing is shown or it has already closed. The request is
            // dropped, not kept for a later Show.
            if (_splashthread == null)
                return;

            // Only the first request counts. Before allowClosing is set, the timer tick starts the
            // fade-out instead.
            if (!requestClosing)
            {
                requestClosing = true;

                if (allowClosing && _splashScreen != null && !_splashScreen.IsDisposed)
                    _splashScreen.StartFadeOut();
            }
        }

        /// <summary>
        /// Show Async splah screen
        /// </summary>
        /// <param name="timeout">SplashScreen timeout in milliseconds.</param>
        /// <param name="fade">Amount to decrement by at the fade time.</param>
        /// <param name="fadertimerinterval">Timer to use in miliseconds.</param>
        public static void Showasyncsplash(int timeout, double fade, int fadertimerinterval)
        {
            _timeout = timeout;
            _fade = fade;
            _fadetimerinterval = fadertimerinterval;

            // A new thread starts only when no splash thread is registered. The thread reference
            // is set here at once; the form reference is set later, on that thread, in ShowSplash.
            if (_splashthread == null)
            {
                allowClosing = false;
                requestClosing = false;

                // WinForms needs an STA thread to run its own message loop. As a background thread
                // it does not keep the process alive.
                _splashthread = new Thread(new ThreadStart(ShowSplash));
                _splashthread.IsBackground = true;
                _splashthread.SetApartmentState(ApartmentState.STA);
                _splashthread.Start();
            }
        }

        /// <summary>
        /// run a simple Call to fade faster the splashscreen if not closed
        /// </summary>
        public static void closeAsyncSplash()
        {
            if (_splashScreen != null && !_splashScreen.IsDisposed)
            {
                if (_fade > 0)
                    _fade = -_fade;
            }
            else
            {
                // With no splash running, clearing these lets the next Showasyncsplash start a
                // new thread. A running splash clears them itself when its form has closed.
                _splashthread = null;
                _splashScreen = null;
            }
        }

        /// <summary>
        /// Init console for SplashScreen
        /// </summary>
        public static void ShowSplash()
        {
            _splashScreen = new SplashScreenZallanex();
            Application.Run(_splashScreen);
        }

        /// <summary>
        /// Get or set the SplashScreen progress bar value
        /// </summary>
        public static int ProgressStatus
        {
            get
            {
                // A local copy, because FormClosed on the splash thread may null the field between
                // the check and the use.
                SplashScreenZallanex splashScreen = _splashScreen;
                return splashScreen != null ? splashScreen.smoothProgressBar1.Value : 0;
            }

            set
            {
                if (_splashScreen != null)
                {
                    SplashScreenZallanex._splashScreen.SetProgressStatus(value);
                }
            }

        }

        /// <summary>
        /// Set SplashScreen info text
        /// </summary>
        public static string StatusText
        {
            get
            {
                return statusText;
            }
            set
            {
                statusText = value;
                if (_splashScreen != null)
                {
                    _splashScreen.SetStatusInfo(value);
                }
            }
        }

        /// <summary>
        /// Get the SplashScreeen form
        /// </summary>
        public static Form FormRef
        {
            get
            {
                return _splashScreen;
            }
        }


        /// <summary>
        /// Paint Event of form
        /// </summary>
        /// <param name="pea"></param>
        protected override void OnPaint(PaintEventArgs pea)
        {
        }

        private void SetStatusInfo(string newStatusInfo)
        {
            if (this.InvokeRequired)
            {
                // If on not main thread, do the 
                // thread switch
                SetStatusInfoDelegate d = new SetStatusInfoDelegate(SetStatusInfo);
                // BeginInvoke queues the update without waiting for the UI thread.
                this.BeginInvoke(d, new object[] { newStatusInfo });
                return;
            }
            else
            {
                labelStatusText.Text = newStatusInfo;
            }
        }

        private void closeSplash(object myObject, EventArgs myEventArgs)
        {
            timer.Stop();
            this.Close();
        }

        private void StartFadeOut()
        {
            if (opacityIncrement > 0)
            {
                opacityIncrement = -opacityIncrement;
            }
        }

        private void fadeTimerHandler(object myObject, EventArgs myEventArgs)
        {
            tickCount++;
            // A close request can only take effect inside this window. A request made earlier
            // stays pending in requestClosing and starts the fade-out here.
            if ((tickCount > minTick) && (tickCount < maxTick))
            {
                allowClosing = true;

                if (requestClosing && opacityIncrement > 0)
                    StartFadeOut();
            }

            if (!requestClosing)
            {
                // While not closing, snap to full opacity, because the step check below leaves
                // opacity just under 1.
                if (Opacity >= 0.95) 
                {
                    Opacity = 1;      //Un zeste juste avant de fermer
                }
            }

            // The timeout was reached with no request, so the fade-out starts here and
            // allowClosing is cleared.
            if (tickCount > maxTick && !requestClosing)
            {
                requestClosing = true;
                allowClosing = false;
                StartFadeOut();
            }

            // Keeps the fade-in from going past 1. Negative steps during the fade-out always pass
            // this check.
            if (Opacity + opacityIncrement < 1)
            {
                Opacity = Opacity + opacityIncrement;
            }

            // Once opacity drops below one step, the timer stops and the form closes, which ends
            // Application.Run on the splash thread. On the first tick opacity reaches exactly one
            // step, so the fade-in does not trip this.
            if (Opacity < absOpacityIncrement)
            {
                fadetimer.Stop();
                Opacity = 0;
                this.Close();
            }
        }

        private void SplashScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_showDialogBox)
            {
                e.Cancel = true;
            }
            else
            {
                // Intercept closing request when _fade > 0, unless the fade-out has already run:
                // the close at its end must go through.
                if (_fade > 0 && opacityIncrement > 0)
                {
                    _fade = -_fade;
                    e.Cancel = true;
                }
            }
        }

        private void SplashScreenZallanex_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The shared state is reset before notifying, so a handler may show a new splash.
            // Handlers run on the splash thread.
            allowClosing = false;
            _splashthread = null;
            _splashScreen = null;
            requestClosing = false;

            if (splashCloseHandlers != null)
                splashCloseHandlers();
        }
    }
}

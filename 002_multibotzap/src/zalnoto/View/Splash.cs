/*
 * Borderless startup form: after its designer layout is built, it calls UtilsCreate.CloseSoftware
 * and then loads its frames. It creates the splash and license controls and stores them in the
 * shared ConstantsFrames fields. It then lets ConstantsViews render the form and show the splash
 * control first. A failure while loading is logged, and the form stays up without its frames.
 */
using System;
using System.Windows.Forms;
using multibotzap.Classes;
using zalnoto.Constants;
using zalnoto.Control;

namespace zalnoto.View
{
    public partial class Splash : Form
    {

        /// <summary>
        /// Label handed to ConstantsCtr.ErrorMessage when frame loading fails.
        /// </summary>
        public string className = "Splash";
        public Splash()
        {

            InitializeComponent();

            // Runs before the frames are created, so anything it depends on must not need them.
            UtilsCreate.CloseSoftware();
            loadFramesSplash();
        }

        /// <summary>
        /// Frames que tera no no splash view
        /// </summary>
        public void loadFramesSplash()
        {
            try
            {


                // Both controls must be stored before RenderViewSplash, since the view code is
                // given the form and reads the controls from ConstantsFrames.
                ConstantsFrames.splashControl = new SplashControl();
                ConstantsFrames.licenseControl = new LicenseControl();

                ConstantsViews.RenderViewSplash(this);
                ConstantsViews.ShowVisibleFrameSplash(ConstantsFrames.splashControl, this);
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(className, ex);
            }
        }
    }
}

/*
 * Adds the application's frames to the main window's content panel and to the splash screen's
 * panel, and switches which one is visible. Showing a frame first hides every control in its
 * panel, so only frames added by RenderView or RenderViewSplash take part. These two must run
 * before any Show call.
 */
using System.Windows.Forms;
using zalnoto.View;

namespace zalnoto.Constants
{
  public static class ConstantsViews
  {
    public static void RenderView()
    {
      ConstantsFrames.main.contentPanel.Controls.Add(ConstantsFrames.botsFrame);
      ConstantsFrames.main.contentPanel.Controls.Add(ConstantsFrames.logsFrame);
      ConstantsFrames.main.contentPanel.Controls.Add(ConstantsFrames.browsersFrame);
      ConstantsFrames.main.contentPanel.Controls.Add(ConstantsFrames.settingsFrame);
      ConstantsFrames.main.contentPanel.Controls.Add(ConstantsFrames.senderFrame);
      // Only the control at index 0 is docked to fill the panel, which is botsFrame when the panel
      // starts empty. The others keep their own layout.
      ConstantsFrames.main.contentPanel.Controls[0].Dock = DockStyle.Fill;
    }
    public static void HideFrame()
    {
      for (int i = 0; i < ConstantsFrames.main.contentPanel.Controls.Count; i++)
      {
        ConstantsFrames.main.contentPanel.Controls[i].Hide();
      }
    }
    public static void ShowVisibleFrame(UserControl userCtrl)
    {
      HideFrame();
      userCtrl.Show();
      // The status bar text is the title looked up by the control's Name.
      ConstantsFrames.main.statusLabel.Text = ConstantsCtr.GetTitle(userCtrl.Name);
    }

    public static void RenderViewSplash(Splash splashScreen)
    {
      splashScreen.panelController.Controls.Add(ConstantsFrames.splashControl);
      splashScreen.panelController.Controls.Add(ConstantsFrames.licenseControl);
      // As in RenderView, only the first control fills the panel, which is splashControl when the
      // panel starts empty.
      splashScreen.panelController.Controls[0].Dock = DockStyle.Fill;
    }
    public static void HideFrameSplash(Splash splashScreen)
    {
      for (int i = 0; i < splashScreen.panelController.Controls.Count; i++)
      {
        splashScreen.panelController.Controls[i].Hide();
      }
    }
    public static void ShowVisibleFrameSplash(UserControl userCtrl, Splash splash)
    {
      HideFrameSplash(splash);
      userCtrl.Show();
    }
  }
}

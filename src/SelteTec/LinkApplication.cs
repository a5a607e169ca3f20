using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using Teldazo.Windows;

namespace SelteTec
{
    /// <summary>
    /// Simple application that runs in system tray.
    /// </summary>
    internal class LinkApplication : ApplicationContext
    {
        #region Members

        private SystemTray _tray;

        #endregion

        #region Constructor

        /// <summary>
        /// Any startup failure is shown with its full details and rethrown, so the application does
        /// not start half-initialized.
        /// </summary>
        internal LinkApplication()
        {
            try
            {
                Application.ApplicationExit += new EventHandler(OnApplicationExit);

                InitializeApp();
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occurred while attempting to show the application.\r\n\r\n" +
                    ex.ToString());
                throw;
            }
        }

        #endregion

        #region App/Factory initialization / dispose

        /// <summary>
        /// Disposes the tray when the application exits.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnApplicationExit(object sender, EventArgs e)
        {
            if (_tray != null)
                _tray.Dispose();
        }

        /// <summary>
        /// Called by Tray form when it closes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseApp(object sender, EventArgs e)
        {
            // Clears the shared reference so nothing uses a closed tray, then ends the message
            // loop.
            LLMain.Tray = null;
            ExitThread();
        }

        private void InitializeApp()
        {
            // Initialize runs before the tray exists, so LLMain.Tray is still unset during startup
            // dialogs.
            LLMain.Initialize();

            _tray = new SystemTray();
            _tray.Close += new EventHandler<EventArgs>(CloseApp);

            LLMain.Tray = _tray;
        }
        #endregion
    }
}

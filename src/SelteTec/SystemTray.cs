/*
 * Puts an icon in the notification area whose context menu opens the export, options, part-number
 * and BOM dialogs, checks for updates, pauses the file watcher and exits. The shared watcher's
 * file events reach SetState by BeginInvoke on a hidden control, and SetState swaps the icon and
 * tooltip for deleted, created and complete listing files. Exit stops the watcher and raises Close
 * only when a handler is attached. Dispose detaches from the watcher before releasing the icon and
 * the hidden control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LinkCommon;

namespace SelteTec
{
    class SystemTray : IDisposable
    {
        enum FileState
        {
            New,
            Complete,
            Deleted
        }

        #region Private Members
        private NotifyIcon _notify;
        /// <summary>
        /// The instance held by LLMain, not one built here, so the start, stop and pause calls
        /// below act on that shared watcher.
        /// </summary>
        private Watcher _watcher = LLMain.Watcher;
        // The watcher raises its events on a pool thread; the icon changes on the tray's thread,
        // through this window of the tray's own.
        private Control _ui = new Control();
        private bool disposed = false;
        #endregion

        /// <summary>
        /// close event, raised from the Exit button
        /// </summary>
        public EventHandler<EventArgs> Close = null;

        internal SystemTray()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Forces the handle to exist now, on the constructing thread; BeginInvoke needs a
            // handle and runs its delegate on the thread that created it.
            _ui.CreateControl();

            _notify.Icon = SelteTec.Properties.Resources.Tray;

            // StdIcon is the same resource as the startup icon, so a Deleted event returns the
            // tray to how it first looked.
            StdIcon = SelteTec.Properties.Resources.Tray;
            ActiveIcon = SelteTec.Properties.Resources.TrayHighlight;
            RefreshIcon = SelteTec.Properties.Resources.TrayRefresh;

            // The icons are set and the handler is attached before the watcher starts, so the
            // first file event is not missed.
            _watcher.OnFileAvailable += new Watcher.FileAvailable(Watcher_OnFileAvailable);
            _watcher.StartWatcher();

            // These flags are read once, here; mnuManual is the Export parent, so disabling it
            // also greys its three export items.
            mnuManual.Enabled = Options.Instance.PartsAvailable;
            mnuPartNumber.Enabled = Options.Instance.PartsAvailable;
            // The FireList item is hidden rather than disabled when the flag is off.
            mnuExportFerguson.Visible = Options.Instance.FireListAvailable;
        }

        internal void StartWatcher()
        {
            _watcher.StartWatcher();
        }

        internal void StopWatcher()
        {
            _watcher.StopWatcher();
        }


        #region Event Handlers

        private void Exit_Click(object sender, EventArgs e)
        {
            OnClose();
        }

        private void OnClose()
        {
            // With no Close handler attached, Exit leaves the watcher running and does nothing;
            // otherwise the watcher stops before listeners are told to shut down.
            if (Close != null)
            {
                StopWatcher();
                Close(this, new EventArgs());
            }
        }

        internal void Options_Click(object sender, EventArgs e)
        {
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so each dialog
            // here is disposed once ShowDialog returns.
            frmOptions f = new frmOptions();
            f.ShowDialog();
            f.Dispose();
        }

        private Icon StdIcon, ActiveIcon, RefreshIcon;

        private void Watcher_OnFileAvailable(object sender, WatcherEventArgs e)
        {
            // BeginInvoke queues the update without waiting, so the watcher's thread is not held
            // up by the UI; any other action is ignored.
            switch (e.Action)
            {
                case BOFileAction.Deleted:
                    _ui.BeginInvoke((MethodInvoker)delegate { SetState(e.Action); });
                    break;
                case BOFileAction.Created:
                    _ui.BeginInvoke((MethodInvoker)delegate { SetState(e.Action); });
                    break;
                case BOFileAction.Complete:
                    _ui.BeginInvoke((MethodInvoker)delegate { SetState(e.Action); });
                    break;
            }
        }

        private void SetState(BOFileAction action)
        {
            // For example, a Created event shows "New Listing Data" with the highlight icon,
            // Complete switches to the refresh icon, and Deleted restores the standard one.
            switch (action)
            {
                case BOFileAction.Deleted:
                    _notify.Text = "No Current Job";
                    _notify.Icon = StdIcon;
                    break;
                case BOFileAction.Created:
                    _notify.Text = "New Listing Data";
                    _notify.Icon = ActiveIcon;
                    break;
                case BOFileAction.Complete:
                    _notify.Text = "Listing Data Available";
                    _notify.Icon = RefreshIcon;
                    break;
            }
        }

        private void mnuOptions_Click(object sender, EventArgs e)
        {
            frmOptions f = new frmOptions();
            f.ShowDialog();
            f.Dispose();
        }

        private void mnuBOM_Click(object sender, EventArgs e)
        {
            frmBOM f = new frmBOM();
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// This also handles the supplier list item and a double-click on the tray icon, which do
        /// nothing while Export is disabled (no parts book). Export stays disabled while the modal
        /// dialog is open, so it cannot be opened twice.
        /// </summary>
        private void mnuManual_Click(object sender, EventArgs e)
        {
            if (!mnuManual.Enabled)
                return;
            frmExportList f = new frmExportList(Options.Instance.DefaultTarget);
            // Cleared before the dialog opens and set again only after it is disposed.
            mnuManual.Enabled = false;
            f.ShowDialog();
            f.Dispose();
            mnuManual.Enabled = true;
        }

        private void mnuExportBOM_Click(object sender, EventArgs e)
        {
            frmExportList f = new frmExportList(LinkTarget.BOM);
            f.ShowDialog();
            f.Dispose();
        }

        private void mnuExportListingTransfer_Click(object sender, EventArgs e)
        {
            frmExportList f = new frmExportList(LinkTarget.ListingTransfer);
            // The same guard as mnuManual_Click, so Export cannot start a second export while this
            // dialog is open.
            mnuManual.Enabled = false;
            f.ShowDialog();
            f.Dispose();
            mnuManual.Enabled = true;
        }

        private void mnuPartNumber_Click(object sender, EventArgs e)
        {
            frmPartsBook f = new frmPartsBook();
            f.ShowDialog();
            f.Dispose();
        }

        private void mnuUpdate_Click(object sender, EventArgs e)
        {
            LLMain.CheckUpdate(false);
        }
        #endregion
        private void mnuReq_Popup(object sender, EventArgs e)
        {
        }

        private void mnuPause_Click(object sender, EventArgs e)
        {
            MenuItem m = (MenuItem)sender;

            // The caption doubles as the state: "&Pause" means the watcher is running, so renaming
            // the item in the designer would break this toggle.
            if (m.Text == "&Pause")
            {
                m.Text = "&Resume";
                _watcher.StopWatcher();
            }
            else
            {
                m.Text = "&Pause";
                _watcher.StartWatcher();
            }
        }


        #region Dispose/Designer Created Code

        private System.ComponentModel.IContainer components;
        private ContextMenu mnuReq;
        private MenuItem mnuPause;
        private MenuItem menuItem1;
        private MenuItem mnuExit;
        private MenuItem mnuOptions;
        private MenuItem mnuExportBOM;
        private MenuItem mnuManual;
        private MenuItem mnuExportFerguson;
        private MenuItem mnuExportListingTransfer;
        private MenuItem mnuPartNumber;
        private MenuItem menuItem3;
        private MenuItem mnuUpdate;
        private MenuItem menuItem4;

        /// <summary>
        /// Menu order comes from each Index: Export (FireList, Listing Transfer and BOM beneath
        /// it), Pause, separator, Options, Check for Updates, separator, Manage Part Numbers,
        /// separator, Exit. The icon becomes visible here, during construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemTray));
            this.mnuReq = new System.Windows.Forms.ContextMenu();
            this.mnuManual = new System.Windows.Forms.MenuItem();
            this.mnuExportFerguson = new System.Windows.Forms.MenuItem();
            this.mnuExportBOM = new System.Windows.Forms.MenuItem();
            this.mnuExportListingTransfer = new System.Windows.Forms.MenuItem();
            this.mnuPause = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mnuOptions = new System.Windows.Forms.MenuItem();
            this.mnuPartNumber = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.mnuExit = new System.Windows.Forms.MenuItem();
            this._notify = new System.Windows.Forms.NotifyIcon(this.components);
            this.mnuUpdate = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            // 
            // mnuReq
            // 
            this.mnuReq.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuManual,
            this.mnuPause,
            this.menuItem1,
            this.mnuOptions,
            this.mnuUpdate,
            this.menuItem4,
            this.mnuPartNumber,
            this.menuItem3,
            this.mnuExit});
            this.mnuReq.Popup += new System.EventHandler(this.mnuReq_Popup);
            // 
            // mnuManual
            // 
            this.mnuManual.Index = 0;
            this.mnuManual.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuExportFerguson,
            this.mnuExportListingTransfer,
            this.mnuExportBOM});
            this.mnuManual.Text = "&Export";
            // 
            // mnuExportFerguson
            // 
            this.mnuExportFerguson.Index = 0;
            this.mnuExportFerguson.Text = "Ferguson FireList";
            this.mnuExportFerguson.Click += new System.EventHandler(this.mnuManual_Click);
            // 
            // mnuExportBOM
            // 
            this.mnuExportBOM.Index = 2;
            this.mnuExportBOM.Text = "BOM Export";
            this.mnuExportBOM.Click += new System.EventHandler(this.mnuExportBOM_Click);
            // 
            // mnuExportListingTransfer
            // 
            this.mnuExportListingTransfer.Index = 1;
            this.mnuExportListingTransfer.Text = "Listing Transfer File";
            this.mnuExportListingTransfer.Click += new System.EventHandler(this.mnuExportListingTransfer_Click);
            // 
            // mnuPause
            // 
            this.mnuPause.Index = 1;
            this.mnuPause.Text = "&Pause";
            this.mnuPause.Click += new System.EventHandler(this.mnuPause_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 2;
            this.menuItem1.Text = "-";
            // 
            // mnuOptions
            // 
            this.mnuOptions.Index = 3;
            this.mnuOptions.Text = "Op&tions";
            this.mnuOptions.Click += new System.EventHandler(this.mnuOptions_Click);
            // 
            // mnuPartNumber
            // 
            this.mnuPartNumber.Index = 6;
            this.mnuPartNumber.Text = "Manage Part Numbers";
            this.mnuPartNumber.Click += new System.EventHandler(this.mnuPartNumber_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 7;
            this.menuItem3.Text = "-";
            // 
            // mnuExit
            // 
            this.mnuExit.Index = 8;
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // _notify
            // 
            this._notify.ContextMenu = this.mnuReq;
            this._notify.Text = "No Listing Jobs";
            this._notify.Visible = true;
            this._notify.DoubleClick += new System.EventHandler(this.mnuManual_Click);
            // 
            // mnuUpdate
            // 
            this.mnuUpdate.Index = 4;
            this.mnuUpdate.Text = "Check for Updates...";
            this.mnuUpdate.Click += new System.EventHandler(this.mnuUpdate_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 5;
            this.menuItem4.Text = "-";
        }

        /// <summary>
        /// The designer container, the tray icon and the tray's window are disposed; Mono's container
        /// does not hold the icon, whose finalizer would otherwise hang the exit. The flag makes
        /// repeated calls do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Detached first so no event can queue work on _ui after it is disposed; a new
                    // delegate for the same target and method removes the one added in the
                    // constructor.
                    _watcher.OnFileAvailable -= new Watcher.FileAvailable(Watcher_OnFileAvailable);
                    components.Dispose();
                    _notify.Dispose();
                    _ui.Dispose();
                }
                disposed = true;
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}

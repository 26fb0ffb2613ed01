/*
 * Hosts the main window: it docks the dashboard, list and analysis views into tabs, routes their
 * detail-view events into a document manager in the right-hand split panel, and links the app to a
 * local data server process. Startup picks a free loopback port, runs an Apache Thrift server on
 * it so the data server can call back into the client handler, then registers that port with the
 * data server and starts the device state service. When the server process is missing, the user is
 * asked to Retry or Ignore. Menu handlers edit and persist settings and save or load analysis
 * templates.
 */
using CycliLab.AnalysisView;
using CycliLab.DashboardView;
using CycliLab.DataServerManagerClient;
using CycliLab.DetailView;
using CycliLab.Events;
using CycliLab.Main.FileHelper;
using CycliLab.ListView;
using CycliLab.Main.SettingsScreen;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using Entities.MeasurementData.MeasurementObjects;
using Entities.Thrift.DataServerManagerClient;
using NLog;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ThriftDataServerManager;
using ListPresenter = CycliLab.ListView.ListPresenter;
using System.Collections.Generic;
using CycliLab.Exceptions;
using CycliLab.Main.AboutScreen;
using CycliLab.Main.Settings;
using CycliLab.Properties;
using Entities.UIBuilder.PopUp;
using Microsoft.Extensions.Logging;
using Thrift;
using Thrift.Protocol;
using Thrift.Server;
using Thrift.Transport.Server;

namespace CycliLab.Main
{
    internal partial class MainForm : XtraForm
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Shared with the device state service; the Thrift processor also sends incoming server
        /// calls to this handler.
        /// </summary>
        private readonly IDataServerManagerServiceClient _dataServerManagerServiceClient;
        private readonly DataServerManagerClientHandler _dataServerManagerClientHandler;
        private readonly DashboardPresenter _dashboardPresenter;
        private readonly ListPresenter _listPresenter;
        private readonly AnalysisPresenter _analysisPresenter;
        private readonly DetailViewDocumentManager _detailViewDocumentManager;
        private readonly DeviceStateService _deviceStateService;
        /// <summary>
        /// Loopback port picked by GetLocalPort; the Thrift server listens on it and the same
        /// number is sent to the data server at registration, so both must agree.
        /// </summary>
        private int _portNumber;
        /// <summary>
        /// Set only after a successful registration; it stays null while running without the
        /// server.
        /// </summary>
        private string _indexDatabaseFilePath;

        public MainForm(IDataServerManagerServiceClient dataServerManagerServiceClient, DataServerManagerClientHandler dataServerManagerClientHandler, 
                        DashboardPresenter dashboardPresenter, ListPresenter listPresenter, AnalysisPresenter analysisPresenter)
        {
            // Designer controls must exist before the tab pages and DocumentManagerControl below
            // are used.
            InitializeComponent();
            CheckLocationAndPermissions();
            _dataServerManagerServiceClient = dataServerManagerServiceClient;
            _dataServerManagerClientHandler = dataServerManagerClientHandler;
            
            _dashboardPresenter = dashboardPresenter;
            var dashboardView = _dashboardPresenter.GetView();
            dashboardView.Dock = DockStyle.Fill;
            DashboardTabPage.Controls.Add(dashboardView);
            // Dashboard and list both send DetailViewSelected to the same live-detail handler.
            _dashboardPresenter.DetailViewSelected += OpenDetailView;

            _listPresenter = listPresenter;
            var listView = _listPresenter.GetView();
            listView.Dock = DockStyle.Fill;
            ListTabPage.Controls.Add(listView);
            _listPresenter.DetailViewSelected += OpenDetailView;

            _analysisPresenter = analysisPresenter;
            var analysisView = _analysisPresenter.GetView();
            analysisView.Dock = DockStyle.Fill;
            AnalysisTabPage.Controls.Add(analysisView);
            _analysisPresenter.OpenDetailView += OpenAnalysisDetailView;
            _analysisPresenter.RefreshDetailView += RefreshAnalysisDetailView;
            _analysisPresenter.DeleteElement += DeleteElement;

            // The manager wraps the designer control; closing or activating a document comes back
            // through these two events.
            _detailViewDocumentManager = new DetailViewDocumentManager(DocumentManagerControl);
            _detailViewDocumentManager.CloseDetailViewEvent += CloseDetailView;
            _detailViewDocumentManager.ActivateLiveDetailViewEvent += ActivateDetailView;
            
            _deviceStateService = new DeviceStateService(_dataServerManagerServiceClient,
                                                         _dataServerManagerClientHandler,
                                                         _dashboardPresenter,
                                                         _listPresenter);
            // Must run before Initialize, which reads _portNumber for both the server socket and
            // the registration.
            GetLocalPort();
            // Not awaited: the constructor carries on once Initialize reaches its first incomplete
            // await, so any Retry dialogs in the offline loop are shown before it returns.
            Initialize();
            // No detail documents are open yet, so only the tab panel is shown.
            splitContainerControl.PanelVisibility = SplitPanelVisibility.Panel1;
        }

        /// <summary>
        /// An administrator skips the folder check entirely; otherwise a folder that fails the
        /// write probe only produces a warning, and startup goes on.
        /// </summary>
        private static void CheckLocationAndPermissions()
        {
            if (IsRunAsAdministrator())
            {
                _logger.Debug("Running as administrator");
                return;
            }
            var exeFolder = Path.GetDirectoryName(Assembly.GetEntryAssembly()?.Location);
            if (IsDirectoryWritable(exeFolder))
            {
                _logger.Debug($"Can continue: running at {exeFolder}");
            }
            else
            {
                GarteniaMessageBox.WarningMessageBox("CycliLab is installed in a read-only folder. Some functions will not work. \n " +
                         "Please re-install the software directly in the hard disk root directory and make sure it is not configured as read-only. \n " +
                         "For more information please contact Gartenia.");
            }
        }

        private static bool IsRunAsAdministrator()
        {
            WindowsIdentity wi = WindowsIdentity.GetCurrent();
            WindowsPrincipal wp = new WindowsPrincipal(wi);
            return wp.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Writes a probe file with a random name, a one-byte buffer and DeleteOnClose, so nothing
        /// stays behind; a null path or any exception counts as not writable.
        /// </summary>
        private static bool IsDirectoryWritable(string dirPath)
        {
            if (dirPath == null)
            {
                return false;
            }
            try
            {
                using var fs = File.Create(Path.Combine(dirPath, Path.GetRandomFileName()),
                                           1,
                                           FileOptions.DeleteOnClose);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Binding to port 0 makes the OS assign a free loopback port, which is read back before
        /// the listener is stopped and then reused by StartThriftServer.
        /// </summary>
        private void GetLocalPort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            _portNumber = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
        }

        /// <summary>
        /// Offline trace: with the reminder turned off, CheckWarningNotConnected returns true at
        /// once and the loop ends; after Retry it returns false, so the loop tests the process
        /// again and shows the dialog until the process appears or Ignore is chosen.
        /// </summary>
        private async Task Initialize()
        {
            StartThriftServer();
            if (IsDSMRunning())
            {
                await InitializeDSMClient();
            }
            else
            {
                _logger.Warn("DSM is not running!");
                while (!IsDSMRunning())
                {
                    if (await CheckWarningNotConnected())
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only for Ignore, which ends the caller's loop and shows the reconnect bar;
        /// when reminders are off, result stays Ignore and no dialog appears.
        /// </summary>
        private async Task<bool> CheckWarningNotConnected()
        {
            DialogResult result = DialogResult.Ignore;
            if (Properties.Settings.Default.ShowOfflineReminder)
            {
                result = RetryMessageBox();
            }
            if (result == DialogResult.Retry)
            {
                if (IsDSMRunning())
                {
                    await InitializeDSMClient();
                }
            }
            else if (result == DialogResult.Ignore)
            {
                _logger.Info("User chose to continue without DSM connection. Some features will not be available.");
                WarningStatusBar.Visible = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Order matters: registration tells the server the callback port, the measurement path is
        /// read only after that, and live device updates start last.
        /// </summary>
        private async Task InitializeDSMClient()
        {
            _logger.Info($"DSM is running, registering as client at {_portNumber}");
            Cursor = Cursors.WaitCursor;
            await _dataServerManagerServiceClient.RegisterAsClient(_portNumber);
            _indexDatabaseFilePath = await _dataServerManagerServiceClient.GetMeasurementPath();
            _analysisPresenter?.UpdateIndexDatabaseFilePath(_indexDatabaseFilePath);
            // The warning bar is hidden only once the service has started.
            await _deviceStateService.Start();
            WarningStatusBar.Visible = false;
            Cursor = Cursors.Arrow;
        }

        private void StartThriftServer()
        {
            
            _logger.Info($"Start thrift server at {_portNumber}");
            // Incoming calls from the data server are handled by the shared client handler.
            DataServerClientService.AsyncProcessor processor = new DataServerClientService.AsyncProcessor(_dataServerManagerClientHandler);
            TServerSocketTransport serverSocketTransport = new TServerSocketTransport(new TcpListener(IPAddress.Loopback, _portNumber), new TConfiguration(), 0);
            // One binary protocol factory serves both input and output, and it must match what the
            // data server speaks.
            var factory = new TBinaryProtocol.Factory();

            TServer server = new TSimpleAsyncServer(processor, serverSocketTransport, factory, factory, new LoggerFactory());
            // Not awaited and given no cancellation token, so the server keeps serving for the
            // life of the process.
            server.ServeAsync(CancellationToken.None);
        }

        /// <summary>
        /// Presence is judged only by a process with a fixed name; nothing here tests the port or
        /// the connection.
        /// </summary>
        private static bool IsDSMRunning()
        {
            var processes = Process.GetProcessesByName("GarteniaDSM");
            return processes.Length != 0;
        }

        /// <summary>
        /// Menu retry from the warning bar; on success InitializeDSMClient hides the bar.
        /// </summary>
        private void ReconnectToDSM(object sender, ItemClickEventArgs e)
        {
            if (IsDSMRunning())
            {
                InitializeDSMClient();
            }
            else
            {
                GarteniaMessageBox.WarningMessageBox("Could not establish connection. Please try restarting GarteniaSoft.");
            }
        }

        private void MainTabControl_SelectedPageChanging(object sender, TabPageChangedEventArgs e)
        {
            // e.Page is the page being switched to, so the status legend is hidden on the Analysis
            // tab and shown on the other two.
            StatusLegend.Visible = e.Page != AnalysisTabPage;
        }

        /// <summary>
        /// If the serial number has no measurement, no document opens, but the split panel is still
        /// rechecked against the open-document count.
        /// </summary>
        private void OpenDetailView(object sender, LiveDetailViewEventArgs e)
        {
            _logger.Info($"Opening detail view for device with serial number: {e.SerialNumber}");
            var measurement = _deviceStateService.GetMeasurement(e.SerialNumber);
            if (measurement != null)
            {
                _detailViewDocumentManager.AddOrActivateLiveDocument(e.ChannelID, measurement);
            }
            CheckVisibilitySplitScreen();
        }

        /// <summary>
        /// Same lookup as OpenDetailView, but it leaves the split panel as it is, because the
        /// document manager raised it for a document that already exists.
        /// </summary>
        private void ActivateDetailView(object sender, LiveDetailViewEventArgs e)
        {
            _logger.Info($"Activating detail view for device with serial number: {e.SerialNumber}");
            var measurement = _deviceStateService.GetMeasurement(e.SerialNumber);
            if (measurement != null)
            {
                _detailViewDocumentManager.AddOrActivateLiveDocument(e.ChannelID, measurement);
            }
        }

        private void CloseDetailView(object sender, EventArgs e)
        {
            CheckVisibilitySplitScreen();
        }

        /// <summary>
        /// The guid names the analysis element whose detail screen is closed; the right panel
        /// collapses if that was the last document.
        /// </summary>
        private void DeleteElement(object sender, Guid guid)
        {
            _detailViewDocumentManager.CloseDetailScreen(guid);
            CheckVisibilitySplitScreen();
        }

        private void OpenAnalysisDetailView(object sender, AnalysisDetailViewEventArgs e)
        {
            // The right panel is shown before the document is added, so the new document is
            // visible at once.
            splitContainerControl.PanelVisibility = SplitPanelVisibility.Both;
            _detailViewDocumentManager.AddOrActivateAnalysisDocument(e.ParameterSet, e.Measurements);
        }

        private void RefreshAnalysisDetailView(object sender, AnalysisDetailViewEventArgs e)
        {
            _detailViewDocumentManager.RefreshAnalysisDocument(e.ParameterSet, e.Measurements);
        }

        /// <summary>
        /// The dialog starts from the presenter's current settings; its result is applied to the
        /// view first and then persisted for the dashboard.
        /// </summary>
        private void DashboardSettingsButton_ItemClick(object sender, EventArgs e)
        {
            var settingsForm = new DeviceLiveStatusSettingsForm(_dashboardPresenter.DashboardStatusSettings, "Dashboard Settings");
            var settings = settingsForm.ShowPropertiesSettingsDialog();
            _dashboardPresenter.DashboardStatusSettings = settings;
            settings.SaveToSettingsDashboard();
            settingsForm.Dispose();
        }

        private void OverviewSettingsButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            var settingsForm = new DeviceLiveStatusSettingsForm(_listPresenter.DashboardStatusSettings, "Overview Settings");
            var settings = settingsForm.ShowPropertiesSettingsDialog();
            _listPresenter.DashboardStatusSettings = settings;
            // Stored under the list's own settings slot, separate from the dashboard's, though
            // both use the same form type.
            settings.SaveToSettingsList();
            settingsForm.Dispose();
        }

        private void ExportSettingsButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            var settingsForm = new ExportSettingsForm(_detailViewDocumentManager.GetExportSettings());
            var settings = settingsForm.ShowExportSettingsDialog();
            _detailViewDocumentManager.UpdateExportSettings(settings);
            settings.SaveToSettings();
            settingsForm.Dispose();
        }

        /// <summary>
        /// The template is read as a keyed collection; an empty one loads nothing and leaves the
        /// open documents as they are.
        /// </summary>
        private void OpenTemplateButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var templateFile = FileHelpers.OpenGarteniaAnalysisTemplateFile();
                // The wait cursor is set after the file dialog closes, so it is not shown while
                // the user picks a file.
                Cursor = Cursors.WaitCursor;
                if (templateFile.Count != 0)
                {
                    List<AnalysisDetailViewEventArgs> detailViewEventArgs = _analysisPresenter.LoadAnalysisProperties(templateFile);
                    // Existing detail screens are cleared before the template's documents are
                    // added, so only the template's documents stay open.
                    _detailViewDocumentManager.CloseAllDetailScreens();
                    foreach (AnalysisDetailViewEventArgs detailViewEventArg in detailViewEventArgs)
                    {
                        splitContainerControl.PanelVisibility = SplitPanelVisibility.Both;
                        _detailViewDocumentManager.AddOrActivateAnalysisDocument(detailViewEventArg.ParameterSet, detailViewEventArg.Measurements);
                    }
                    // The layout is applied after all documents exist, so it has documents to
                    // arrange.
                    _detailViewDocumentManager.LoadLayout(templateFile["Layout"]);
                    MainTabControl.SelectedTabPage = AnalysisTabPage;
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception, "Could not open template");
                GarteniaMessageBox.ErrorMessageBox("Failed to open the template file");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// When SaveLayout throws SaveLayoutException because live tabs are open, only a debug
        /// entry is logged and no file is written; other exceptions go to the caller.
        /// </summary>
        private void SaveTemplateButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                var layout = _detailViewDocumentManager.SaveLayout();
                FileHelpers.SaveAnalysisParameterToGarteniaAnalysisTemplateFile(_analysisPresenter.GetAnalysisProperties(), layout);
            }
            catch (SaveLayoutException liveTabsException)
            {
                _logger.Debug(liveTabsException, "Live tabs need to be closed before the layout can be saved");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void BarHelpButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The manual is looked for beside the executing assembly and opened through the
            // shell's default handler; if the file is missing, the click does nothing.
            var directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\";
            var userguideName = "CycliLab User Manual.pdf";
            var argument = directory + userguideName;
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                FileName = argument,
                UseShellExecute = true
            };
            if (File.Exists(argument))
            {
                Process.Start(startInfo);
            }
         }

        private void AboutButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            new AboutForm().ShowDialog();
        }

        /// <summary>
        /// The right-hand panel is visible exactly when at least one detail document is open.
        /// </summary>
        private void CheckVisibilitySplitScreen()
        {
            if (_detailViewDocumentManager.GetNumberOfOpenDocuments() == 0)
            {
                splitContainerControl.PanelVisibility = SplitPanelVisibility.Panel1;
            }
            else
            {
                splitContainerControl.PanelVisibility = SplitPanelVisibility.Both;
            }
        }

        /// <summary>
        /// Only Ignore and Retry are offered; the caller treats the two results differently, and
        /// the checkbox state is stored by Args_Closed.
        /// </summary>
        public static DialogResult RetryMessageBox()
        {
            XtraMessageBoxArgs args = new XtraMessageBoxArgs()
            {
                Text = "Cannot show live data as GarteniaSoft is not running. To continue without live data press “Ignore“. \r\n\r\nTo continue with live data, start GarteniaSoft before pressing “Retry“.",
                Caption = "CycliLab Warning",
                Buttons = new DialogResult[] { DialogResult.Ignore, DialogResult.Retry },
                DoNotShowAgainCheckBoxVisible = true
            };
            args.Closed += Args_Closed;
            return XtraMessageBox.Show(args);
        }

        /// <summary>
        /// Only an Ignore close stores e.Visible as the reminder flag and saves the settings;
        /// closing with Retry leaves the stored flag unchanged.
        /// </summary>
        private static void Args_Closed(object sender, XtraMessageBoxClosedArgs e)
        {
            if (e.DialogResult == DialogResult.Ignore)
            {
                Properties.Settings.Default.ShowOfflineReminder = e.Visible;
                Properties.Settings.Default.Save();
            }
        }
    }
}

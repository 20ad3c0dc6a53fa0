/*
 * Bridges an upload agent process and COM clients over named pipes. The constructor starts a
 * listener on the local pipe. Each text message it delivers is split on '|' by
 * ProcessIncomingData: the first field selects the command, and the remaining fields are parsed
 * into arguments for the matching event. Commands travel the other way through SendCommand, which
 * opens a fresh client connection to the remote pipe for every message. The public control methods
 * first ask ProcessManager whether the agent process is running and only then send their fixed
 * command strings. Failures while parsing, raising events or sending are logged through SysLog and
 * turned into result codes, except in the constructor and for a null message.
 */
using System;
using ClientApi;
using ClientApi.OnlineBackup;
using LanriVo;
using SOSLibrary.SosClasses;
using SOSNamedPipes;
using SOSInterProcessComm;
using System.Runtime.InteropServices;

namespace ClientApi.OnlineBackup
{
    #region UAApi

    /// <summary>
    /// For COM registration, the Guid fixes the class identity COM clients create.
    /// ClassInterfaceType.None suppresses an automatic class interface, so clients reach members
    /// only through IUAApi. ComSourceInterfaces exposes the events below to COM sinks through
    /// IUploadAgentEvents, whose methods are matched to these events by name.
    /// </summary>
    [Guid("D96A8B48-AE69-4d9b-9F44-42031E44F579")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IUploadAgentEvents))]
    public class UAApi : IUAApi
    {
        /// <summary>
        /// Pipe the upload agent listens on; SendCommand connects to it on the local machine for
        /// every outgoing command.
        /// </summary>
        private const string _remotePipeName = "{FA19A66E-4700-4edc-BB07-114EF4DAFE90}";
        /// <summary>
        /// Pipe this class listens on through _pipeManager; messages arriving here are dispatched
        /// by ProcessIncomingData.
        /// </summary>
        private const string _localPipeName = "{A15DBFAD-635B-432b-BF34-B5F0751E7F1D}";
        /// <summary>
        /// Separates the command name from its arguments in both directions, so an argument that
        /// itself contains this character is split into extra fields and shifts every field after
        /// it.
        /// </summary>
        private const char _messageSeparator = '|';
        /// <summary>
        /// Static, so it is shared by all instances, and each constructor call replaces it with a
        /// newly initialized PipeManager.
        /// </summary>
        private static PipeManager _pipeManager;

        #region SOSUA events

        /// <summary>
        /// These signatures fix the types ProcessIncomingData must parse from text before raising
        /// each event: counts are Int64, while progress values and maximums are Int32.
        /// </summary>
        public delegate void StatusChangedEventHandler(string value);
        public delegate void UsernameChangedEventHandler(string value);
        public delegate void FilesUnchangeCountChangedEventHandler(Int64 count);
        public delegate void FilesConfirmedCountChangedEventHandler(Int64 count);
        public delegate void ProcessingFileProgressChangedEventHandler(string caption, string label, Int32 value, Int32 maxvalue);
        public delegate void ProcessingFileMessageChangedEventHandler(string caption, string label);
        public delegate void TransferingFileProgressChangedEventHandler(string caption, string label, Int32 value, Int32 maxvalue);
        public delegate void ConfirmingFileProgressChangedEventHandler(string caption, string label, Int32 value, Int32 maxvalue);
        public delegate void ConfirmingFileMessageChangedEventHandler(string caption, string label);
        public delegate void FileProgressChangedEventHandler(string caption, string label, Int32 value);
        public delegate void BackupFinishedChangedEventHandler(bool value);
        public delegate void MessageShowEventHandler(string message);
        public delegate void MessageWithCaptionShowEventHandler(string message, string caption);
        public delegate void ExitGUIEventHandler();
        public delegate void ShowGUIEventHandler();
        public delegate void MinimizeGUIEventHandler();
        /// <summary>
        /// Carries the status produced by GetSessionStatus, where any unrecognised text becomes
        /// EXIT.
        /// </summary>
        public delegate void SessionStatusChangedEventHandler(ClientApi.Online.SessionStatus sessionStatus);
        public delegate void ShowNoConnectionFormEventHandler();

        public event StatusChangedEventHandler StatusChanged;
        public event UsernameChangedEventHandler UsernameChanged;
        public event FilesUnchangeCountChangedEventHandler FilesUnchangeCountChanged;
        public event FilesConfirmedCountChangedEventHandler FilesConfirmedCountChanged;
        public event ProcessingFileProgressChangedEventHandler ProcessingFileProgressChanged;
        public event ProcessingFileMessageChangedEventHandler ProcessingFileMessageChanged;
        public event TransferingFileProgressChangedEventHandler TransferingFileProgressChanged;
        public event ConfirmingFileProgressChangedEventHandler ConfirmingFileProgressChanged;
        public event ConfirmingFileMessageChangedEventHandler ConfirmingFileMessageChanged;
        public event FileProgressChangedEventHandler FileProgressChanged; 
        public event BackupFinishedChangedEventHandler BackupFinishedChanged;
        public event MessageShowEventHandler MessageShow;
        public event MessageWithCaptionShowEventHandler MessageWithCaptionShow;
        public event ExitGUIEventHandler ExitGUI;
        public event ShowGUIEventHandler ShowGUI;
        public event MinimizeGUIEventHandler MinimizeGUI;
        public event SessionStatusChangedEventHandler SessionStatusChanged;
        public event ShowNoConnectionFormEventHandler ShowNoConnectionForm;

        /// <summary>
        /// Each On method checks for subscribers before invoking, so with no handler attached a
        /// message is received and parsed but has no effect. An exception thrown by a handler
        /// propagates to the try block in ProcessIncomingData that raised it and is logged there.
        /// </summary>
        protected void OnStatusChanged(string value)
        {
            if (StatusChanged != null)
            {
                StatusChanged(value);
            }
        }

        protected void OnUsernameChanged(string value)
        {
            if (UsernameChanged != null)
            {
                UsernameChanged(value);
            }
        }

        protected void OnFilesUnchangeCountChanged(Int64 count)
        {
            if (FilesUnchangeCountChanged != null)
            {
                FilesUnchangeCountChanged(count);
            }
        }

        protected void OnFilesConfirmedCountChanged(Int64 count)
        {
            if (FilesConfirmedCountChanged != null)
            {
                FilesConfirmedCountChanged(count);
            }
        }

        /// <summary>
        /// value and maxvalue are passed through unchanged; nothing here checks that value lies
        /// between zero and maxvalue.
        /// </summary>
        protected void OnProcessingFileProgressChanged(string caption, string label, Int32 value, Int32 maxvalue)
        {
            if (ProcessingFileProgressChanged != null)
            {
                ProcessingFileProgressChanged(caption, label, value, maxvalue);
            }
        }

        protected void OnProcessingFileMessageChanged(string caption, string label)
        {
            if (ProcessingFileMessageChanged != null)
            {
                ProcessingFileMessageChanged(caption, label);
            }
        }

        protected void OnTransferingFileProgressChanged(string caption, string label, Int32 value, Int32 maxvalue)
        {
            if (TransferingFileProgressChanged != null)
            {
                TransferingFileProgressChanged(caption, label, value, maxvalue);
            }
        }

        protected void OnConfirmingFileProgressChanged(string caption, string label, Int32 value, Int32 maxvalue)
        {
            if (ConfirmingFileProgressChanged != null)
            {
                ConfirmingFileProgressChanged(caption, label, value, maxvalue);
            }
        }

        protected void OnConfirmingFileMessageChanged(string caption, string label)
        {
            if (ConfirmingFileMessageChanged != null)
            {
                ConfirmingFileMessageChanged(caption, label);
            }
        }
      
        /// <summary>
        /// Unlike the other progress events this one carries no maximum, matching the three fields
        /// parsed for FileProgressChanged.
        /// </summary>
        protected void OnFileProgressChanged(string caption, string label, Int32 value)
        {
            if (FileProgressChanged != null)
            {
                FileProgressChanged(caption, label, value);
            }
        }
     
        protected void OnBackupFinishedChanged(bool value)
        {
            if (BackupFinishedChanged != null)
            {
                BackupFinishedChanged(value);
            }
        }

        protected void OnMessageShow(string message)
        {
            if (MessageShow != null)
            {
                MessageShow(message);
            }
        }

        protected void OnMessageWithCaptionShow(string message, string caption)
        {
            if (MessageWithCaptionShow != null)
            {
                MessageWithCaptionShow(message, caption);
            }
        }

        /// <summary>
        /// Events with no arguments correspond to commands that carry only a name; any extra fields
        /// sent with them are ignored.
        /// </summary>
        protected void OnExitGUI()
        {
            if (ExitGUI != null)
            {
                ExitGUI();
            }
        }

        protected void OnShowGUI()
        {
            if (ShowGUI != null)
            {
                ShowGUI();
            }
        }

        protected void OnMinimizeGUI()
        {
            if (MinimizeGUI != null)
            {
                MinimizeGUI();
            }
        }

        protected void OnSessionStatusChanged(ClientApi.Online.SessionStatus status)
        {
            if (SessionStatusChanged != null)
            {
                SessionStatusChanged(status);
            }
        }

        protected void OnShowNoConnectionForm()
        {
            if (ShowNoConnectionForm != null)
            {
                ShowNoConnectionForm();
            }
        }
        #endregion

        /// <summary>
        /// PipeName is set before Initialize so the listener starts on the local pipe. Request is
        /// subscribed through the type rather than the instance, so each constructed UAApi adds one
        /// more handler to it. Exceptions here are not caught and reach the caller.
        /// </summary>
        public UAApi()
        {
            _pipeManager = new PipeManager();
            _pipeManager.PipeName = _localPipeName;
            _pipeManager.Initialize();

            PipeManager.Request += new PipeManager.RequestHandler(ProcessIncomingData);
        }

        /// <summary>
        /// Dispatches one incoming message. For example,
        /// "ProcessingFileProgressChanged|Backup|a.txt|5|10" splits into five fields and raises
        /// ProcessingFileProgressChanged("Backup", "a.txt", 5, 10). Unknown command names match no
        /// case and are dropped silently, and fields beyond those a command reads are ignored.
        /// </summary>
        private void ProcessIncomingData(string data)
        {
            string command;
            string[] messageSplit;

            // Split runs outside any try block, so a null message throws a NullReferenceException
            // to the caller. An empty message yields one empty field, which matches no command.
            messageSplit = data.Split(_messageSeparator);
            command = messageSplit[0];

            switch (command)
            {
                case "StatusChanged":
                    // Each case wraps both parsing and event raising. A missing field
                    // (IndexOutOfRangeException), an unparsable number or a handler's exception is
                    // therefore logged, and only that one message is skipped.
                    try
                    {
                        OnStatusChanged(messageSplit[1]);
                    }
                    catch (Exception ex)
                    {
                        SysLog.LogError(ex, "Error processing StatusChanged command");
                    }
                    break;

                case "UsernameChanged":
                    try
                    {
                        OnUsernameChanged(messageSplit[1]);
                    }
                    catch (Exception ex)
                    {
                        SysLog.LogError(ex, "Error processing UsernameChanged command");
                    }
                    break;

                case "FilesUnchangeCountChanged":
                    try
                    {
                        // Int64.Parse uses the current culture and rejects non-numeric text. For
                        // "FilesUnchangeCountChanged|42" the event gets 42; for
                        // "FilesUnchangeCountChanged|abc" a FormatException is logged and no event
                        // is raised.
                        OnFilesUnchangeCountChanged(Int64.Parse(messageSplit[1]));
                    }
                    catch (Exception ex)
                    {
                        SysLog.LogError(ex, "Error processing FilesUnchangeCountChanged command");
                    }
                    break;

                case "FilesConfirmedCountChanged":
                    try
                    {
                        OnFilesConfirmedCountChanged(Int64.Parse(messageSplit[1]));
                    }
                    catch (Exception ex)
                    {
                        SysLog.LogError(ex, "Error processing FilesConfirmedCountChanged command");
                    }
                    break;

                case "ProcessingFileProgressChanged":
                    try
                    {
                        // Needs five fields; a message with only four, such as one missing the
                        // maximum, throws at messageSplit[4] before any event is raised.
                        OnProcessingFileProgressChanged(messageSplit[1], messageSplit[2], Int32.Parse(messageSplit[3]), Int32.Parse(messageSplit[4]));
                    }
                    catch (Exception ex)
                    {
                        SysLog.LogError(ex, "Error processing ProcessingFileProgressChanged command");
                    }
                    break;

                case "TransferingFileProgressChanged":
                    try
                    {
                        OnTransferingFileProgressChanged(messageSplit[1], messageSplit[2], Int32.Parse(messageSplit[3]), Int32.Parse(messageSplit[4]));
                    }
                    catch (Exception ex)
                    {
                        SysLog.LogError(ex, "Error processing TransferingFileProgressChanged command");
                    }
                    break;

                case "ConfirmingFileProgressChanged":
                    try
                    {
                        OnConfirmingFileProgressChanged(messageSplit[1], messageSplit[2], Int32.Parse(messageSplit[3]), Int32.Parse(messageSplit[4]));
                    }
                    catch (Exception ex)
                    {
                        SysLog.LogError(ex, "Error processing ConfirmingFileProgressChanged command");
                    }
                    break;

                case "ProcessingFileMessageChanged":
                    try
                    {
                        OnProcessingFileMessageChanged(messageSplit[1], messageSplit[2]);
                    }
                    catch (Exception ex)
                    {
                        SysLog.LogError(ex, "Error processing ProcessingFileMessageChanged command");
                    }
                    break;

                case "ConfirmingFileMessageChanged":
                    try
                    {
                        OnConfirmingFileMessageChanged(messageSplit[1], messageSplit[2]);
                    }
                    catch (Exception ex)
                    {
                        SysLog.LogError(ex, "Error processing ConfirmingFileMessageChanged command");
                    }
                    break;

                case "FileProgressChanged":
                    try
                    {
                        // Reads three fields: caption, label and a single progress value.
                        OnFileProgressChanged(messageSplit[1], messageSplit[2], Int32.Parse(messageSplit[3]));
                    }
                    catch (Exception ex)
                    {
                        SysLog.LogError(ex, "Error processing FileProgressChanged command");
                    }
                    break;

                case "ExitGUI":
                    try
                    {
                        OnExitGUI();
                    }
                    catch (Exception ex)
                    {
                        SysLog.LogError(ex, "Error processing ExitGUI command");
                    }
                    break;

                // The wire name MinimizeGUIToTray differs from the event it raises, MinimizeGUI,
                // so renaming the event does not change the command text the sender must use.
                case "MinimizeGUIToTray":
                    try
                    {
                        OnMinimizeGUI();
                    }
                    catch (Exception ex)
                    {
                        SysLog.LogError(ex, "Error processing MinimizeGUIToTray command");
                    }
                    break;

                case "BackupFinishedChanged":
                    try
                    {
                        // bool.Parse accepts True or False in any letter case, with surrounding
                        // whitespace allowed; text such as 1 or yes throws a FormatException,
                        // which is logged.
                        OnBackupFinishedChanged(bool.Parse(messageSplit[1]));
                    }
                    catch (Exception ex)
                    {
                        SysLog.LogError(ex, "Error processing BackupFinishedChanged command");
                    }
                    break;

                // Reads only the second field, so message text containing the separator is cut at
                // its first occurrence.
                case "MessageShow":
                    try
                    {
                        OnMessageShow(messageSplit[1]);
                    }
                    catch (Exception ex)
                    {
                        SysLog.LogError(ex, "Error processing MessageShow command");
                    }
                    break;

                case "MessageWithCaptionShow":
                    try
                    {
                        OnMessageWithCaptionShow(messageSplit[1], messageSplit[2]);
                    }
                    catch (Exception ex)
                    {
                        SysLog.LogError(ex, "Error processing MessageWithCaptionShow command");
                    }
                    break;

                case "ShowGUI":
                    try
                    {
                        OnShowGUI();
                    }
                    catch (Exception ex)
                    {
                        SysLog.LogError(ex, "Error processing ShowGUI command");
                    }
                    break;

                case "SessionStatusChanged":
                    try
                    {
                        // GetSessionStatus never throws for an unknown value, so any failure here
                        // comes from a missing field or from a handler.
                        OnSessionStatusChanged(GetSessionStatus(messageSplit[1]));
                    }
                    catch (Exception ex)
                    {
                        SysLog.LogError(ex, "Error processing SessionStatusChanged command");
                    }
                    break;

                case "ShowNoConnectionForm":
                    try
                    {
                        OnShowNoConnectionForm();
                    }
                    catch (Exception ex)
                    {
                        SysLog.LogError(ex, "Error processing ShowNoConnectionForm command");
                    }
                    break;

            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive: "RUNNING" maps to RUNNING, while "running", an
        /// empty string or any other text falls to the default and yields EXIT.
        /// </summary>
        protected ClientApi.Online.SessionStatus GetSessionStatus(string status)
        {
            switch (status)
            {
                case "PAUSED":
                    return ClientApi.Online.SessionStatus.PAUSED;
                case "RUNNING":
                    return ClientApi.Online.SessionStatus.RUNNING;
                case "CANCELLING":
                    return ClientApi.Online.SessionStatus.CANCELLING;
                case "CANCELLED":
                    return ClientApi.Online.SessionStatus.CANCELLED;
                case "ERROR":
                    return ClientApi.Online.SessionStatus.ERROR;
                case "FINISHED":
                    return ClientApi.Online.SessionStatus.FINISHED;

                default:
                    return ClientApi.Online.SessionStatus.EXIT;
            }
        }

        /// <summary>
        /// Opens a new client connection to the agent's pipe on the local machine (".") for every
        /// command, writes the text and closes it, so nothing is kept between calls. Any exception
        /// from connect, write or close disposes the connection if it was created, is logged, and
        /// becomes UnexpectedError instead of propagating.
        /// </summary>
        protected ResultCode SendCommand(string command)
        {
            IInterProcessConnection _client = null;
            try
            {
                _client = new ClientPipeConnection(_remotePipeName, ".");
                _client.Connect();

                _client.Write(command);
                _client.Close();
            }
            catch (Exception ex)
            {
                // _client stays null if the ClientPipeConnection constructor itself threw, so this
                // check avoids calling Dispose on null.
                if (_client != null)
                {
                    _client.Dispose();
                }

                SysLog.LogError(ex, "SOSUA_Close() = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
            return ResultCode.Success;
        }

        /// <summary>
        /// Checks that the agent process exists before sending, so when it is not running the
        /// caller gets UploadAgentIsNotRunning and no pipe connection is attempted. SendCommand
        /// handles its own errors, so this catch covers exceptions from the process check.
        /// </summary>
        public ResultCode CloseSOSUA()
        {
            try
            {
                if (!SOSLibrary.SosClasses.ProcessManager.IsSOSUARunning())
                {
                    return ResultCode.UploadAgentIsNotRunning;
                }
                return SendCommand("SOSUAClose");
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "SOSUA_Close() = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Sends a single toggle command. The result code reports only whether the command was
        /// delivered, not whether the agent ended up paused or running.
        /// </summary>
        public ResultCode PauseResumeSOSUA()
        {
            try
            {
                if (!SOSLibrary.SosClasses.ProcessManager.IsSOSUARunning())
                {
                    return ResultCode.UploadAgentIsNotRunning;
                }
                return SendCommand("SOSUAPauseResume");
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "SOSUA_PauseResume() = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Uses the same guard and error handling as CloseSOSUA, sending SOSUACancel.
        /// </summary>
        public ResultCode CancelSOSUA()
        {
            try
            {
                if (!SOSLibrary.SosClasses.ProcessManager.IsSOSUARunning())
                {
                    return ResultCode.UploadAgentIsNotRunning;
                }
                return SendCommand("SOSUACancel");
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "SOSUA_Cancel() = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Appends the flag as a second field: retry set to true gives
        /// "SOSUANoConnectivityRetry|True", since bool.ToString produces True or False.
        /// </summary>
        public ResultCode NoConnnectionRetry(bool retry)
        {
            try
            {
                if (!SOSLibrary.SosClasses.ProcessManager.IsSOSUARunning())
                {
                    return ResultCode.UploadAgentIsNotRunning;
                }
                string command;
                command = "SOSUANoConnectivityRetry" + _messageSeparator + retry.ToString();
                return SendCommand(command);
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "NoConnnectionRetry() = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

    }
    #endregion
}

namespace ClientApi
{
    #region BackupStatus enum

    /// <summary>
    /// Values are set explicitly, so BackupIsRunning is 0 and BackupNotRunning is 1 whatever the
    /// member order.
    /// </summary>
    public enum BackupStatus
    {
        BackupIsRunning = 0,
        BackupNotRunning = 1
    };

    #endregion
}

/*
 * Checks for and launches the external upload agent. Start writes each queued path into the live
 * backup for an Account built from Program.Login, clears the queue, exports pending live-backup
 * records, then runs sosuploadagent.exe from the application folder with "backupnow <login>
 * liveprotect". When the process exits, OnExited calls Start again if the caller added paths in
 * the meantime, so each pass picks up work queued during the previous one.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Windows.Forms;
using SOSLibrary;
using SOSLibrary.SosClasses;

namespace EvriTro
{
    public class SosUploadAgentProcess
    {
        /// <summary>
        /// On Windows each process's upper-cased name is compared with "SOSUPLOADAGENT";
        /// ProcessName omits ".exe", so SosUploadAgent.exe matches. Any exception is logged and
        /// reported as not running.
        /// </summary>
        public static bool SosUploadAgentIsRuning
        {
            get
            {
                try
                {
                    LanriVo.SysLog.Trace(LanriVo.TypeLog.VALSAFENUploadAgent, "Setect wether ValsafenUploadAgent is runing");
                    // Off Windows the agent runs as "mono sosuploadagent.exe": ProcessManager also reads the command line.
                    if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                        return ProcessManager.IsSOSUARunning();

                    foreach (Process curPrs in Process.GetProcesses())
                    {
                        string strProcessName = curPrs.ProcessName.ToUpper();
                        LanriVo.SysLog.Trace(LanriVo.TypeLog.VALSAFENUploadAgent, string.Format("Process {0} detected", strProcessName));

                        if (curPrs.ProcessName.ToUpper() == "SOSUPLOADAGENT")
                        {
                            LanriVo.SysLog.Trace(LanriVo.TypeLog.VALSAFENUploadAgent, "ValsafenUploadAgent is runing");
                            return true;
                        }
                    }

                    LanriVo.SysLog.Trace(LanriVo.TypeLog.VALSAFENUploadAgent, "ValsafenUploadAgent is not runing");
                    return false;
                }
                catch (Exception ex)
                {
                    LanriVo.SysLog.LogError(ex, "Exception in ValsafenUploadAgentIsRuning");
                    return false;
                }
            }
        }

        StringCollection _filesToProtect = new StringCollection();
        
        /// <summary>
        /// A null argument throws at the trace call before anything is stored; the caller's
        /// collection itself is kept, not a copy, so its later additions are seen here.
        /// </summary>
        public SosUploadAgentProcess(StringCollection filesToProtect)
        {
            LanriVo.SysLog.Trace(LanriVo.TypeLog.VALSAFENUploadAgent, string.Format("Init ValsafenUploadAgent Process: {0} files to protect.", filesToProtect.Count));
            _filesToProtect = filesToProtect;          
        }

        public void Start()
        {
            LanriVo.SysLog.Trace(LanriVo.TypeLog.VALSAFENUploadAgent, "Try to start ValsafenUploadAgent process");

            if (_filesToProtect != null && _filesToProtect.Count > 0)
            {
                LanriVo.SysLog.Trace(LanriVo.TypeLog.VALSAFENUploadAgent, "Write files into LiveBackup: " + _filesToProtect.Count);

                var account = new Account(Program.Login);

                // If a write throws, the exception leaves Start before Clear, so every path stays
                // queued for the next call.
                foreach (string file in _filesToProtect)
                    LiveProtect.WriteFileIntoLiveBackup(file, account);

                LanriVo.SysLog.Trace(LanriVo.TypeLog.VALSAFENUploadAgent, "Clear FilesToProtect list");
                _filesToProtect.Clear();				
            }
            
            LanriVo.SysLog.Trace(LanriVo.TypeLog.VALSAFENUploadAgent, "Call ExportDataFromtbl_liveBackupFilesToBeProcessed");
            // Runs on every call, even with nothing queued.
            LiveProtect.ExportDataFromtbl_liveBackupFilesToBeProcessed(Program.Login);

            Process p = new Process();
            string path = System.IO.Path.Combine(Application.StartupPath, "sosuploadagent.exe");
            string args = string.Format("backupnow {0} liveprotect", Program.Login);

            p.StartInfo.FileName = path;
            p.StartInfo.Arguments = args;

            LanriVo.SysLog.Trace(LanriVo.TypeLog.VALSAFENUploadAgent, "Start ValsafenUploadAgent: File name = " + p.StartInfo.FileName + " ;Arguments = " + p.StartInfo.Arguments.ToString());

            // Exited fires only because EnableRaisingEvents is set; Start returns without waiting
            // for the agent to finish.
            p.EnableRaisingEvents = true;
            p.Exited += OnExited;
            p.Start();
        }

        /// <summary>
        /// Paths added while the agent ran trigger another full Start, which clears them; the cycle
        /// stops once the collection is empty at exit.
        /// </summary>
        private void OnExited(object sender, EventArgs e)
        {
            LanriVo.SysLog.Trace(LanriVo.TypeLog.VALSAFENUploadAgent, "Finish ValsafenUploadAgent process");
            
            if (_filesToProtect != null && _filesToProtect.Count > 0)
            {              
                LanriVo.SysLog.Trace(LanriVo.TypeLog.VALSAFENUploadAgent, string.Format("FilesToProtect list still is not clear: {0} files to protect.", _filesToProtect.Count));
                this.Start();
            }
        }
    }
}

/*
 * Command that launches a file through Process.Start with the configured verb, window style,
 * working directory and priority. DoExecute first checks that the file exists and reports a
 * missing file in a message box. With MultipleExecution off, it looks for a running process named
 * after the file without its extension and activates that process instead of starting a new one.
 * Failures while starting are shown in a message box rather than thrown.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System;
using System.Windows.Forms;
using Velnelia.Diagnostics;

namespace CommandTagLauncher
{
	public class FileCommand : Command
	{
		string fileName = string.Empty;
		string verb = string.Empty;
		ProcessWindowStyle windowStyle;
		string workingDirectory = string.Empty;
		bool multipleExecution = true;
		/// <summary>
		/// This is left at its zero value, NoControl, so no priority is set unless one is chosen.
		/// </summary>
		ProcessPriority processPriority;

		public string FileName
		{
			get { return fileName; }
			set { fileName = value; }
		}

		[DefaultValue("")]
		public string Verb
		{
			get { return verb; }
			set { verb = value; }
		}

		[DefaultValue(ProcessWindowStyle.Normal)]
		public ProcessWindowStyle WindowStyle
		{
			get { return windowStyle; }
			set { windowStyle = value; }
		}

		[DefaultValue("")]
		public string WorkingDirectory
		{
			get { return workingDirectory; }
			set { workingDirectory = value; }
		}

		[DefaultValue(true)]
		public bool MultipleExecution
		{
			get { return multipleExecution; }
			set { multipleExecution = value; }
		}

		[DefaultValue(ProcessPriority.NoControl)]
		public ProcessPriority ProcessPriority
		{
			get { return processPriority; }
			set { processPriority = value; }
		}

		protected override void DoExecute(string arguments)
		{
			if (!File.Exists(FileName))
			{
				MessageBox.Show(FileName + " というファイルが見つかりません。");
				return;
			}

			ProcessStartInfo processStartInfo = CreateProcessStartInfo(arguments);

			if (MultipleExecution)
			{
				StartProcess(processStartInfo);
				return;
			}
			
			ActivateOrStartProcess(processStartInfo);
		}

		void ActivateOrStartProcess(ProcessStartInfo processStartInfo)
		{
			// Matching goes by base name only, so C:\a\app.exe and D:\b\app.exe count as the same
			// process.
			Process sameProcess = FindSameProcess(processStartInfo.FileName);
			if (sameProcess == null)
			{
				StartProcess(processStartInfo);
				return;
			}
			
			ActivateProcess(sameProcess);
			// The activated process is released here, and the other matches were already released
			// in FindSameProcess.
			sameProcess.Dispose();
		}

		void StartProcess(ProcessStartInfo processStartInfo)
		{
			try
			{
				using (Process process = Process.Start(processStartInfo))
				{
					// Process.Start may return null when no new process is started, such as a
					// document handed to a running program; then there is no priority to set.
					if (process != null)
					{
						SetProcessPriority(process);
					}
				}
			}
			catch (Exception e)
			{
				// Errors from starting the process or from setting its priority are caught here
				// and shown to the user.
				MessageBox.Show(e.Message);
			}
		}
		
		void SetProcessPriority(Process process)
		{
			// NoControl leaves the started process at the priority the system gave it.
			if (ProcessPriority != ProcessPriority.NoControl)
			{
				process.PriorityClass = ConvertToProcessPriorityClass(ProcessPriority);
			}
		}
		
		ProcessPriorityClass ConvertToProcessPriorityClass(ProcessPriority processPriority)
		{
			switch (processPriority)
			{
				case ProcessPriority.RealTime:
					return ProcessPriorityClass.RealTime;
				case ProcessPriority.High:
					return ProcessPriorityClass.High;
				case ProcessPriority.AboveNormal:
					return ProcessPriorityClass.AboveNormal;
				case ProcessPriority.Normal:
					return ProcessPriorityClass.Normal;
				case ProcessPriority.BelowNormal:
					return ProcessPriorityClass.BelowNormal;
				case ProcessPriority.Idle:
					return ProcessPriorityClass.Idle;
				default:
					// Only NoControl or an undefined value reaches this line, and
					// SetProcessPriority never passes NoControl.
					throw new ArgumentException();
			}
		}

		ProcessStartInfo CreateProcessStartInfo(string arguments)
		{
			ProcessStartInfo processStartInfo = new ProcessStartInfo(FileName, arguments);
			processStartInfo.Verb = Verb;
			processStartInfo.WindowStyle = WindowStyle;
			processStartInfo.WorkingDirectory = GetWorkingDirectory();
			return processStartInfo;
		}
		
		string GetWorkingDirectory()
		{
			// An empty WorkingDirectory means the folder that holds the file, for example C:\tools
			// for C:\tools\app.exe.
			if (WorkingDirectory == string.Empty)
			{
				return Path.GetDirectoryName(FileName);
			}
			return WorkingDirectory;
		}

		Process FindSameProcess(string fileName)
		{
			string processName = Path.GetFileNameWithoutExtension(fileName);
			Process[] processes = Process.GetProcessesByName(processName);

			if (processes.Length == 0)
			{
				return null;
			}
			// When several copies are running, the first one returned is activated and the others
			// are released.
			for (int i = 1; i < processes.Length; i++)
			{
				processes[i].Dispose();
			}
			return processes[0];
		}

		void ActivateProcess(Process process)
		{
			Utility.ActivateWindow(process);
		}
	}
}

/*
 * Exposes server data refresh to COM clients, reporting results as ints taken from
 * RefreshDataResult. The _clientApi field doubles as a busy flag. Each refresh creates a
 * ClientAPI, logs in with the stored account password and refreshes, while a call that finds the
 * field already set reports Busy or Failure instead. The blocking form clears the field in its
 * finally block. The started form leaves it set until OnRefreshDataFromServerFinishInternal runs:
 * that handler is passed to ClientAPI as the completion callback and is also called directly on
 * login failure or on an exception.
 */
using System;
using System.Runtime.InteropServices;
using NordaRix;
using SOSLibrary;
using LanriVo;
using RefreshDataResult = SOSLibrary.RecoveryInfo.RefreshDataResult;
using AuthenticationUser = SOSLibrary.AuthenticationUser;

namespace RenroZo
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("B9145AC9-C4B6-44e9-BD69-5AA18C9E45B8")]
	[ComSourceInterfaces(typeof(IUploadAgentApiEvents))]
	public class UploadAgentApi : IUploadAgentApi
	{
		#region Properties

		private ClientAPI _clientApi = null;

		#endregion

		#region Events

		public event RefreshDataFromServerFinishEventHandler OnRefreshDataFromServerFinish;

		#endregion

		#region Publics methods)

		/// <summary>
		/// Any exception from building the account or showing it falls back to an unknown-account
		/// message box.
		/// </summary>
		public void ShowExpiredAccountDialog(string userName)
		{
			try
			{
				Account account = new Account(userName);
				account.ShowExpired();
				return;
			}
			catch (Exception)
			{
				SOSMessageBox.Show(null, Properties.Resources.MB_UnknownAccount);
			}
		}

		public int RefreshDataFromServer(string userName)
		{
			// This check and the assignment below are not atomic, so two threads can both pass
			// it. It stands before the try, so that a Busy return leaves the running refresh's
			// client alone.
			if (_clientApi != null)
				return (int)RefreshDataResult.Busy;

			try
			{
				_clientApi = new ClientAPI();
				AuthenticationUser.LoginResult loginResult = _clientApi.Login(userName, Account.GetAccountPassword(userName));

				if (loginResult != AuthenticationUser.LoginResult.OK)
					return (int)RefreshDataResult.UserNotAuthenticated;

				return (int)_clientApi.RefreshDataFromServer();
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "RefreshDataFromServer exception.");
				return (int)RefreshDataResult.Failure;
			}
			finally
			{
				// Clears the busy flag on every exit path of this refresh.
				_clientApi = null;
			}
		}

		public void StartRefreshDataFromServer(string userName)
		{
			try
			{
				if (_clientApi != null)
				{
					OnRefreshDataFromServerFinishBusy();
					return;
				}

				_clientApi = new ClientAPI();
				AuthenticationUser.LoginResult loginResult = _clientApi.Login(userName, Account.GetAccountPassword(userName));

				if (loginResult != AuthenticationUser.LoginResult.OK)
				{
					OnRefreshDataFromServerFinishInternal(RefreshDataResult.UserNotAuthenticated);
					return;
				}

				// _clientApi stays set after this returns, so another start before the completion
				// handler runs reports Failure.
				_clientApi.StartRefreshDataFromServer(OnRefreshDataFromServerFinishInternal);
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "StartRefreshDataFromServer exception.");
				OnRefreshDataFromServerFinishInternal(RefreshDataResult.Failure);
			}
		}
		#endregion

		#region System event

		/// <summary>
		/// Reports a busy start as Failure rather than Busy. Unlike the Internal handler, it leaves
		/// _clientApi set, so the refresh already running keeps its client.
		/// </summary>
		private void OnRefreshDataFromServerFinishBusy()
		{
			try
			{
				if (OnRefreshDataFromServerFinish != null)
					OnRefreshDataFromServerFinish((int)RefreshDataResult.Failure);
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "OnRefreshDataFromServerFinishInternal exception.");
			}
		}

		private void OnRefreshDataFromServerFinishInternal(RefreshDataResult result)
		{
			try
			{
				if (OnRefreshDataFromServerFinish != null)
					OnRefreshDataFromServerFinish((int)result);
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "OnRefreshDataFromServerFinishInternal exception.");
			}
			finally
			{
				_clientApi = null;
			}
		}

		#endregion
	}
}

using System;
using BackupServer;
using LanriVo;
using SOSLibrary.AuthenticationUser;
using SOSLibrary.SosClasses;

namespace SOSLibrary
{
	/// <summary>
	/// The account's figures on the server: expiry date, status, account size and used space. They
	/// are read from the server when first asked for, and again by Proxy.UpdateAccount.
	/// </summary>
	public partial class Account
	{
		public delegate void UsedSpaceCalculatedEventHandler(object sender, DiskSpace usedSpace);

		/// <summary>
		/// Raised by CalculateUsedSpace with the figures it read.
		/// </summary>
		public event UsedSpaceCalculatedEventHandler OnUsedSpaceCalculated;

		private AccountRecord _serverRecord;

		/// <summary>
		/// The server's record of the account; an empty record when the server cannot be asked.
		/// </summary>
		private AccountRecord ServerRecord
		{
			get
			{
				if (_serverRecord == null)
					ReadServerRecord();
				return _serverRecord;
			}
		}

		/// <summary>
		/// Reads the account's record from the server again.
		/// </summary>
		internal void ReadServerRecord()
		{
			try
			{
				_serverRecord = ServerClient.SignIn(ServerClient.Open(), this);
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "Cannot read the account {0} from the server", _login);
				_serverRecord = new AccountRecord();
				_serverRecord.Login = _login;
				_serverRecord.Status = UserAccountStatus.Inactive.ToString();
			}
		}

		public DateTime DateExpiration
		{
			get { return ServerRecord.ExpiryDate; }
		}

		/// <summary>
		/// The account's size in KB.
		/// </summary>
		public long AvialableSpace
		{
			get { return ServerRecord.QuotaKb; }
		}

		public long AvialableSpaceInKb
		{
			get { return AvialableSpace; }
		}

		/// <summary>
		/// The bytes stored for the account on the server.
		/// </summary>
		public long UsedSpace
		{
			get { return CalculateUsedSpace(); }
		}

		public string GetAvailableSpace
		{
			get { return SizeText(AvialableSpace * 1024); }
		}

		public string GetUsedSpace
		{
			get { return SizeText(UsedSpace); }
		}

		public UserAccountStatus Status
		{
			get { return StatusOf(ServerRecord); }
		}

		/// <summary>
		/// Asks the server for the used space and tells OnUsedSpaceCalculated; 0 when the server
		/// cannot be asked.
		/// </summary>
		public long CalculateUsedSpace()
		{
			long used = 0;
			try
			{
				ServerStore store = ServerClient.Open();
				used = store.GetUsedSpace(ServerClient.SignIn(store, this).Id);
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "Cannot read the used space of {0}", _login);
			}
			if (OnUsedSpaceCalculated != null)
				OnUsedSpaceCalculated(this, new DiskSpace(used, AvialableSpace * 1024));
			return used;
		}

		/// <summary>
		/// The account's status as the server gives it now, as the text shown to the user.
		/// </summary>
		public string GetAccountStatus()
		{
			ReadServerRecord();
			return Status.ToString();
		}

		/// <summary>
		/// Active stays active, Expired expired; Locked, Canceled and Inactive accounts are
		/// disabled.
		/// </summary>
		public AccountStatus ConvertAccountStatus(string status)
		{
			UserAccountStatus value;
			try
			{
				value = (UserAccountStatus)Enum.Parse(typeof(UserAccountStatus), status, true);
			}
			catch (ArgumentException)
			{
				return AccountStatus.Disabled;
			}
			switch (value)
			{
				case UserAccountStatus.Active:
					return AccountStatus.Active;
				case UserAccountStatus.Expired:
					return AccountStatus.Expired;
				default:
					return AccountStatus.Disabled;
			}
		}

		/// <summary>
		/// Tells the user that the account has expired, with the link to renew it.
		/// </summary>
		public void ShowExpired()
		{
			new MessageWithUpgrateLink(this).ShowMessage(Proxy.ParentForm,
				string.Format("The account {0} expired on {1}.", _login, DateExpiration.ToString("dd MMMM yyyy")));
		}

		/// <summary>
		/// An account whose expiry date has passed is expired whatever its record says.
		/// </summary>
		internal static UserAccountStatus StatusOf(AccountRecord record)
		{
			UserAccountStatus status;
			try
			{
				status = (UserAccountStatus)Enum.Parse(typeof(UserAccountStatus), record.Status, true);
			}
			catch (ArgumentException)
			{
				return UserAccountStatus.Inactive;
			}
			if (status == UserAccountStatus.Active && record.ExpiryDate < DateTime.Today)
				return UserAccountStatus.Expired;
			return status;
		}

		/// <summary>
		/// A size for the user: 2047 bytes is "1 Kb", 5 MB "5.00 Mb".
		/// </summary>
		internal static string SizeText(long bytes)
		{
			if (bytes < 1024)
				return bytes.ToString() + " bytes";
			if (bytes / 1024 < 1000)
				return (bytes / 1024).ToString() + " Kb";
			if (bytes / 1048576 < 1000)
				return ((decimal)bytes / 1048576).ToString("N") + " Mb";
			return ((decimal)bytes / 1073741824).ToString("N") + " Gb";
		}
	}
}

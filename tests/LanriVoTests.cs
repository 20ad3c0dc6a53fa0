/*
 * Checks that SysLog writes formatted entries and exception messages to its log file, and that
 * InternetProxy builds a WebProxy address with or without a port. It also checks that a saved
 * proxy password reads back intact but is not stored as plain text.
 */
using System;
using System.IO;
using System.Net;
using LanriVo;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
	public class LanriVoTests
	{
		[Fact]
		public void SysLogWritesItsLogFile()
		{
			string folder = Path.Combine(Path.GetTempPath(), "syslog" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			// The log path must be set before logging, so that LogFileName points into the new
			// folder that is read afterwards.
			SysLog.SetPathToLogs(folder, "LanriVoTest");
			SysLog.Log(TypeLog.LiveProtect, "written {0}", 42);
			SysLog.LogError(TypeLog.Client, new InvalidOperationException("boom"), "failed");
			string text = File.ReadAllText(SysLog.LogFileName);
			Assert.Contains("LiveProtect >> written 42", text);
			Assert.Contains("Message = boom", text);
		}

		[Fact]
		public void ProxyWithTheBlankPortOfTheNetworkSettingsIsItsAddressAlone()
		{
			InternetProxy proxy = new InternetProxy();
			proxy.ProxyEnable = true;
			proxy.Address = " proxy.example ";
			// A port of -1 leaves the address alone; the spaces around the host are dropped.
			proxy.Port = -1;
			Assert.Equal(new Uri("http://proxy.example"), ((WebProxy)proxy.GetProxyObject()).Address);
			proxy.Port = 3128;
			Assert.Equal(new Uri("http://proxy.example:3128"), ((WebProxy)proxy.GetProxyObject()).Address);

			// the saved password reads back, but is not kept as plain text
			InternetProxy saved = new InternetProxy();
			saved.Load();
			// The existing password is kept and saved back afterwards, so the machine's proxy
			// settings end as they began; the stored value is read before that restore.
			string old = saved.Password;
			saved.Password = "proxy secret";
			saved.Save();
			object stored = Registry.LocalMachine.OpenSubKey(@"Software\VALSAFEN\Internet Settings").GetValue("Password");
			InternetProxy loaded = new InternetProxy();
			loaded.Load();
			saved.Password = old;
			saved.Save();
			Assert.NotEqual((object)"proxy secret", stored);
			Assert.Equal("proxy secret", loaded.Password);
		}
	}
}

using System;
using System.IO;
using System.Net;
using LanriVo;
using Xunit;

namespace Tests
{
	public class LanriVoTests
	{
		[Fact]
		public void SysLogWritesItsLogFile()
		{
			// A fresh folder per run keeps the asserts from matching text a previous run left in
			// the log.
			string folder = Path.Combine(Path.GetTempPath(), "syslog" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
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
			// The blank port is -1 here: the proxy is the trimmed address alone, and a real port
			// such as 3128 follows it after a colon.
			proxy.Port = -1;
			Assert.Equal(new Uri("http://proxy.example"), ((WebProxy)proxy.GetProxyObject()).Address);
			proxy.Port = 3128;
			Assert.Equal(new Uri("http://proxy.example:3128"), ((WebProxy)proxy.GetProxyObject()).Address);
		}
	}
}

/*
 * Thrown by AppSettings when a required setting is missing; it records the setting's key and
 * traces it when created.
 */
using System;

namespace LanriVo
{
	public class CorruptedConfigurationException: Exception
	{
		private string _keyName;

		public CorruptedConfigurationException(string keyName)
		{
			_keyName = keyName;
			// The base message is left at its default, so the key is reachable only through
			// KeyName and this trace.
			SysLog.Trace("Configuration Error: KeyName = {0}", keyName);
		}
		
		public string KeyName
		{
			get { return _keyName; }
		}
	}
}

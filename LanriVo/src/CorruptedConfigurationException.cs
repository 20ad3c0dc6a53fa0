/*
 * Exception that records the name of the configuration key involved and traces it to the log as
 * soon as it is constructed.
 */
using System;

namespace LanriVo
{
    public class CorruptedConfigurationException : Exception
    {
        String _keyName;
        public CorruptedConfigurationException(String keyName)
        {
            _keyName = keyName;
            SysLog.Trace("Configuration Error: KeyName = {0}", keyName);
        }

        public String KeyName
        {
            get { return _keyName; }
        }
    }
}

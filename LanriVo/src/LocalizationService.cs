/*
 * Looks up a localized string for the property getter that calls GetString. The resource id comes
 * from the caller's stack frame.
 */
using System.Resources;
using System.Diagnostics;
using System.Reflection;

namespace LanriVo
{
	public sealed class LocalizationService
	{
		#region constructor
		private LocalizationService()
		{
		}
		#endregion

        public static string GetString(ResourceManager rm)
		{
            StackTrace trace = new StackTrace();

            StackFrame frame = trace.GetFrame(1);

            MethodBase method = frame.GetMethod();

            // class name
            string className = method.DeclaringType.Name;

            // property name (remove 'get_'-prefix from name)
            string propName = method.Name.Remove(0,4);

            string messageId;
            // For SR.get_Title the id is Title; for Foo.get_Bar it is Foo.get_Bar, the full method
            // name, because propName is used only for SR.
            if (className=="SR")
                messageId = propName;
            else
                messageId = className + "." + method.Name;
            
            return rm.GetString(messageId);
		}
	}
}

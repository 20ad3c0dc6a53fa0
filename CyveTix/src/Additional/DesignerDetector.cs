using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Reflection;
using System.ComponentModel.Design;

namespace CyveTix.Additional
{
	/// <summary>
	/// This is the base implementation for the 
	/// runtime designer-mode visual-designer detector.
	/// </summary>
	public sealed class DesignerDetector
	{
		/// <summary>
		/// This static metho queries if the component is currently hosted
		/// within a visual designer (such as VS.NET IDE or ASP.NET Matrix)
		/// or if the component's external designer property is set.
		/// </summary>
		/// <param name="component">
		/// Required. This components that will be tested for it's designer-mode status.
		/// </param>
		/// <returns>
		/// True if the the component is in design-mode (hosted within
		/// a visual-designer). False otherwise.
		/// </returns>
		public static bool IsComponentInDesignMode(IComponent component)
		{
			// NOTE: When the component is recognized as being sited,
			// return the immediate result. Otherwise, the stack-check loop
			// for the ExternalDesigner property will be executed which 
			// will be very expensive.
			if (component.Site != null)
				return component.Site.DesignMode;

			// NOTE: In cases where the component is being tested on-loading
			// (i.e. thru VS.NET's Properties Window initialization process) 
			// the component's Site property is initially null. To prevent the
			// test from producing a false negative, we test the external
			// designer-host property of the immediate stack-trace frame callers.
			StackTrace trace = new StackTrace();
			// Frames from START_FRAME up to, but not including, the outermost frame are scanned.
			// With five frames or fewer the loop never runs, and the result is false.
			for (int frame = trace.FrameCount - 1, level = START_FRAME; level < frame; level++)
			{
				// DeclaringType is null for global methods. IsAssignableFrom(null) returns false,
				// so such frames are skipped.
				Type type = trace.GetFrame(level).GetMethod().DeclaringType;

				// Any caller type that implements IDesignerHost counts, not only the interface
				// itself.
				if (sm_Interface_Match.IsAssignableFrom(type))
				{
					// A caller assembly was found which hosted the IDesignerHost;
					// we return true and exit test.
					return true;
				}
			}//for
			// Not sited and no designer host on the stack means the component is treated as
			// running at runtime.
			return false;
		}//IsComponentInDesignMode

		// NOTE: The base stack-frame to execute the external-designer-host test.
		// The first frames are skipped, they belong to this implementation.
		private const int	 START_FRAME = 4;

		// NOTE: This is the IDesignerHost interface's type.
		static private readonly Type sm_Interface_Match = typeof(IDesignerHost);
	}//DesignerDetector
}

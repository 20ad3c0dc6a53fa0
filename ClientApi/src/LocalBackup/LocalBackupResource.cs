using System.Resources;

namespace ClientApi.LocalBackup
{
	using System.Globalization;

    using LanriVo;
    
	using ClientApi;

	/// <summary>
	///    A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	internal sealed class LocalBackupResource
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		static LocalBackupResource()
		{
			// The culture is read once, when the type is first used, so later changes to
			// AppSettings.Culture are not picked up by string lookups.
			resourceCulture			= Culture;
		}

		/// <summary>
		///    Returns the cached ResourceManager instance used by this class.
		/// </summary>
		internal static ResourceManager ResourceManager
		{    
			get
			{        
				// The manager is created on first use and then reused; without a lock, two threads
				// can each build one and the last assignment is kept.
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager temp = new ResourceManager(
						"ClientApi.LocalBackup",        
						typeof(LocalBackupResource).Assembly);            
				       
					resourceMan = temp;        
				}            
				return resourceMan;		    
			}	    
		}

		/// <summary>
		///    Overrides the current thread's CurrentUICulture property for all
		///    resource lookups using this strongly typed resource class.
		/// </summary>
		internal static CultureInfo Culture
		{    
			get
			{
				return LanriVo.AppSettings.Culture;
			}
		}

		/// <summary>
		///    Looks up a localized string similar to {0}.
		/// </summary>
		internal static string MissingEnumCaseExceptionText 
		{	    
			get
			{        
				// The lookup uses the culture captured at type load instead of the thread's
				// CurrentUICulture.
				return ResourceManager.GetString(
					"MissingEnumCaseExceptionText", 
					resourceCulture);		    
			}	
		}
	}
}

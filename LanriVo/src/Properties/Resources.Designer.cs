namespace LanriVo.Properties {
    /// <summary>
    ///   Klasa zasobu siln¹ typami do wykonywania wyszukiwañ z lokalizacj¹.
    /// </summary>
    // Ta klasa zosta³a wygenerowana automatycznie przez klasê StronglyTypedResourceBuilder
    // w klasie bibliotekê táumaczenia, klasê HTML lub 
    // wyjæ³a w Visual Studio .NET w Projekcie z pliku pisania .resx.
    // Aby do³¹czyæ lub usun¹æ przedmiot, nale¿y zmodyfikowaæ plik .resx i nastêpnie uruchomiæ 
    // narzêdzie ResGen rozetnij lub przebuduj¹ projekt w Visual Studio .NET.
    //
    // Aby zmodyfikowaæ ten plik, nale¿y 
    // zapisywaæ plik .resx w zwi¹zku z wy³¹czeniami projektu i uruchomiæ jego ponown¹ kompilacjê,
    // narzêdzie wysokiego poziomu StronglyTypedResourceBuilder lub podobne.     
    // (Naci¹nij wklawisz na pasku wyzwalacza, naci¹nij Visual Studio V, a nastêpnie naci¹nij wybór klawisza.)
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        static Resources() {
            resourceCulture = Culture;
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Resources() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystapienie ResourceManager, u¿ywane przez tê klasê.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanriVo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przes³ania bie¿¹cy wêze³ CurrentUICulture w³asnoœci¹ bie¿¹cego w¹tku dla wszystkich 
        ///   przypadków przeszukiwania zasobów za pomoc¹ tej klasy zasobów silnie pisanych.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return AppSettings.Culture;
            }
        }
        
        /// <summary>
        ///   Przeszukuje zlokalizowany ³añcuch podobny do Hide Details.
        /// </summary>
        internal static string HideDetails {
            get {
                return ResourceManager.GetString("HideDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Przeszukuje zlokalizowany ³añcuch podobny do Show Details.
        /// </summary>
        internal static string ShowDetails {
            get {
                return ResourceManager.GetString("ShowDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Przeszukuje zlokalizowany ³añcuch podobny do Classic View doesn&apos;t work when the configuration file is wrongly formated.
        /// Please call the logo to get support for this case..
        /// </summary>
        internal static string MB_ConfigurationFileErrorText {
            get {
                return ResourceManager.GetString("MB.ConfigurationFileErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Przeszukuje zlokalizowany ³añcuch podobny do Online Backup Wrong File Format.
        /// </summary>
        internal static string MB_ConfigurationFileErrorCaption {
            get {
                return ResourceManager.GetString("MB.ConfigurationFileErrorCaption", resourceCulture);
            }
        }
    }
}

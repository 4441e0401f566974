namespace PelvoNor.Properties
{
    /// <summary>
    /// Strongly-typed access to the images in Resources.resx
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("PelvoNor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap appstore
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("appstore", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap install_v3
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("install_v3", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap update_v3
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("update_v3", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap signout
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("signout", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Spinner
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Spinner", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap dashboard_bg
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("dashboard_bg", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap search_Padding_
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("search_Padding_", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap menu1
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("menu1", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap User_Profile1
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("User_Profile1", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Application_Updates32
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Application_Updates32", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Settings32
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Settings32", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap App_Store_updates32
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("App_Store_updates32", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Help32
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Help32", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap About32
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("About32", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Login_bg
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Login_bg", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Refresh
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Refresh", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Ixberia_logo_Small_
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Ixberia_logo_Small_", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap link
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("link", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap open
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("open", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap delete
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("delete", resourceCulture)));
            }
        }
    }
}

namespace RalvoVik.Properties
{
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RalvoVik.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap About
        {
            get
            {
                object obj = ResourceManager.GetObject("About", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap alert32
        {
            get
            {
                object obj = ResourceManager.GetObject("alert32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap back3
        {
            get
            {
                object obj = ResourceManager.GetObject("back3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap buy
        {
            get
            {
                object obj = ResourceManager.GetObject("buy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon Calendars
        {
            get
            {
                object obj = ResourceManager.GetObject("Calendars", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap compressHeader
        {
            get
            {
                object obj = ResourceManager.GetObject("compressHeader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap compressSplash
        {
            get
            {
                object obj = ResourceManager.GetObject("compressSplash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon contact
        {
            get
            {
                object obj = ResourceManager.GetObject("contact", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap Dark_blue_background
        {
            get
            {
                object obj = ResourceManager.GetObject("Dark blue background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Dark_blue_background1
        {
            get
            {
                object obj = ResourceManager.GetObject("Dark blue background1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon DeletedItems
        {
            get
            {
                object obj = ResourceManager.GetObject("DeletedItems", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap display_name
        {
            get
            {
                object obj = ResourceManager.GetObject("display-name", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon Drafts
        {
            get
            {
                object obj = ResourceManager.GetObject("Drafts", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap export_folder
        {
            get
            {
                object obj = ResourceManager.GetObject("export-folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap file_convert
        {
            get
            {
                object obj = ResourceManager.GetObject("file-convert", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap header_batch_ost_Converter_Im_age
        {
            get
            {
                object obj = ResourceManager.GetObject("header-batch-ost-Converter Im age", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap header_ost_merge
        {
            get
            {
                object obj = ResourceManager.GetObject("header-ost-merge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap helpp
        {
            get
            {
                object obj = ResourceManager.GetObject("helpp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon Inbox
        {
            get
            {
                object obj = ResourceManager.GetObject("Inbox", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap light_blue_Background
        {
            get
            {
                object obj = ResourceManager.GetObject("light blue Background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap light_blue_Background1
        {
            get
            {
                object obj = ResourceManager.GetObject("light blue Background1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap m_exit
        {
            get
            {
                object obj = ResourceManager.GetObject("m_exit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MAINICON
        {
            get
            {
                object obj = ResourceManager.GetObject("MAINICON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Open
        {
            get
            {
                object obj = ResourceManager.GetObject("Open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon Outbox
        {
            get
            {
                object obj = ResourceManager.GetObject("Outbox", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap Outlook_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Outlook_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap panelBack
        {
            get
            {
                object obj = ResourceManager.GetObject("panelBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Section_Bottom
        {
            get
            {
                object obj = ResourceManager.GetObject("Section Bottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sectionheader
        {
            get
            {
                object obj = ResourceManager.GetObject("sectionheader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon SentItems
        {
            get
            {
                object obj = ResourceManager.GetObject("SentItems", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap splash
        {
            get
            {
                object obj = ResourceManager.GetObject("splash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap splash_ost_merge
        {
            get
            {
                object obj = ResourceManager.GetObject("splash-ost-merge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Splash_Screen
        {
            get
            {
                object obj = ResourceManager.GetObject("Splash_Screen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap support___Copy1
        {
            get
            {
                object obj = ResourceManager.GetObject("support - Copy1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon Tasks
        {
            get
            {
                object obj = ResourceManager.GetObject("Tasks", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}

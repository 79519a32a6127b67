namespace PCAlarm.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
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

        internal static string AlarmActivated
        {
            get
            {
                return ResourceManager.GetString("AlarmActivated", resourceCulture);
            }
        }

        internal static string AudioFormat
        {
            get
            {
                return ResourceManager.GetString("AudioFormat", resourceCulture);
            }
        }

        internal static string AudioTitle
        {
            get
            {
                return ResourceManager.GetString("AudioTitle", resourceCulture);
            }
        }

        internal static string Copyright
        {
            get
            {
                return ResourceManager.GetString("Copyright", resourceCulture);
            }
        }

        internal static string DefaultAudioNotFound
        {
            get
            {
                return ResourceManager.GetString("DefaultAudioNotFound", resourceCulture);
            }
        }

        internal static string DeleteTaskFail
        {
            get
            {
                return ResourceManager.GetString("DeleteTaskFail", resourceCulture);
            }
        }

        internal static string Error
        {
            get
            {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        internal static string ErrorNotAdmin
        {
            get
            {
                return ResourceManager.GetString("ErrorNotAdmin", resourceCulture);
            }
        }

        internal static string ErrorSettingFileMissing
        {
            get
            {
                return ResourceManager.GetString("ErrorSettingFileMissing", resourceCulture);
            }
        }

        internal static string Hour
        {
            get
            {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }

        internal static string Minute
        {
            get
            {
                return ResourceManager.GetString("Minute", resourceCulture);
            }
        }

        internal static string Mukou
        {
            get
            {
                return ResourceManager.GetString("Mukou", resourceCulture);
            }
        }

        internal static string MukouAlarm
        {
            get
            {
                return ResourceManager.GetString("MukouAlarm", resourceCulture);
            }
        }

        internal static string NextAlarmTimeGetFail
        {
            get
            {
                return ResourceManager.GetString("NextAlarmTimeGetFail", resourceCulture);
            }
        }

        internal static string ProgramName
        {
            get
            {
                return ResourceManager.GetString("ProgramName", resourceCulture);
            }
        }

        internal static string SetAlarm
        {
            get
            {
                return ResourceManager.GetString("SetAlarm", resourceCulture);
            }
        }

        internal static string StopAlarm
        {
            get
            {
                return ResourceManager.GetString("StopAlarm", resourceCulture);
            }
        }

        internal static string TaskDescription
        {
            get
            {
                return ResourceManager.GetString("TaskDescription", resourceCulture);
            }
        }

        internal static string VersionInfo
        {
            get
            {
                return ResourceManager.GetString("VersionInfo", resourceCulture);
            }
        }

        internal static string WeekdayNotset
        {
            get
            {
                return ResourceManager.GetString("WeekdayNotset", resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("PCAlarm.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }
    }
}
